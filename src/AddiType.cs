/*
 * Additive definition component holding a display name, a unit price, a sprite and a count.
 */
using UnityEngine;

public class AddiType : MonoBehaviour 
{
	public string addi_name;
	public float addi_price;
	public Sprite addiSprite;
	public int num;
	public AddiType() { }
	/// <summary>
	/// Only name and price are stored; f1 and f2 are not kept.
	/// </summary>
	public AddiType(string name, float f1, float f2, float price) { addi_name = name; addi_price = price; }
}
