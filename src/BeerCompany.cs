/*
 * Holds a company's name, sprite and pl; Beer.Drink credits sales to pl and identifies companies
 * by companySprite.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using System.Xml.Serialization;

public class BeerCompany : MonoBehaviour
{
    public string company_name;
    public Sprite companySprite;
    public Player pl;
    public BeerCompany() { }
    public BeerCompany(string name) { company_name = name; }
}
