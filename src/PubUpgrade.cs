/*
 * Data for one pub upgrade; the constructor truncates a float price to int, so 9.9 becomes 9.
 */
using UnityEngine;

public class PubUpgrade : MonoBehaviour {

	public string pubupgrade_name;
	public Sprite pubupgradeSprite;
	public int current_level;
	public int price;
	public string info;
	public PubUpgrade() { }
	public PubUpgrade(string name, float price) { pubupgrade_name = name; this.price = (int)price; }
}
