/*
 * Holds a malt's name, price, sprite and count; player stock entries of this type supply the malt
 * tab's counts.
 */
using UnityEngine;

public class MaltType : MonoBehaviour
{

    public string malt_name;
    public float malt_price;
    public Sprite maltSprite;
    public int num;
    public MaltType() { }
    public MaltType(string name, float f, float price) { malt_name = name; malt_price = price; }

}
