/*
 * Models a delivery vehicle: a list of Beer cargo, a driver and a destination pub whose null value
 * means the car is idle. AddBeerAI copies beer out of the player's stock into cargo.
 * StartTransporting lists the cargo as in transit at the pub and starts the driver's job.
 * UnloadCar merges or moves the cargo into the pub's sale list before StopTransporting releases
 * the driver and destination. CarCosts charges more while a destination is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class Car : MonoBehaviour
{
    public BeerCompany chief;
    public List<Beer> cargo = new List<Beer>();
    public Employee driver;
    public Pub destination_pub;

    /// <summary>
    /// An empty cargo gives 0.
    /// </summary>
    public int CargoPints()
    {
        int cargo_pints = 0;
        foreach(Beer b in cargo)
        {
            cargo_pints += b.pints;
        }
        return cargo_pints;
    }

    /// <summary>
    /// Removing exactly an entry's pints destroys it and drops it from cargo; any other amount is
    /// subtracted. Example: a 30-pint entry disappears with num_pints 30 and keeps 20 with 10.
    /// </summary>
    public void RemoveBeer(int num_in_list, int num_pints)
    {
        if (num_pints == cargo[num_in_list].pints)
        {
            Destroy(cargo[num_in_list].gameObject);
            cargo.RemoveAt(num_in_list);
        }
        else
        {
            cargo[num_in_list].pints -= num_pints;
        }
    }

    /// <summary>
    /// All of b's values are copied into the new Beer before player.RemoveBeer changes the player's
    /// stock.
    /// </summary>
    public void AddBeerAI(Player player, Beer b, int pints)
    {
        GameObject new_beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform);
        Beer new_beer1 = new_beer.GetComponent<Beer>();
        new_beer1.sort = b.sort;
        new_beer1.beer_name = b.beer_name;
        new_beer1.pints = pints;
        new_beer1.quality = b.quality;
        new_beer1.beer_alcohol = b.beer_alcohol;
        new_beer1.beer_sweetness = b.beer_sweetness;
        new_beer1.beer_creativity = b.beer_creativity;
        new_beer1.current_srok = b.current_srok;
        new_beer1.beer_note = "";
        new_beer1.current_price = b.current_price;
        new_beer1.author = b.author;
        cargo.Add(new_beer1);
        player.RemoveBeer(b, pints);
    }

    public void SpoilBeer(Beer beer)
    {
        cargo.Remove(beer);
        if(destination_pub != null)
        {
            destination_pub.beer_trans.Remove(beer);
        }
        Destroy(beer.gameObject);
    }

    /// <summary>
    /// The sound plays only when the chief's sprite equals that of companies[0].
    /// </summary>
    public void StartTransporting(Pub choise_pub, Employee emp)
    {
        destination_pub = choise_pub;
        foreach (Beer b in cargo)
        {
            destination_pub.beer_trans.Add(b);
        }
        driver = emp;
        driver.cur_car = gameObject.GetComponent<Car>();
        driver.StartJob(Game.Instance.jobs[8]);
        if(chief.companySprite == Game.Instance.companies[0].companySprite)
        {
            Game.Instance.audioSource.PlayOneShot(Game.Instance.start_transporting_audio, Game.Instance.sound_volume * 6);
        }
    }

    /// <summary>
    /// Expects a driver with a current job. Remaining cargo is removed from the pub's in-transit
    /// list, the job object is destroyed and the driver's links are reset.
    /// </summary>
    public void StopTransporting()
    {
        if(cargo.Count > 0)
        {
            foreach (Beer b in cargo)
            {
                destination_pub.beer_trans.Remove(b);
            }
        }

        destination_pub = null;
        Destroy(driver.cur_job.gameObject);
        driver.cur_job = null;
        driver.cur_car = null;
        driver.time_last = 0;
        driver = null;
    }

    public void UnloadCar()
    {
        if (chief.companySprite == Game.Instance.companies[0].companySprite)
        {
            Game.Instance.audioSource.PlayOneShot(Game.Instance.end_transporting_audio, Game.Instance.sound_volume);
        }

        if (destination_pub.PubStock() == 0)
        {
            destination_pub._no_beer_message = false;
        }

        // The loop below removes entries from cargo, so it walks a copied array instead.
        Beer[] f_cargo = new Beer[cargo.Count];
        bool isin = false;
        for(int i = 0; i<cargo.Count; ++i)
        {
            f_cargo[i] = cargo[i];
        }


        for(int i = 0; i<f_cargo.Length; ++i)
        {
            isin = false;
            foreach(Beer b in destination_pub.beer_sale)
            {
                // Matching uses these seven fields; price and author are not compared. Example:
                // the pub sells 20 pints and a matching 30-pint entry arrives, so the pub's entry
                // becomes 50 and the arriving object is destroyed.
                if(b.sort == f_cargo[i].sort && b.beer_name == f_cargo[i].beer_name
                    && b.current_srok == f_cargo[i].current_srok && b.quality == f_cargo[i].quality
                    && b.beer_alcohol == f_cargo[i].beer_alcohol && b.beer_sweetness == f_cargo[i].beer_sweetness
                    && b.beer_creativity == f_cargo[i].beer_creativity)
                {
                    isin = true;
                    b.pints += f_cargo[i].pints;
                    destination_pub.beer_trans.Remove(f_cargo[i]);
                    cargo.Remove(f_cargo[i]);
                    Destroy(f_cargo[i].gameObject);
                    break;
                }
            }
            
            // Without a match, the same Beer object moves from the pub's in-transit list to its
            // sale list.
            if(!isin)
            {
                destination_pub.beer_trans.Remove(f_cargo[i]);
                destination_pub.beer_sale.Add(f_cargo[i]);
                cargo.Remove(f_cargo[i]);
            }
        }
        // cargo is empty here, so StopTransporting finds nothing left to remove from beer_trans.
        cargo.Clear();
        StopTransporting();
        if(Game.Instance.tutorialSystem._info[50] && !Game.Instance.tutorialSystem._info[51])
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 51;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }

    /// <summary>
    /// An idle car costs 0.2 per call. A car with a destination costs 1 per call, also booked to
    /// that pub's counters. Example: ten idle calls take 2 from money.
    /// </summary>
    public void CarCosts()
    {
        if(destination_pub == null)
        {
            chief.pl.money -= 0.2f;
            chief.pl.cur_day_cost_cars += 0.2f;
            chief.pl.cur_week_cost_cars += 0.2f;
            chief.pl.cur_month_cost_cars += 0.2f;
            chief.pl.all_time_cost_cars += 0.2f;
        }
        else
        {
            chief.pl.money -= 1f;
            chief.pl.cur_day_cost_cars += 1;
            chief.pl.cur_week_cost_cars += 1;
            chief.pl.cur_month_cost_cars += 1;
            chief.pl.all_time_cost_cars += 1;

            destination_pub.cur_hour_cost += 1;
            destination_pub.cur_day_cost += 1;
            destination_pub.cur_week_cost += 1;
            destination_pub.cur_month_cost += 1;
            destination_pub.all_time_cost += 1;
        }
    }
}
