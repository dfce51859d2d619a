/*
 * Turns a recipe into a brewed batch and rebuilds each customer type's list of favourite sorts.
 * RandomBrewing and StartBrewing both take the batch's ingredients from the player's stock. When
 * they create a Beer, they add it through player.AddSuslo, add its pints and quality to the
 * production totals, and pass the last entry of player.suslo to the kettle. StartBrewing does this
 * itself only for branded recipes; for other recipes it opens the brewing screen. NewMainRaitings
 * must run before SetMainRaitings, because SetMainRaitings adds each client group's drink counts
 * onto the per-group arrays, picks each group's ten most-drunk sorts, and then tells every client
 * group to update.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Game : MonoBehaviour
{	
    /// <summary>
    /// Brews p units of rec in bket with no brewing screen, and makes one Beer of p*40 pints. For a
    /// branded recipe, quality is the recipe's stored quality plus skill and worker bonuses.
    /// Otherwise quality is rolled by RandomQualityPlayer from the sort's difficulty and the first
    /// three skill levels. When _auto is false, the result window is shown at the end.
    /// </summary>
    public void RandomBrewing(Recipe rec, BrewingKettle bket, int p, bool _auto)
    {
		float _ball = 0;
		// Score shown in the result window: twice skills[3] plus 30% of worker xp[0] truncated to
		// an int, minus kettle impurity. For example, level 4, xp 25 and impurity 3 give 8 + 7 - 3
		// = 12.
		_ball = 2*player.skills[3].current_level + (int)(0.3f*bket.worker.xp[0]) - bket.impurity;
		
		// Only the first player.malt entry equal to the sort's first malt type is reduced, by
		// Malt1Need() per unit.
		foreach(MaltType malt in player.malt)
		{
			if(malt == rec.sort.malt_type[0])
			{
				malt.num -= rec.sort.Malt1Need()*p;
				break;
			}
		}
		
		// The second malt is the first of malt_type[1..7] that is neither the first malt nor
		// malttypes[0]. For [A, A, malttypes[0], B, ...] that is B. If none qualifies, malt_type2
		// stays malttypes[0] and the deduction falls on a player.malt entry equal to it, if there
		// is one. The loop needs malt_type to have at least 8 entries.
		if(rec.sort.Malt2Need() != 0)
		{
			MaltType malt_type1 = rec.sort.malt_type[0];
			MaltType malt_type2 = malttypes[0];
			for(int n=1; n<8; n++)
			{
				if(rec.sort.malt_type[n] != malt_type1 && rec.sort.malt_type[n] != malttypes[0])
				{
					malt_type2 = rec.sort.malt_type[n];
					break;
				}
			}
			
			foreach(MaltType malt in player.malt)
			{
				if(malt == malt_type2)
				{
					malt.num -= rec.sort.Malt2Need()*p;
					break;
				}
			}
		}
		
		// Hop, yeast and each additive use one unit per unit brewed, not a per-sort amount.
		foreach(HopType hop in player.hop)
		{
			if(hop == rec.sort.hop_type)
			{
				hop.num -= p;
				break;
			}
		}
		
		foreach(YeastType yeast in player.yeast)
		{
			if(yeast == rec.sort.yeast_type)
			{
				yeast.num -= p;
				break;
			}
		}
		
		
		
		// An additive slot holding additypes[0] is skipped, so nothing is taken from stock for it.
		if(rec.sort.addi_type[0] != additypes[0])
		{
			foreach(AddiType addi in player.addis)
			{
				if(addi == rec.sort.addi_type[0])
				{
					addi.num -= p;
					break;
				}
			}
		}
		
		if(rec.sort.addi_type[1] != additypes[0])
		{
			foreach(AddiType addi in player.addis)
			{
				if(addi == rec.sort.addi_type[1])
				{
					addi.num -= p;
					break;
				}
			}
		}
		
		// Branded recipes carry fixed alcohol, creativity and sweetness values and a brand name,
		// and they skip the random roll.
		if(rec._branded)
		{
			// The branded beer keeps its sort only if the bonus-adjusted quality reaches 50. For
			// example, quality 45, impurity 3, skill level 4 and xp 25 give 45 - 3 + 8 + 7 = 57,
			// so the sort is kept.
			if(rec.quality-bket.impurity+2*player.skills[3].current_level+(int)(0.3f*bket.worker.xp[0]) >= 50)
			{
				// Every Beer is created from beerPrefab under the scene object named "Beers", so
				// that object must exist.
				Beer beer = Instantiate(beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
				beer.sort = rec.sort;
				// Sets the placeholder note in the active language. If no language flag is set,
				// the note is left as the prefab has it.
				if(_russian)
					{beer.beer_note = "Для заметок";}
				else if(_english || _french)
					{beer.beer_note = "Note";}
				else if(_german)
					{beer.beer_note = "Notiz";}
				else if(_spanish)
					{beer.beer_note = "Nota";}
				beer.beer_name = rec.brand;
				beer.current_price = rec.sort.fix_price;
				beer.current_srok = rec.sort.fix_srok;
				// Quality is clamped to 0..100 after the bonuses are added, so any batch that
				// passed the threshold stores at least 50.
				beer.quality = rec.quality-bket.impurity+2*player.skills[3].current_level+(int)(0.3f*bket.worker.xp[0]);
				if(beer.quality > 100)
					{beer.quality = 100;}
				if(beer.quality < 0)
					{beer.quality = 0;}
				beer.author = player.company;
				beer.beer_alcohol = rec.alco;
				beer.beer_creativity = rec.crea;
				beer.beer_sweetness = rec.sweet;
				// Each brewed unit gives 40 pints; p = 3 gives 120.
				beer.pints = p*40;
				player.AddSuslo(beer);
				// sorts[0] is tested before the category, so a beer of that sort counts as swill
				// whatever its category. Category indexes 0, 1 and 2 count as cheap, selected and
				// elite, and any other category counts as exclusive.
				if(beer.sort == sorts[0])
				{
					player.cur_day_produce_swill += beer.pints;
					player.cur_week_produce_swill += beer.pints;
					player.cur_month_produce_swill += beer.pints;
					player.all_time_produce_swill += beer.pints;
				}
				else if(beer.sort.sort_category == categories[0])
				{
					player.cur_day_produce_cheap += beer.pints;
					player.cur_week_produce_cheap += beer.pints;
					player.cur_month_produce_cheap += beer.pints;
					player.all_time_produce_cheap += beer.pints;
				}
				else if(beer.sort.sort_category == categories[1])
				{
					player.cur_day_produce_selected += beer.pints;
					player.cur_week_produce_selected += beer.pints;
					player.cur_month_produce_selected += beer.pints;
					player.all_time_produce_selected += beer.pints;
				}
				else if(beer.sort.sort_category == categories[2])
				{
					player.cur_day_produce_elite += beer.pints;
					player.cur_week_produce_elite += beer.pints;
					player.cur_month_produce_elite += beer.pints;
					player.all_time_produce_elite += beer.pints;
				}
				else
				{
					player.cur_day_produce_exclusive += beer.pints;
					player.cur_week_produce_exclusive += beer.pints;
					player.cur_month_produce_exclusive += beer.pints;
					player.all_time_produce_exclusive += beer.pints;
				}
				// Quality is added weighted by pints. A 120-pint batch of quality 57 adds 6840, so
				// dividing these sums by the pint totals gives an average quality per pint.
				player.cur_day_produce_qual += beer.quality * beer.pints;
				player.cur_week_produce_qual += beer.quality * beer.pints;
				player.cur_month_produce_qual += beer.quality * beer.pints;
				player.all_time_produce_qual += beer.quality * beer.pints;
				// The kettle receives the last entry in player.suslo, read right after AddSuslo.
				bket.StartBrewing(player.suslo[player.suslo.Count-1]);
			}
			else
			{
				// Branded recipe below the threshold: the beer becomes sorts[0] with that sort's
				// name, price and shelf life. It still keeps the recipe's quality and flavour
				// values.
				Beer beer = Instantiate(beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
				beer.sort = sorts[0];
				beer.beer_name = sorts[0].sort_name;
				if(_russian)
					{beer.beer_note = "Для заметок";}
				else if(_english || _french)
					{beer.beer_note = "Note";}
				else if(_german)
					{beer.beer_note = "Notiz";}
				else if(_spanish)
					{beer.beer_note = "Nota";}
				beer.current_price = sorts[0].fix_price;
				beer.current_srok = sorts[0].fix_srok;
				beer.quality = rec.quality-bket.impurity+2*player.skills[3].current_level+(int)(0.3f*bket.worker.xp[0]);
				if(beer.quality > 100)
					{beer.quality = 100;}
				if(beer.quality < 0)
					{beer.quality = 0;}
				beer.author = player.company;
				beer.beer_alcohol = rec.alco;
				beer.beer_creativity = rec.crea;
				beer.beer_sweetness = rec.sweet;
				beer.pints = p*40;
				player.AddSuslo(beer);
				if(beer.sort == sorts[0])
				{
					player.cur_day_produce_swill += beer.pints;
					player.cur_week_produce_swill += beer.pints;
					player.cur_month_produce_swill += beer.pints;
					player.all_time_produce_swill += beer.pints;
				}
				else if(beer.sort.sort_category == categories[0])
				{
					player.cur_day_produce_cheap += beer.pints;
					player.cur_week_produce_cheap += beer.pints;
					player.cur_month_produce_cheap += beer.pints;
					player.all_time_produce_cheap += beer.pints;
				}
				else if(beer.sort.sort_category == categories[1])
				{
					player.cur_day_produce_selected += beer.pints;
					player.cur_week_produce_selected += beer.pints;
					player.cur_month_produce_selected += beer.pints;
					player.all_time_produce_selected += beer.pints;
				}
				else if(beer.sort.sort_category == categories[2])
				{
					player.cur_day_produce_elite += beer.pints;
					player.cur_week_produce_elite += beer.pints;
					player.cur_month_produce_elite += beer.pints;
					player.all_time_produce_elite += beer.pints;
				}
				else
				{
					player.cur_day_produce_exclusive += beer.pints;
					player.cur_week_produce_exclusive += beer.pints;
					player.cur_month_produce_exclusive += beer.pints;
					player.all_time_produce_exclusive += beer.pints;
				}
				player.cur_day_produce_qual += beer.quality * beer.pints;
				player.cur_week_produce_qual += beer.quality * beer.pints;
				player.cur_month_produce_qual += beer.quality * beer.pints;
				player.all_time_produce_qual += beer.quality * beer.pints;
				bket.StartBrewing(player.suslo[player.suslo.Count-1]);
			}
		}
		else
		{
			// Unbranded path: quality is rolled first, and the roll decides the sort.
			Beer beer = Instantiate(beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
			// RandomQualityPlayer gets the sort's difficulty and the sum of skills 0, 1 and 2. The
			// same impurity, skill[3] and worker bonuses as the branded path are then added.
			beer.quality = RandomQualityPlayer(rec.sort.difficult, player.skills[0].current_level + player.skills[1].current_level + player.skills[2].current_level) - bket.impurity+2*player.skills[3].current_level+(int)(0.3f*bket.worker.xp[0]);
			if(beer.quality > 100)
				{beer.quality = 100;}
			if(beer.quality < 0)
				{beer.quality = 0;}
			// Unlike the branded path, the 50 threshold is checked after clamping. A roll of 50 or
			// more keeps the recipe's sort and its standard name.
			if(beer.quality >= 50)
			{
				beer.sort = rec.sort;
				beer.beer_name = rec.sort.sort_name;
				beer.current_price = rec.sort.fix_price;
				beer.current_srok = rec.sort.fix_srok;
			}
			else
			{
				beer.sort = sorts[0];
				beer.beer_name = sorts[0].sort_name;
				beer.current_price = sorts[0].fix_price;
				beer.current_srok = sorts[0].fix_srok;
			}
			beer.author = player.company;
			if(_russian)
				{beer.beer_note = "Для заметок";}
			else if(_english || _french)
				{beer.beer_note = "Note";}
			else if(_german)
				{beer.beer_note = "Notiz";}
			else if(_spanish)
				{beer.beer_note = "Nota";}
			// Flavour values are drawn from the sort's [min, max] ranges. If these are ints, the
			// +1 is needed for max to be reachable, because Unity's integer Random.Range excludes
			// its upper bound.
			beer.beer_alcohol = UnityEngine.Random.Range(rec.sort.sort_alcohol[0], rec.sort.sort_alcohol[1]+1);
			beer.beer_creativity = UnityEngine.Random.Range(rec.sort.sort_creativity[0], rec.sort.sort_creativity[1]+1);
			beer.beer_sweetness = UnityEngine.Random.Range(rec.sort.sort_sweetness[0], rec.sort.sort_sweetness[1]+1);
			beer.pints = p*40;
			player.AddSuslo(beer);
			if(beer.sort == sorts[0])
			{
				player.cur_day_produce_swill += beer.pints;
				player.cur_week_produce_swill += beer.pints;
				player.cur_month_produce_swill += beer.pints;
				player.all_time_produce_swill += beer.pints;
			}
			else if(beer.sort.sort_category == categories[0])
			{
				player.cur_day_produce_cheap += beer.pints;
				player.cur_week_produce_cheap += beer.pints;
				player.cur_month_produce_cheap += beer.pints;
				player.all_time_produce_cheap += beer.pints;
			}
			else if(beer.sort.sort_category == categories[1])
			{
				player.cur_day_produce_selected += beer.pints;
				player.cur_week_produce_selected += beer.pints;
				player.cur_month_produce_selected += beer.pints;
				player.all_time_produce_selected += beer.pints;
			}
			else if(beer.sort.sort_category == categories[2])
			{
				player.cur_day_produce_elite += beer.pints;
				player.cur_week_produce_elite += beer.pints;
				player.cur_month_produce_elite += beer.pints;
				player.all_time_produce_elite += beer.pints;
			}
			else
			{
				player.cur_day_produce_exclusive += beer.pints;
				player.cur_week_produce_exclusive += beer.pints;
				player.cur_month_produce_exclusive += beer.pints;
				player.all_time_produce_exclusive += beer.pints;
			}
			player.cur_day_produce_qual += beer.quality * beer.pints;
			player.cur_week_produce_qual += beer.quality * beer.pints;
			player.cur_month_produce_qual += beer.quality * beer.pints;
			player.all_time_produce_qual += beer.quality * beer.pints;
			bket.StartBrewing(player.suslo[player.suslo.Count-1]);
		}
		
		// Automatic brewing skips the result window. Otherwise the window gets the new beer, the
		// sort, the kettle and the score rounded to two decimals.
		if(!_auto)
			{ShowReadyBeerWindow(player.suslo[player.suslo.Count-1].beer, false, rec.sort, bket, (float)Math.Round(_ball, 2));}
    }
    
    /// <summary>
    /// Player-started brewing. It pauses the timer, sets _loading and takes the ingredients. A
    /// branded recipe is then finished at once and shown in the result window with true as its
    /// second argument; other recipes open the brewing screen instead. Neither flag is cleared in
    /// this method. Any exception is appended to ERROR.txt under Application.dataPath, and then the
    /// application quits.
    /// </summary>
    public void StartBrewing(Recipe rec, BrewingKettle bket, int p)
    {
		try
		{
			timer._pause = true;
			_loading = true;
			
			float _ball = 0;
			// No int cast here, so the score can have a fraction. Level 4, xp 25 and impurity 3
			// give 8 + 7.5 - 3 = 12.5.
			_ball = 2*player.skills[3].current_level + 0.3f*bket.worker.xp[0] - bket.impurity;
			
			// The ingredient deduction matches RandomBrewing step for step, including how the
			// second malt is chosen.
			foreach(MaltType malt in player.malt)
			{
				if(malt == rec.sort.malt_type[0])
				{
					malt.num -= rec.sort.Malt1Need()*p;
					break;
				}
			}
			
			if(rec.sort.Malt2Need() != 0)
			{
				MaltType malt_type1 = rec.sort.malt_type[0];
				MaltType malt_type2 = malttypes[0];
				for(int n=1; n<8; n++)
				{
					if(rec.sort.malt_type[n] != malt_type1 && rec.sort.malt_type[n] != malttypes[0])
					{
						malt_type2 = rec.sort.malt_type[n];
						break;
					}
				}
				
				foreach(MaltType malt in player.malt)
				{
					if(malt == malt_type2)
					{
						malt.num -= rec.sort.Malt2Need()*p;
						break;
					}
				}
			}
			
			foreach(HopType hop in player.hop)
			{
				if(hop == rec.sort.hop_type)
				{
					hop.num -= p;
					break;
				}
			}
			
			foreach(YeastType yeast in player.yeast)
			{
				if(yeast == rec.sort.yeast_type)
				{
					yeast.num -= p;
					break;
				}
			}
			
			
			
			if(rec.sort.addi_type[0] != additypes[0])
			{
				foreach(AddiType addi in player.addis)
				{
					if(addi == rec.sort.addi_type[0])
					{
						addi.num -= p;
						break;
					}
				}
			}
			
			if(rec.sort.addi_type[1] != additypes[0])
			{
				foreach(AddiType addi in player.addis)
				{
					if(addi == rec.sort.addi_type[1])
					{
						addi.num -= p;
						break;
					}
				}
			}
			
			if(rec._branded)
			{
				// Here the sort is kept when rec.quality minus impurity alone reaches 50. The
				// skill and worker bonuses are left out of this test and only added to the stored
				// quality. So quality 45 and impurity 3 make swill even though the stored quality
				// would be 57.
				if(rec.quality-bket.impurity >= 50)
				{
					Beer beer = Instantiate(beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
					beer.sort = rec.sort;
					beer.beer_name = rec.brand;
					beer.current_price = rec.sort.fix_price;
					beer.current_srok = rec.sort.fix_srok;
					beer.quality = rec.quality-bket.impurity+2*player.skills[3].current_level+(int)(0.3f*bket.worker.xp[0]);
					if(beer.quality > 100)
						{beer.quality = 100;}
					if(beer.quality < 0)
						{beer.quality = 0;}
					beer.author = player.company;
					if(_russian)
						{beer.beer_note = "Для заметок";}
					else if(_english || _french)
						{beer.beer_note = "Note";}
					else if(_german)
						{beer.beer_note = "Notiz";}
					else if(_spanish)
						{beer.beer_note = "Nota";}
					beer.beer_alcohol = rec.alco;
					beer.beer_creativity = rec.crea;
					beer.beer_sweetness = rec.sweet;
					beer.pints = p*40;
					player.AddSuslo(beer);
					if(beer.sort == sorts[0])
					{
						player.cur_day_produce_swill += beer.pints;
						player.cur_week_produce_swill += beer.pints;
						player.cur_month_produce_swill += beer.pints;
						player.all_time_produce_swill += beer.pints;
					}
					else if(beer.sort.sort_category == categories[0])
					{
						player.cur_day_produce_cheap += beer.pints;
						player.cur_week_produce_cheap += beer.pints;
						player.cur_month_produce_cheap += beer.pints;
						player.all_time_produce_cheap += beer.pints;
					}
					else if(beer.sort.sort_category == categories[1])
					{
						player.cur_day_produce_selected += beer.pints;
						player.cur_week_produce_selected += beer.pints;
						player.cur_month_produce_selected += beer.pints;
						player.all_time_produce_selected += beer.pints;
					}
					else if(beer.sort.sort_category == categories[2])
					{
						player.cur_day_produce_elite += beer.pints;
						player.cur_week_produce_elite += beer.pints;
						player.cur_month_produce_elite += beer.pints;
						player.all_time_produce_elite += beer.pints;
					}
					else
					{
						player.cur_day_produce_exclusive += beer.pints;
						player.cur_week_produce_exclusive += beer.pints;
						player.cur_month_produce_exclusive += beer.pints;
						player.all_time_produce_exclusive += beer.pints;
					}
					player.cur_day_produce_qual += beer.quality * beer.pints;
					player.cur_week_produce_qual += beer.quality * beer.pints;
					player.cur_month_produce_qual += beer.quality * beer.pints;
					player.all_time_produce_qual += beer.quality * beer.pints;
					bket.StartBrewing(player.suslo[player.suslo.Count-1]);
				}
				else
				{
					Beer beer = Instantiate(beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
					beer.sort = sorts[0];
					beer.beer_name = sorts[0].sort_name;
					beer.current_price = sorts[0].fix_price;
					beer.current_srok = sorts[0].fix_srok;
					beer.quality = rec.quality-bket.impurity+2*player.skills[3].current_level+(int)(0.3f*bket.worker.xp[0]);
					if(beer.quality > 100)
						{beer.quality = 100;}
					if(beer.quality < 0)
						{beer.quality = 0;}
					beer.author = player.company;
					if(_russian)
						{beer.beer_note = "Для заметок";}
					else if(_english || _french)
						{beer.beer_note = "Note";}
					else if(_german)
						{beer.beer_note = "Notiz";}
					else if(_spanish)
						{beer.beer_note = "Nota";}
					beer.beer_alcohol = rec.alco;
					beer.beer_creativity = rec.crea;
					beer.beer_sweetness = rec.sweet;
					beer.pints = p*40;
					player.AddSuslo(beer);
					if(beer.sort == sorts[0])
					{
						player.cur_day_produce_swill += beer.pints;
						player.cur_week_produce_swill += beer.pints;
						player.cur_month_produce_swill += beer.pints;
						player.all_time_produce_swill += beer.pints;
					}
					else if(beer.sort.sort_category == categories[0])
					{
						player.cur_day_produce_cheap += beer.pints;
						player.cur_week_produce_cheap += beer.pints;
						player.cur_month_produce_cheap += beer.pints;
						player.all_time_produce_cheap += beer.pints;
					}
					else if(beer.sort.sort_category == categories[1])
					{
						player.cur_day_produce_selected += beer.pints;
						player.cur_week_produce_selected += beer.pints;
						player.cur_month_produce_selected += beer.pints;
						player.all_time_produce_selected += beer.pints;
					}
					else if(beer.sort.sort_category == categories[2])
					{
						player.cur_day_produce_elite += beer.pints;
						player.cur_week_produce_elite += beer.pints;
						player.cur_month_produce_elite += beer.pints;
						player.all_time_produce_elite += beer.pints;
					}
					else
					{
						player.cur_day_produce_exclusive += beer.pints;
						player.cur_week_produce_exclusive += beer.pints;
						player.cur_month_produce_exclusive += beer.pints;
						player.all_time_produce_exclusive += beer.pints;
					}
					player.cur_day_produce_qual += beer.quality * beer.pints;
					player.cur_week_produce_qual += beer.quality * beer.pints;
					player.cur_month_produce_qual += beer.quality * beer.pints;
					player.all_time_produce_qual += beer.quality * beer.pints;
					bket.StartBrewing(player.suslo[player.suslo.Count-1]);
				}
				
				// Shows the result window for both branded outcomes, using the last entry of
				// player.suslo.
				ShowReadyBeerWindow(player.suslo[player.suslo.Count-1].beer, true, rec.sort, bket, (float)Math.Round(_ball, 2));
			}
			else
			{
				// Unbranded recipes swap to the brewing canvas and camera and hide the map camera.
				// No Beer is created in this method. The ingredients are already taken when the
				// screen is told to load for p*40 pints.
				brewingCanvas.gameObject.SetActive(true);
				brewingCamera.gameObject.SetActive(true);
				mapCamera.gameObject.SetActive(false);
				
				brewing_screen.StartBrewingScreenLoad(rec.sort, bket, p*40);
			}
		}
		catch(Exception e)
		{
			// The log is only appended when ERROR.txt already exists; the file is never created
			// here. Two CRLF line breaks separate it from earlier entries.
			if(File.Exists(Application.dataPath + "/ERROR.txt"))
			{
				FileInfo t = new FileInfo(Application.dataPath + "/ERROR.txt");
				StreamWriter Text = t.AppendText();
				Text.WriteLine("\r\n\r\n" + e.ToString());
				Text.Close();
			}
			
			// The game quits after any caught exception, whether or not it was logged.
			Application.Quit();
		}
    }
	
	
    /// <summary>
    /// Resets rating state before SetMainRaitings: sets entries 0..69 of the twelve per-group drink
    /// arrays to zero and empties the twelve preference lists. The arrays need at least 70 entries.
    /// </summary>
    public void NewMainRaitings()
    {
		for(int i=0; i<70; i++)
		{
			students_drink[i] = 0;
			hipsters_drink[i] = 0;
			clubbers_drink[i] = 0;
			women_drink[i] = 0;
			workers_drink[i] = 0;
			officers_drink[i] = 0;
			fans_drink[i] = 0;
			vips_drink[i] = 0;
			alcoholics_drink[i] = 0;
			spilburgers_drink[i] = 0;
			maylanders_drink[i] = 0;
			haimyners_drink[i] = 0;
		}
		
		// The first three lists are cleared without a count check, and the others only when they
		// have entries. Either way, every list ends up empty.
		students_prefs.Clear();
		hipsters_prefs.Clear();
		clubbers_prefs.Clear();
		if(women_prefs.Count > 0)
			{women_prefs.Clear();}
		if(workers_prefs.Count > 0)
			{workers_prefs.Clear();}
		if(officers_prefs.Count > 0)
			{officers_prefs.Clear();}
		if(fans_prefs.Count > 0)
			{fans_prefs.Clear();}
		if(vips_prefs.Count > 0)
			{vips_prefs.Clear();}
		if(alcoholics_prefs.Count > 0)
			{alcoholics_prefs.Clear();}
		if(spilburgers_prefs.Count > 0)
			{spilburgers_prefs.Clear();}
		if(maylanders_prefs.Count > 0)
			{maylanders_prefs.Clear();}
		if(haimyners_prefs.Count > 0)
			{haimyners_prefs.Clear();}
    }
    
    /// <summary>
    /// Builds each customer type's preference list from what all client groups drink. It adds drink
    /// counts by sort index, ranks them, and finally calls SetRaitings on every client group.
    /// Because the counts are added with +=, calling it without NewMainRaitings first adds onto the
    /// previous totals.
    /// </summary>
    public void SetMainRaitings()
    {
		// Scratch buffer reused for each group. Every copy overwrites all 70 entries, so nothing
		// carries over between groups.
		int[] temp = new int[70];
		
		
		foreach(District district in districts)
		{
			foreach(ClientGroup clientgroup in district.clientgroups)
			{
				for(int i=0; i<70; i++)
				{
					// A client group's type is found by comparing its sprite with
					// clienticons[0..11]. A group whose sprite matches none of them adds nothing.
					if(clientgroup.groupSprite == clienticons[0])
						{students_drink[i] += clientgroup.drink[i];}
					
					else if(clientgroup.groupSprite == clienticons[1])
						{hipsters_drink[i] += clientgroup.drink[i];}
					
					else if(clientgroup.groupSprite == clienticons[2])
						{clubbers_drink[i] += clientgroup.drink[i];}
					
					else if(clientgroup.groupSprite == clienticons[3])
						{women_drink[i] += clientgroup.drink[i];}
					
					else if(clientgroup.groupSprite == clienticons[4])
						{workers_drink[i] += clientgroup.drink[i];}
					
					else if(clientgroup.groupSprite == clienticons[5])
						{officers_drink[i] += clientgroup.drink[i];}
					
					else if(clientgroup.groupSprite == clienticons[6])
						{fans_drink[i] += clientgroup.drink[i];}
					
					else if(clientgroup.groupSprite == clienticons[7])
						{vips_drink[i] += clientgroup.drink[i];}
					
					else if(clientgroup.groupSprite == clienticons[8])
						{alcoholics_drink[i] += clientgroup.drink[i];}
					
					else if(clientgroup.groupSprite == clienticons[9])
						{spilburgers_drink[i] += clientgroup.drink[i];}
					
					else if(clientgroup.groupSprite == clienticons[10])
						{maylanders_drink[i] += clientgroup.drink[i];}
					
					else if(clientgroup.groupSprite == clienticons[11])
						{haimyners_drink[i] += clientgroup.drink[i];}
				}
			}
		}
		
		
		// Top-ten selection, repeated for each type: copy the counts, sort them ascending, then
		// reverse to get the largest first.
		for(int i=0; i<70; i++)
			{temp[i] = students_drink[i];}
		Array.Sort(temp);
		Array.Reverse(temp);
		for(int i=0; i<10; i++)
		{
			// Array.IndexOf returns the first sort index holding a given count, so tied sorts map
			// to the same sort. For counts of 5 at index 3, 5 at index 7 and 2 at index 1, the
			// list becomes [sorts[3], sorts[1]]: the second 5 is skipped by Contains, and sorts[7]
			// is never added. Zero counts are never added, so the list can hold fewer than ten
			// sorts.
			if(temp[i] > 0 && !(students_prefs.Contains(sorts[Array.IndexOf(students_drink, temp[i])])))
				{students_prefs.Add(sorts[Array.IndexOf(students_drink, temp[i])]);}
		}
		
		// Same ranking for hipsters; each block below differs only in which array and list it
		// uses.
		for(int i=0; i<70; i++)
			{temp[i] = hipsters_drink[i];}
		Array.Sort(temp);
		Array.Reverse(temp);
		for(int i=0; i<10; i++)
		{
			if(temp[i] > 0 && !(hipsters_prefs.Contains(sorts[Array.IndexOf(hipsters_drink, temp[i])])))
				{hipsters_prefs.Add(sorts[Array.IndexOf(hipsters_drink, temp[i])]);}
		}
		
		for(int i=0; i<70; i++)
			{temp[i] = clubbers_drink[i];}
		Array.Sort(temp);
		Array.Reverse(temp);
		for(int i=0; i<10; i++)
		{
			if(temp[i] > 0 && !(clubbers_prefs.Contains(sorts[Array.IndexOf(clubbers_drink, temp[i])])))
				{clubbers_prefs.Add(sorts[Array.IndexOf(clubbers_drink, temp[i])]);}
		}
		
		for(int i=0; i<70; i++)
			{temp[i] = women_drink[i];}
		Array.Sort(temp);
		Array.Reverse(temp);
		for(int i=0; i<10; i++)
		{
			if(temp[i] > 0 && !(women_prefs.Contains(sorts[Array.IndexOf(women_drink, temp[i])])))
				{women_prefs.Add(sorts[Array.IndexOf(women_drink, temp[i])]);}
		}
		
		for(int i=0; i<70; i++)
			{temp[i] = workers_drink[i];}
		Array.Sort(temp);
		Array.Reverse(temp);
		for(int i=0; i<10; i++)
		{
			if(temp[i] > 0 && !(workers_prefs.Contains(sorts[Array.IndexOf(workers_drink, temp[i])])))
				{workers_prefs.Add(sorts[Array.IndexOf(workers_drink, temp[i])]);}
		}
		
		for(int i=0; i<70; i++)
			{temp[i] = officers_drink[i];}
		Array.Sort(temp);
		Array.Reverse(temp);
		for(int i=0; i<10; i++)
		{
			if(temp[i] > 0 && !(officers_prefs.Contains(sorts[Array.IndexOf(officers_drink, temp[i])])))
				{officers_prefs.Add(sorts[Array.IndexOf(officers_drink, temp[i])]);}
		}
		
		for(int i=0; i<70; i++)
			{temp[i] = fans_drink[i];}
		Array.Sort(temp);
		Array.Reverse(temp);
		for(int i=0; i<10; i++)
		{
			if(temp[i] > 0 && !(fans_prefs.Contains(sorts[Array.IndexOf(fans_drink, temp[i])])))
				{fans_prefs.Add(sorts[Array.IndexOf(fans_drink, temp[i])]);}
		}
		
		for(int i=0; i<70; i++)
			{temp[i] = vips_drink[i];}
		Array.Sort(temp);
		Array.Reverse(temp);
		for(int i=0; i<10; i++)
		{
			if(temp[i] > 0 && !(vips_prefs.Contains(sorts[Array.IndexOf(vips_drink, temp[i])])))
				{vips_prefs.Add(sorts[Array.IndexOf(vips_drink, temp[i])]);}
		}
		
		for(int i=0; i<70; i++)
			{temp[i] = alcoholics_drink[i];}
		Array.Sort(temp);
		Array.Reverse(temp);
		for(int i=0; i<10; i++)
		{
			if(temp[i] > 0 && !(alcoholics_prefs.Contains(sorts[Array.IndexOf(alcoholics_drink, temp[i])])))
				{alcoholics_prefs.Add(sorts[Array.IndexOf(alcoholics_drink, temp[i])]);}
		}
		
		for(int i=0; i<70; i++)
			{temp[i] = spilburgers_drink[i];}
		Array.Sort(temp);
		Array.Reverse(temp);
		for(int i=0; i<10; i++)
		{
			if(temp[i] > 0 && !(spilburgers_prefs.Contains(sorts[Array.IndexOf(spilburgers_drink, temp[i])])))
				{spilburgers_prefs.Add(sorts[Array.IndexOf(spilburgers_drink, temp[i])]);}
		}
		
		for(int i=0; i<70; i++)
			{temp[i] = maylanders_drink[i];}
		Array.Sort(temp);
		Array.Reverse(temp);
		for(int i=0; i<10; i++)
		{
			if(temp[i] > 0 && !(maylanders_prefs.Contains(sorts[Array.IndexOf(maylanders_drink, temp[i])])))
				{maylanders_prefs.Add(sorts[Array.IndexOf(maylanders_drink, temp[i])]);}
		}
		
		for(int i=0; i<70; i++)
			{temp[i] = haimyners_drink[i];}
		Array.Sort(temp);
		Array.Reverse(temp);
		for(int i=0; i<10; i++)
		{
			if(temp[i] > 0 && !(haimyners_prefs.Contains(sorts[Array.IndexOf(haimyners_drink, temp[i])])))
				{haimyners_prefs.Add(sorts[Array.IndexOf(haimyners_drink, temp[i])]);}
		}
		
		// Runs only after every preference list has been rebuilt, once for each client group in
		// every district.
		foreach(District district in districts)
		{
			foreach(ClientGroup clientgroup in district.clientgroups)
			{
				clientgroup.SetRaitings();
			}
		}
		
    }
}
