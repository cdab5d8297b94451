// Stand-in for the runner framework that the scripts build on, which is not on this machine:
// only the members that they use.
using UnityEngine;
using MoreMountains.Tools;

namespace MoreMountains.Tools
{
	// The character's body: a force changes its velocity.
	public class RigidbodyInterface : MonoBehaviour
	{
		public Vector3 Velocity;
		public void AddForce(Vector3 force) => Velocity = Velocity + force;
	}
}

namespace MoreMountains.InfiniteRunnerEngine
{
	public class PickableObject : MonoBehaviour
	{
		protected virtual void ObjectPicked() { }

		// The host sends this when the player touches the object.
		void OnTriggerEnter()
		{
			ObjectPicked();
			gameObject.SetActive(false);
		}
	}

	public class GameManager
	{
		public static GameManager Instance = new GameManager();
		public int Points, Coins;
		public void AddPoints(int points) => Points += points;
		public void AddCoins(int coins) => Coins += coins;
	}

	public class LevelManager : MonoBehaviour
	{
		public static LevelManager Instance;
		public float Speed = 10f;
		float _speedBefore, _timeLeft;

		void Awake() => Instance = this;

		public void TemporarilyMultiplySpeed(float factor, float duration)
		{
			if (_timeLeft <= 0) _speedBefore = Speed;
			Speed = _speedBefore * factor;
			_timeLeft = duration;
		}

		void Update()
		{
			if (_timeLeft > 0 && (_timeLeft -= Time.deltaTime) <= 0) Speed = _speedBefore;
		}
	}

	public class PlayableCharacter : MonoBehaviour
	{
		protected RigidbodyInterface _rigidbodyInterface;
		protected virtual void Awake() => _rigidbodyInterface = GetComponent<RigidbodyInterface>();
		protected virtual void Update() { }
		protected void ComputeDistanceToTheGround() { }
		protected void UpdateAnimator() { }
		protected void ResetPosition() { }
		protected void CheckDeathConditions() { }
		public virtual void LeftOngoing() { }
		public virtual void RightOngoing() { }
	}

	// Scenes are not written: this keeps the name of the scene to load.
	public static class LoadingSceneManager
	{
		public static string SceneToLoad;
		public static void LoadScene(string sceneName) => SceneToLoad = sceneName;
	}
}
