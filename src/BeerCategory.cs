/*
 * Holds a category's name and sprite; Beer.Drink compares categories by object against
 * Game.Instance.categories.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using System.Xml.Serialization;

public class BeerCategory : MonoBehaviour
{
    public string category_name;
    public Sprite categorySprite;
    public BeerCategory() { }
    public BeerCategory(string name) { category_name = name; }
}
