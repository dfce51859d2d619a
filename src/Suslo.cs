/*
 * Holds a brewing wort's sort, time, pints and resulting beer; PreparedSuslo moves that beer into
 * the player's ready list and destroys this object.
 */
using UnityEngine;

public class Suslo : MonoBehaviour
{
	public int time;
	public BeerSort sort;
	public Beer beer;
	public int pints;
	public Sprite susloSprite;
    public Employee brewer;

	public void PreparedSuslo(Player pl)
	{
		pl.readybeer.Add (beer);
		pl.suslo.Remove (gameObject.GetComponent<Suslo>());
		Destroy (gameObject);
	}
}
