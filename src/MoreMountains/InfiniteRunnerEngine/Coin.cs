namespace MoreMountains.InfiniteRunnerEngine
{ 
	/// <summary>
	/// Coin object, used to test pickables
	/// </summary>
	public class Coin : PickableObject 
	{
		public int PointsToAdd = 10;

		/// <summary>
		/// Describes what happens when the object is picked
		/// </summary>
		protected override void ObjectPicked()
		{
			// Score rises by PointsToAdd, but the coin counter always rises by exactly one.
			GameManager.Instance.AddPoints (PointsToAdd);
			GameManager.Instance.AddCoins (1);

		}
	}	
}
