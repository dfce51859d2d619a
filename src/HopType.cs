using UnityEngine;

/// <summary>
/// Data for one hop grade. The same type is used both for the shop list (hop_price) and for the
/// player's stock (num).
/// </summary>
public class HopType : MonoBehaviour
{
	/*** Информация о виде хмеля ***/

	public string hop_name;		// имя сорта хмеля
    public float hop_price;		// цена сорта хмеля
    public Sprite hopSprite; 	// картинка сорта хмеля

	/// <summary>
	/// The amount is in kg, and the shop buys or throws 1 per click.
	/// </summary>
	public int num; 			// количество хмеля этого сорта
	public HopType() { }
	public HopType(string name, float f, float price) { hop_name = name; hop_price = price; }
}
