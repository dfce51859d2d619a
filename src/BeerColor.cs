/*
 * Holds a color's name and sprite; Beer.CheckColor and Beer.Drink compare colors by colorSprite.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using System.Xml.Serialization;

public class BeerColor : MonoBehaviour
{
    public string color_name;
    public Sprite colorSprite;
    public BeerColor() { }
    public BeerColor(string name) { color_name = name; }
}
