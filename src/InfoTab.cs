/*
 * Holds one TabIncrease reference, backImage, as a public serialized field.
 */
using UnityEngine;

public class InfoTab : MonoBehaviour
{
    public TabIncrease backImage;
}
