using UnityEngine;

/// <summary>
/// Нужно для того чтобы брать данные из МоноБех. Его потомки должны быть прикреплены к объекту на сцене
/// Обрабатывает событие покупки (попадания в ишопе)
/// </summary>
public abstract class PurchasedCallback : MonoBehaviour
{
	/// <summary>
	/// Subclasses must be attached to a scene object. Those shown ignore itemId.
	/// </summary>
	public abstract void OnItemPurchased(string itemId);
}
