namespace MoreMountains.InfiniteRunnerEngine
{ 
	/// <summary>
	/// Speed bonus object, temporarily multiplies the level speed when picked
	/// </summary>
	public class SpeedBonus : PickableObject 
	{
		public float SpeedFactor=2f;
		public float EffectDuration=5f;

		/// <summary>
		/// Describes what happens when the object is picked
		/// </summary>
		protected override void ObjectPicked()
		{
			// If no level manager exists, picking the bonus does nothing instead of throwing.
			if (LevelManager.Instance == null)
			{
				return;
			}
			// With the defaults, level speed doubles for five seconds.
			LevelManager.Instance.TemporarilyMultiplySpeed (SpeedFactor, EffectDuration);
		}
	}	
}
