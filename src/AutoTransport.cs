/*
 * Keeps three integer lists. Pints returns the sum of num, or 0 when it is empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class AutoTransport : MonoBehaviour
{

    public List<int> ind_recipes = new List<int>();
    public List<int> _brand = new List<int>();
    public List<int> num = new List<int>();

    public int Pints()
    {
        int pints = 0;
        foreach(int n in num)
        {
            pints += n;
        }
        return pints;
    }
}
