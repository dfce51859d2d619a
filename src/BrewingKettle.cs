/*
 * Tracks one kettle owned by a BeerCompany and the Employee working it. StartCleaning or
 * StartBrewing sets a flag, links the worker back through cur_boiler and starts a job from
 * Game.Instance.jobs. StopCB aborts either job and, for brewing, pours the Suslo back through the
 * chief's pl; FinishBrewing ends a brew normally. Both stop paths destroy the worker's job object
 * and clear the worker link.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using System.Xml.Serialization;

public class BrewingKettle : MonoBehaviour
{
	public BeerCompany chief;
    public string kettle_name;
    public int kettle_price;
    public Sprite kettleSprite;
    public int kettle_pints;
	public int impurity;

	public bool _brewing;
	public bool _cleaning;
	
	public Beer brew_beer;
	public Suslo brew_suslo;

    public Employee worker;

    public BrewingKettle() { }
    public BrewingKettle(string name, int i1, int pints, int i3, int i4, int price) { kettle_name = name; kettle_pints = pints; kettle_price = price; }

    public void StartCleaning(Employee emp)
	{
		_cleaning = true;
		worker = emp;
		worker.cur_boiler = GetComponent<BrewingKettle>();
		worker.StartJob(Game.Instance.jobs[3]);
	}

	/// <summary>
	/// worker must already be set, since this method does not assign it. Impurity grows by 5 to 10,
	/// because the integer Range excludes 11, and is capped at 100: 97 plus 8 gives 100.
	/// </summary>
	public void StartBrewing(Suslo s)
	{
		_brewing = true;
		brew_suslo = s;
		brew_suslo.brewer = worker;
		brew_beer = s.beer;

		this.impurity += UnityEngine.Random.Range(5, 11);

		if (this.impurity > 100)
			this.impurity = 100;

		worker.cur_boiler = GetComponent<BrewingKettle>();
		worker.StartJob(Game.Instance.jobs[1]); 
	}

	/// <summary>
	/// Needs worker and its cur_job to be set. The whole brew_suslo.pints is handed to PourSuslo
	/// after the suslo's brewer link is cleared.
	/// </summary>
	public void StopCB() // остановка уборки или варки
	{
		if (_brewing) // если варка
		{
            brew_suslo.brewer = null;
            chief.pl.PourSuslo(brew_suslo, brew_suslo.pints);
        }
    
		_brewing = false;
		_cleaning = false;

		Destroy(worker.cur_job.gameObject);
		worker.cur_job = null;
		worker.time_last = 0;
		worker.cur_boiler = null;
		worker = null;
	}

	/// <summary>
	/// Unlike StopCB, this pours nothing and leaves _cleaning, brew_suslo and brew_beer as they
	/// are. It also needs worker and its cur_job to be set.
	/// </summary>
	public void FinishBrewing() // закончили варить
	{
		_brewing = false;
		Destroy(worker.cur_job.gameObject);
		worker.cur_job = null;
		worker.time_last = 0;
		worker.cur_boiler = null;
		worker = null;
	}
}
