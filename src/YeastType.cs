/*
 * Data for one yeast kind: name, price, sprite and a count; the player's yeast stock list holds
 * these.
 */
using UnityEngine;

public class YeastType : MonoBehaviour
{
    public string yeast_name;

    public float yeast_price;

    public Sprite yeastSprite;

    public int num;
    public YeastType() { }
    public YeastType(string name, float f, float price) { yeast_name = name; yeast_price = price; }
}
