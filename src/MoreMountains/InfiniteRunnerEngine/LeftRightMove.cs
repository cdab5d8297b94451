using UnityEngine;
using MoreMountains.Tools;


namespace MoreMountains.InfiniteRunnerEngine
{ 
    /// <summary>
    /// Playable character that moves left and right by applying a constant force.
    /// </summary>
	public class LeftRightMove : PlayableCharacter 
	{
		public float MoveSpeed = 5f;

		/// <summary>
		/// The base update is not called, so only these four steps run each frame.
		/// </summary>
		protected override void Update()
		{
			ComputeDistanceToTheGround();
			UpdateAnimator();
			ResetPosition();
			CheckDeathConditions();
		}

		public override void LeftOngoing(){
			// The force scales with frame time. At MoveSpeed 5 and 60 fps, each frame adds about
			// 0.083.
			_rigidbodyInterface.AddForce (Vector3.left * MoveSpeed * Time.deltaTime);
		}

		public override void RightOngoing(){
			_rigidbodyInterface.AddForce (Vector3.right * MoveSpeed * Time.deltaTime);
		}
	}
}
