using UnityEngine;

/// <summary>
/// One additive; in player.addis, num is the owned quantity.
/// </summary>
public class AddiType : MonoBehaviour 
{
	public string addi_name;
	public float addi_price;
	public Sprite addiSprite;
	public int num;
}
