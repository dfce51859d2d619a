/*
 * Drives a computer-controlled brewing company attached to the same GameObject as its Player,
 * acting only through that Player's first pub, first car, kettles and staff. ChangeAISortLists
 * estimates per-sort demand in the pub's district, ranks learned sorts by expected sales into
 * distr_sorts and sets pints_sorts and pints_for_brew, which CheckBeer then spends down while
 * shipping ready beer and brewing new batches. The other Check methods handle opening hours,
 * upgrades, staff tasks, kettle cleaning and espionage against the player's pub in the same
 * district. Most entry points return at once when the Player is dead, and free staff for a task
 * are picked by the highest value in one xp slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AI : MonoBehaviour
{
   
   /// <summary>
   /// Learned sorts with nonzero expected sales, highest sales first; rebuilt by ChangeAISortLists
   /// and walked in that order by CheckBeer.
   /// </summary>
   public List<BeerSort> distr_sorts = new List<BeerSort>();
   /// <summary>
   /// Pints of each sort still wanted in the pub, indexed like Game.Instance.sorts, so that array
   /// must hold at most 70 sorts; CheckBeer lowers an entry as it loads beer into the car.
   /// </summary>
   public int[] pints_sorts = new int[70];
   /// <summary>
   /// Pints of each sort still to be brewed, same indexing; CheckBeer lowers an entry by each batch
   /// it starts.
   /// </summary>
   public int[] pints_for_brew = new int[70];

   /// <summary>
   /// Rebuilds all three demand fields from scratch; nothing else refills pints_sorts or
   /// pints_for_brew, so CheckBeer has nothing to ship or brew until this has run.
   /// </summary>
   public void ChangeAISortLists()
   {
     if(gameObject.GetComponent<Player>()._dead){return;}
      distr_sorts.Clear();
      for(int i=0; i<70; i++)
      {
	     pints_sorts[i]=0;
      }
      for(int i=0; i<70; i++)
      {
	     pints_for_brew[i]=0;
      }
      float[] sales = new float[70];
      for(int i=0;i<70;i++)
      {
	     sales[i]=0;
      }
      Pub ai_pub=gameObject.GetComponent<Player>().pubs[0];
      // Share of district clients the pub can serve: capacity over clients scaled by popularity
      // percent. For capacity 40, 200 clients and popularity 50 the divisor is 200*50*0.01=100,
      // giving 0.4.
      float pop=ai_pub.capacity/(ai_pub.district.AllClients()*ai_pub.popularity*0.01f);
      if(pop>1){pop=1;}
      foreach(ClientGroup cg in ai_pub.district.clientgroups)
      {
         // Index 0 of Game.Instance.sorts is skipped in every loop here, so that sort never gets
         // demand, sales or brewing.
         for(int i=1;i<Game.Instance.sorts.Length;i++)
         {
            if(gameObject.GetComponent<Player>().SortLearned(Game.Instance.sorts[i]) && cg.ClientWantsSort(Game.Instance.sorts[i]))
            {
               // Demand adds num*1.2*8*pop per wanting group; for 50 clients and pop 0.4 that is
               // (int)192 pints.
               pints_sorts[i]+=(int)((float)cg.num*1.2f*8.0f*pop);
            }
         }
      }
      foreach(ClientGroup cg in gameObject.GetComponent<Player>().pubs[0].district.clientgroups)
      {
         for(int i=1;i<Game.Instance.sorts.Length;i++)
         {
            if(gameObject.GetComponent<Player>().SortLearned(Game.Instance.sorts[i]) && cg.ClientWantsSort(Game.Instance.sorts[i]))
            {
               // Expected revenue per sort is the served clients times the fixed price, rounded to
               // two decimals per group; only the ranking at the end reads it.
               sales[i]+=(float)System.Math.Round((double)((float)cg.num*pop*Game.Instance.sorts[i].fix_price),2);
            }
         }
      }
      foreach(ClientGroup cg in gameObject.GetComponent<Player>().pubs[0].district.clientgroups)
      {
         for(int i=1;i<Game.Instance.sorts.Length;i++)
         {
            if(gameObject.GetComponent<Player>().SortLearned(Game.Instance.sorts[i]) && cg.ClientWantsSort(Game.Instance.sorts[i]))
            {
               // Target stock is demand times prepare_srok/24; any part of it not covered by ready
               // beer, wort, pub stock and car cargo becomes the brewing shortfall. The inputs do
               // not change inside the loop, so each matching group writes the same value.
               if(pints_sorts[i]*(Game.Instance.sorts[i].prepare_srok/24) > PintsInStock(Game.Instance.sorts[i]) + SusloInStock(Game.Instance.sorts[i]) + PintsInPub(Game.Instance.sorts[i]) + PintsInCar(Game.Instance.sorts[i]))
               {
                  pints_for_brew[i]=pints_sorts[i]*(Game.Instance.sorts[i].prepare_srok/24)-PintsInStock(Game.Instance.sorts[i])-SusloInStock(Game.Instance.sorts[i])-PintsInPub(Game.Instance.sorts[i])-PintsInCar(Game.Instance.sorts[i]);
               }
            }
         }
      }
      // Selection by repeated maximum: each pass takes the highest remaining sales, appends that
      // sort and zeroes it, stopping when only zeros remain. Ties go to the lower index because
      // IndexOf returns the first match.
      float max=Mathf.Max(sales);
      while(max > 0)
      {
         max=Mathf.Max(sales);
         int max_ind = System.Array.IndexOf(sales, Mathf.Max(sales));
         if(max == 0){break;}
         if(gameObject.GetComponent<Player>().SortLearned(Game.Instance.sorts[max_ind])){distr_sorts.Add(Game.Instance.sorts[max_ind]);}
         sales[max_ind]=0;
      }
   }
   
   /// <summary>
   /// Opens the pub in the evening window, 16 to 23 inclusive, staffed by employees[0], but only
   /// when it is closed, not just closed or closed by penalty, has stock, and new_counter is zero.
   /// </summary>
   public void CheckBartenders()
   {
     if(gameObject.GetComponent<Player>()._dead){return;}
     if(Game.Instance.cur_time >= 16 && Game.Instance.cur_time <= 23)
     {
         Pub ai_pub=gameObject.GetComponent<Player>().pubs[0];
         if(!ai_pub._open && !ai_pub._justclose && !ai_pub._penalty_close && ai_pub.PubStock() > 0 && ai_pub.new_counter==0)
         {
            ai_pub.OpenPub(gameObject.GetComponent<Player>().employees[0]);
         }
     }
   }
   
   public void CheckPubs()
   {
     // Needs at least one pub, since everything below works on pubs[0].
     if(gameObject.GetComponent<Player>()._dead || gameObject.GetComponent<Player>().pubs.Count < 1){return;}
     Pub ai_pub = gameObject.GetComponent<Player>().pubs[0];
     // Price cuts depend on how many enemies are dead and how low the rent is, and only apply
     // while the pub is closed: a small cut at exactly two dead enemies and rent up to 70, a
     // larger one at three or more with rent up to 80. Both can run in the same call when rent is
     // 70 or less.
     if(Game.Instance.tasksSystem.DeadEnemies() == 2 && ai_pub.rent<=70f && !ai_pub._open && ai_pub.beer_sale.Count > 0)
     {
        CheckPrices(false);
     }
     if(Game.Instance.tasksSystem.DeadEnemies() >= 3 && ai_pub.rent<=80f && !ai_pub._open && ai_pub.beer_sale.Count > 0)
     {
        CheckPrices(true);
     }
     // At rent 95 or higher every beer on sale goes back to its sort's fixed price, which also
     // lets CheckPrices cut it again later.
     if(ai_pub.rent>=95f && !ai_pub._open && ai_pub.beer_sale.Count > 0)
     {
        foreach(Beer b in ai_pub.beer_sale)
        {
           b.current_price = b.sort.fix_price;
        }
     }

     // Upgrades run only between 8 and 15 and only when cash covers three times the upgrade price.
     // The capacity upgrade (index 1) is bought when _need_up_capacity is set and clears the flag;
     // the others wait until that flag is false.
     if(Game.Instance.cur_time>=8 && Game.Instance.cur_time<=15 && ai_pub.pubups[1].current_level<3 && ai_pub._need_up_capacity && gameObject.GetComponent<Player>().money >= 3*Game.Instance.pub_upgrades[1].price)
      {
	     gameObject.GetComponent<Player>().BuyPubUpgrade("UpgradePubButton2");
         ai_pub.UpgradePub("UpgradePubButton2");
	     ai_pub._need_up_capacity=false;
      }
     if(Game.Instance.cur_time>=8 && Game.Instance.cur_time<=15 && !ai_pub._need_up_capacity && ai_pub.pubups[2].current_level<3)
     {
        // The spy-related upgrade (index 2) needs 3, 9 or 18 detected spies to move past level 0,
        // 1 or 2.
        if(ai_pub.pubups[2].current_level==0 && ai_pub.spy_detected>=3 || ai_pub.pubups[2].current_level==1 && ai_pub.spy_detected>=9 || ai_pub.pubups[2].current_level==2 && ai_pub.spy_detected>=18)
        {
		    if(gameObject.GetComponent<Player>().money >= 3*Game.Instance.pub_upgrades[2].price)
		    {
		       gameObject.GetComponent<Player>().BuyPubUpgrade("UpgradePubButton3");
               ai_pub.UpgradePub("UpgradePubButton3");
		    }
	    }
     }

     // Popularity upgrade: popularity must be at most level*10+5 (15 at level 1), and
     // Range(0,3)==2 gives a one-in-three chance per call; the upgrade at index 0 uses the same
     // chance.
     if(Game.Instance.cur_time>=8 && Game.Instance.cur_time<=15 && ai_pub.popularity <= ai_pub.pubups[3].current_level*10+5 && ai_pub.pubups[3].current_level<3 && !ai_pub._need_up_capacity && gameObject.GetComponent<Player>().money >= 3*Game.Instance.pub_upgrades[3].price && UnityEngine.Random.Range(0,3)==2)
     {
        gameObject.GetComponent<Player>().BuyPubUpgrade("UpgradePubButton4");
        ai_pub.UpgradePub("UpgradePubButton4");
     }
     
     if(Game.Instance.cur_time>=8 && Game.Instance.cur_time<=15 && ai_pub.pubups[0].current_level<3 && !ai_pub._need_up_capacity && gameObject.GetComponent<Player>().money >= 3*Game.Instance.pub_upgrades[0].price && UnityEngine.Random.Range(0,3)==2)
     {
        gameObject.GetComponent<Player>().BuyPubUpgrade("UpgradePubButton1");
        ai_pub.UpgradePub("UpgradePubButton1");
     }
     
     // Starts PR while closed when popularity is at most level*10+20. When no free employee
     // exists, a new one is hired if cash is at least 500 and staff is under 10; the hiring blocks
     // below follow the same rule. Range(1,Count) never picks namelist[0].
     if(ai_pub.popularity <= ai_pub.pubups[3].current_level*10+20 && ai_pub.pr == null && !ai_pub._open && Game.Instance.cur_time>=8 && Game.Instance.cur_time!=24)
     {
        if(Advertiser() == null)
        {
           if(gameObject.GetComponent<Player>().money >= 500f && gameObject.GetComponent<Player>().employees.Count < 10)
           {
              gameObject.GetComponent<Player>().AddEmployee(Game.Instance.namelist[UnityEngine.Random.Range(1,Game.Instance.namelist.Count)]);
              ai_pub.StartPR(Advertiser(), false);
           }
        }
        else
        {
           ai_pub.StartPR(Advertiser(), false);
        }
     }
     
     // After a successful spy action against the pub, while it is open, security starts with a 50%
     // chance per call.
     if(ai_pub._succes_spy && ai_pub.security==null && ai_pub._open && Game.Instance.cur_time!=0 && Game.Instance.cur_time <= 23 && UnityEngine.Random.Range(0,2)==0)
     {
        if(Security() == null)
        {
           if(gameObject.GetComponent<Player>().money >= 500f && gameObject.GetComponent<Player>().employees.Count < 10)
           {
              gameObject.GetComponent<Player>().AddEmployee(Game.Instance.namelist[UnityEngine.Random.Range(1,Game.Instance.namelist.Count)]);
              ai_pub.StartSecure(Security(), false);
           }
        }
        else
        {
           ai_pub.StartSecure(Security(), false);
        }
     }
     if(ai_pub.antitax == null && Game.Instance.cur_time!=0 && Game.Instance.cur_time<=20 && !ai_pub._proverka_catch && gameObject.GetComponent<Player>().money >= 3000)
     {
        // Antitax is more urgent during a _proverka (1 in 2) than otherwise (1 in 7), and requires
        // cash of at least 3000.
        if(ai_pub._proverka && UnityEngine.Random.Range(0,2)==1 || !ai_pub._proverka && UnityEngine.Random.Range(0,7)==4)
        {
           // Antitax() can hire on its own (cash 100, under 150 staff), so this branch's own
           // hiring is reached only when that fails.
           if(Antitax() == null)
           {
              if(gameObject.GetComponent<Player>().money >= 500f && gameObject.GetComponent<Player>().employees.Count < 10)
              {
                 gameObject.GetComponent<Player>().AddEmployee(Game.Instance.namelist[UnityEngine.Random.Range(1,Game.Instance.namelist.Count)]);
                 ai_pub.StartAntiTax(Antitax());
              }
           }
           else
           {
              ai_pub.StartAntiTax(Antitax());
           }
        }
     }
     // Cleaning is started only while the pub is closed, has mess and the hour is 8 to 22.
     if(!ai_pub._open && ai_pub.mess>0f && ai_pub.cleaner==null && Game.Instance.cur_time<23 && Game.Instance.cur_time>=8)
     {
        if(FreeEmployee() == null)                  
        {
           if(gameObject.GetComponent<Player>().money >= 500f && gameObject.GetComponent<Player>().employees.Count < 10)
           {
              gameObject.GetComponent<Player>().AddEmployee(Game.Instance.namelist[UnityEngine.Random.Range(1,Game.Instance.namelist.Count)]);
              ai_pub.StartCleaning(FreeEmployee());
           }
        }
        else
        {
           ai_pub.StartCleaning(FreeEmployee());
        }
     }
     // At hour 23, or once mess is gone, cleaning is stopped if more than one hour of it is left.
     if(Game.Instance.cur_time==23 || ai_pub.mess == 0f)
     {
        if(ai_pub.cleaner!=null && ai_pub.cleaner.time_last>1)
        {
           ai_pub.StopCleaning();
        }
     }
     if(ai_pub.antitax!=null)
     {
        // Late in the day an antitax job that would run past midnight is stopped: at hour 21 with
        // 5 hours left, 5 > 24-21 stops it. At hour 0 the limit is 24.
        if(Game.Instance.cur_time>20 || Game.Instance.cur_time==0)
        {
           if(ai_pub.antitax.time_last > 24-Game.Instance.cur_time)
           {
              ai_pub.StopAntiTax();
           }
        }
     }

     foreach(BrewingKettle bk in gameObject.GetComponent<Player>().boilers)
     {
	    // Kettle work and car trips with more than one hour left are stopped at hour 23, like
	    // cleaning.
	    if(bk.worker!=null && Game.Instance.cur_time==23 && bk.worker.time_last>1)
	    {
	       bk.StopCB();
	    }
     }

     if(gameObject.GetComponent<Player>().cars[0].destination_pub!=null)
     {
        if(Game.Instance.cur_time==23 && gameObject.GetComponent<Player>().cars[0].driver.time_last>1)
	    {
	       gameObject.GetComponent<Player>().cars[0].StopTransporting();
	    }
     }
   }

   /// <summary>
   /// Sends the cleanest free employee path: any idle kettle with impurity of 20 or more gets a
   /// cleaning job between 8 and 22, hiring when needed.
   /// </summary>
   public void CheckBoilers()
   {
      if(gameObject.GetComponent<Player>()._dead){return;}
      if(Game.Instance.cur_time<23 && Game.Instance.cur_time>=8)
      {
         foreach(BrewingKettle bk in gameObject.GetComponent<Player>().boilers)
         {
            if(bk.impurity>=20 && !bk._brewing && !bk._cleaning)
            {
               if(FreeEmployee() == null)
               {
                  if(gameObject.GetComponent<Player>().money >= 500f && gameObject.GetComponent<Player>().employees.Count < 10)
                  {
                     gameObject.GetComponent<Player>().AddEmployee(Game.Instance.namelist[UnityEngine.Random.Range(1,Game.Instance.namelist.Count)]);
                   bk.StartCleaning(FreeEmployee());
                  }
               }
               else
               {
                bk.StartCleaning(FreeEmployee());
               }
            }
         }
      }
   }

   public void CheckEspionage()
   {
      // Espionage starts only after at least one enemy is dead and targets the player's pub in
      // this AI's district.
      if(gameObject.GetComponent<Player>()._dead || Game.Instance.tasksSystem.DeadEnemies() == 0){return;}
      if(gameObject.GetComponent<Player>().pubs[0].district.playerPub == null || gameObject.GetComponent<Player>().pubs[0].district.playerPub.new_counter>0){return;}
      Pub pl_pub = gameObject.GetComponent<Player>().pubs[0].district.playerPub;
      if(Game.Instance.cur_time<8 || Game.Instance.cur_time>22 || !pl_pub._open){return;}
      // Only one hostile action runs at a time; any agent already assigned to the player's pub
      // blocks a new one.
      if(pl_pub.scout!=null || pl_pub.thief!=null || pl_pub.pprovoker!=null || pl_pub.bprovoker!=null || pl_pub.antipr!=null || pl_pub.spoiler!=null){return;}
      // With no spies detected yet, the AI leaves the player alone for the first 15 days of the
      // player's pub.
      if(gameObject.GetComponent<Player>().pubs[0].spy_detected == 0 && pl_pub.days < 15){return;}
      // Half of the remaining calls do nothing.
      if(UnityEngine.Random.Range(0,2)==0){return;}
      if(Agent()==null && gameObject.GetComponent<Player>().money >= 500f && gameObject.GetComponent<Player>().employees.Count < 10)
      {
         gameObject.GetComponent<Player>().AddEmployee(Game.Instance.namelist[UnityEngine.Random.Range(1,Game.Instance.namelist.Count)]);
      }
      if(Agent()==null)
      {
         return;
      }
      // StartRazvedka (aactions[1]) comes first; once _razvedka is set, one action is chosen in
      // priority order: StartProverka, StartAntiPR, StartSpoiling, StartProvoke, then
      // StartStealing. Each needs cash of three times its current cost and at least a 25 success
      // chance.
      if(!pl_pub._razvedka)
      {
         if(gameObject.GetComponent<Player>().money >= 3f*Game.Instance.aactions[1].CurrentCost(pl_pub, Agent()) && Game.Instance.aactions[1].CurrentChance(pl_pub, Agent())>=25f)
         {
            pl_pub.StartRazvedka(Agent());
         }
      }
      else
      {
         // StartProverka is chosen when no _proverka is running, free_time is zero and the pub is
         // messy (35 or more) or has antitax staff.
         if(!pl_pub._proverka && pl_pub.free_time==0 && (pl_pub.mess >= 35f || pl_pub.antitax != null))
         {
            if(gameObject.GetComponent<Player>().money >= 3f*Game.Instance.aactions[4].CurrentCost(pl_pub, Agent()) && Game.Instance.aactions[4].CurrentChance(pl_pub, Agent())>=25f)
            {
               pl_pub.StartProverka(Agent());
            }
         }
         else if(pl_pub.popularity>50f) 
         {
            if(gameObject.GetComponent<Player>().money >= 3f*Game.Instance.aactions[5].CurrentCost(pl_pub, Agent()) && Game.Instance.aactions[5].CurrentChance(pl_pub, Agent())>=25f)
            {
               pl_pub.StartAntiPR(Agent());
            }
         }
         else if(pl_pub.beer_sale.Count > 0)
         {
            if(gameObject.GetComponent<Player>().money >= 3f*Game.Instance.aactions[6].CurrentCost(pl_pub, Agent()) && Game.Instance.aactions[6].CurrentChance(pl_pub, Agent())>=25f)
            {
               pl_pub.StartSpoiling(Agent());
            }
         }
         else if(!pl_pub._brawl)
         {
            if(gameObject.GetComponent<Player>().money >= 3f*Game.Instance.aactions[3].CurrentCost(pl_pub, Agent()) && Game.Instance.aactions[3].CurrentChance(pl_pub, Agent())>=25f)
            {
               pl_pub.StartProvoke(Agent());
            }
         }
         else
         {
            if(gameObject.GetComponent<Player>().money >= 3f*Game.Instance.aactions[2].CurrentCost(pl_pub, Agent()) && Game.Instance.aactions[2].CurrentChance(pl_pub, Agent())>=25f)
            {
               pl_pub.StartStealing(Agent());
            }
         }
      }
   }
   
   /// <summary>
   /// Two phases in working hours, 8 to 22: loading and sending the car to the pub, then starting
   /// brews for unmet shortfalls.
   /// </summary>
   public void CheckBeer()
   {
     if(gameObject.GetComponent<Player>()._dead){return;}
     // Loading happens only while the car has no destination.
     if(Game.Instance.cur_time>=8 && Game.Instance.cur_time<23 && gameObject.GetComponent<Player>().cars[0].destination_pub==null)
     {
	    foreach(BeerSort bsort in distr_sorts)
	    {
	       // A sort is loaded when its remaining demand exceeds what is in the pub and car, the
	       // car holds under 800 pints, the pub is below its capacity of 1600 plus 400 per level
	       // of upgrade 1, and ready stock exists.
	       if(
	       pints_sorts[System.Array.IndexOf(Game.Instance.sorts,bsort)] > PintsInPub(bsort) + PintsInCar(bsort) &&
	       gameObject.GetComponent<Player>().cars[0].CargoPints() < 800 &&
	       gameObject.GetComponent<Player>().pubs[0].OccupiedPubStock() < 1600 + 400*gameObject.GetComponent<Player>().pubs[0].pubups[1].current_level &&
	       PintsInStock(bsort)>0
	       )
	       {
		    // Loading runs over an array copy of readybeer, so the loop covers the entries present
		    // at the start even if the list changes while loading.
		    Beer[] sc = new Beer[gameObject.GetComponent<Player>().readybeer.Count];
		    for(int a=0; a<sc.Length;a++)
		    {
		       sc[a] = gameObject.GetComponent<Player>().readybeer[a];
		    }
		    for(int i=0; i<sc.Length; i++)
		    {
		       // Sorts are matched by logoSprite, as in all the stock counters below.
		       if(sc[i]!=null && sc[i].pints>0 && sc[i].sort.logoSprite==bsort.logoSprite)
		       {
                    // Amount moved is the least of car space, pub space, batch pints and remaining
                    // demand. With cargo 600, pub capacity 2000 holding 1900, a 300-pint batch and
                    // demand 150, it is min(200,100,300,150)=100.
                    int pints = Mathf.Min(800-gameObject.GetComponent<Player>().cars[0].CargoPints(),
                    1600 + 400*gameObject.GetComponent<Player>().pubs[0].pubups[1].current_level - gameObject.GetComponent<Player>().pubs[0].OccupiedPubStock(),
                    sc[i].pints,
                    pints_sorts[System.Array.IndexOf(Game.Instance.sorts,bsort)]);
                    if(pints>0)
                    {
		              // Lowering the demand keeps later batches and later calls from overfilling
		              // the pub.
		              pints_sorts[System.Array.IndexOf(Game.Instance.sorts,bsort)]=pints_sorts[System.Array.IndexOf(Game.Instance.sorts,bsort)]-pints;
                      gameObject.GetComponent<Player>().cars[0].AddBeerAI(gameObject.GetComponent<Player>(),sc[i],pints);
                    }
		       }
		    }
	       }
	    }
	    // The car leaves only when its whole cargo fits into the pub's free space.
	    if(gameObject.GetComponent<Player>().cars[0].CargoPints() > 0 && gameObject.GetComponent<Player>().cars[0].CargoPints() <= 1600 + 400*gameObject.GetComponent<Player>().pubs[0].pubups[1].current_level - gameObject.GetComponent<Player>().pubs[0].OccupiedPubStock())
	    {
	       if(FreeEmployee() == null)
	       {
		      // With no free driver, a new one is hired only if some cargo has current_srok of 36
		      // or less.
		      if(BeerLowSrok(gameObject.GetComponent<Player>().cars[0].cargo) && gameObject.GetComponent<Player>().money >= 500f && gameObject.GetComponent<Player>().employees.Count < 10)
		      {
		         gameObject.GetComponent<Player>().AddEmployee(Game.Instance.namelist[UnityEngine.Random.Range(1,Game.Instance.namelist.Count)]);
		         gameObject.GetComponent<Player>().cars[0].StartTransporting(gameObject.GetComponent<Player>().pubs[0],FreeEmployee());
		      }
	       }
	       else
	       {
		      gameObject.GetComponent<Player>().cars[0].StartTransporting(gameObject.GetComponent<Player>().pubs[0],FreeEmployee());
	       }
	    }
     }
     if(FreeBoiler()!=null && Game.Instance.cur_time>=8 && Game.Instance.cur_time<23)
     {
	    foreach(BeerSort bsort in distr_sorts)
	    {
	       if(FreeBoiler()!=null && 
	       PintsInPub(bsort) + PintsInStock(bsort) + SusloInStock(bsort) + PintsInCar(bsort) < pints_for_brew[System.Array.IndexOf(Game.Instance.sorts,bsort)])
	       {
		    // Batch size is the shortfall, limited by the chosen kettle's size and the brewery's
		    // free space.
		    int pints=Mathf.Min(pints_for_brew[System.Array.IndexOf(Game.Instance.sorts,bsort)] - PintsInCar(bsort) - PintsInPub(bsort) - PintsInStock(bsort) - SusloInStock(bsort), FreeBoiler().kettle_pints, gameObject.GetComponent<Player>().brewery_size - gameObject.GetComponent<Player>().OccupiedStock());
		    // Batches are whole multiples of 40 pints, rounded down: 130 becomes 120. A result of
		    // 40 or less brews nothing.
		    if(pints>40)
		    {
		       pints=(pints/40)*40;
		       pints_for_brew[System.Array.IndexOf(Game.Instance.sorts,bsort)]=pints_for_brew[System.Array.IndexOf(Game.Instance.sorts,bsort)]-pints;
		       if(Brewer()==null)
		       {
			      if(gameObject.GetComponent<Player>().money >= 500f && gameObject.GetComponent<Player>().employees.Count < 10)
			      {
			         gameObject.GetComponent<Player>().AddEmployee(Game.Instance.namelist[UnityEngine.Random.Range(1,Game.Instance.namelist.Count)]);   
			         BrewBeerAI(bsort, QualityRandom(), FreeBoiler(), pints, Brewer());
			      }
		       }
		       else
		       {
			      BrewBeerAI(bsort, QualityRandom(), FreeBoiler(), pints, Brewer());
		       }
		    }
	       }
	    }
     }
   }
   
   /// <summary>
   /// Creates a Beer object for the batch, adds it as wort and starts the kettle; the caller picks
   /// sort, base quality, kettle, pints and brewer.
   /// </summary>
   public void BrewBeerAI(BeerSort bsort, int qual, BrewingKettle boiler, int p, Employee brewer)
   {
	  boiler.worker=brewer;
	  // Cost is BrewingCost per 40 pints, so 120 pints costs three times BrewingCost.
	  gameObject.GetComponent<Player>().money-=bsort.BrewingCost()*p/40.0f;
	  Beer beer = GameObject.Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
	  beer.sort = bsort;
	  beer.beer_note = string.Empty;
          beer.beer_name=bsort.sort_name;
          beer.current_price=bsort.fix_price;
          beer.current_srok=bsort.fix_srok;
          // Base quality minus kettle impurity plus 30% of brewing xp, kept in 50..100: 80 - 10 +
          // 0.3*20 gives 76.
          beer.quality=qual-boiler.impurity+(int)(0.3f*brewer.xp[0]);
          if(beer.quality<50){beer.quality=50;}
          if(beer.quality>100){beer.quality=100;}
          beer.author=gameObject.GetComponent<Player>().company;
          // Integer Range excludes its upper bound, so the +1 makes each sort's maximum reachable.
          beer.beer_alcohol=UnityEngine.Random.Range(bsort.sort_alcohol[0],bsort.sort_alcohol[1]+1);
          beer.beer_creativity=UnityEngine.Random.Range(bsort.sort_creativity[0],bsort.sort_creativity[1]+1);
          beer.beer_sweetness=UnityEngine.Random.Range(bsort.sort_sweetness[0],bsort.sort_sweetness[1]+1);
          beer.pints=p;
	  gameObject.GetComponent<Player>().AddSuslo(beer);
	  // The kettle is given the last wort entry, which relies on AddSuslo having appended the new
	  // one there.
	  boiler.StartBrewing(gameObject.GetComponent<Player>().suslo[gameObject.GetComponent<Player>().suslo.Count-1]);
   }
   
   /// <summary>
   /// Picks the idle kettle with the lowest impurity; with equal impurity the later one wins
   /// because of &lt;=. A kettle above 100 impurity is never chosen.
   /// </summary>
   public BrewingKettle FreeBoiler()
   {
      BrewingKettle res=null;
      int minimp=100;
      foreach(BrewingKettle bk in gameObject.GetComponent<Player>().boilers)
      {
	 if(!bk._brewing && !bk._cleaning && bk.impurity <= minimp)
	 {
	    res=bk;
	    minimp=bk.impurity;
	 }
      }
      return res;
   }
   /// <summary>
   /// Returns the last employee without a job, skipping employees[0], who CheckBartenders uses to
   /// open the pub; null when SetFreeEmployees returns 0 or none is free.
   /// </summary>
   public Employee FreeEmployee()
   {
      Employee res = null;
      if(gameObject.GetComponent<Player>().SetFreeEmployees()!=0)
      {
	          for(int i=1;i<gameObject.GetComponent<Player>().employees.Count;i++)
	          {
		       if(gameObject.GetComponent<Player>().employees[i].cur_job==null)
		       {
		          res=gameObject.GetComponent<Player>().employees[i];
		       }
	          }
      }
      return res;
   }
   /// <summary>
   /// This and the next selectors return the free employee with the highest value in one xp slot (2
   /// here, then 3, 5, 0 and 4), skipping employees[0]; ties go to the later employee, and anyone
   /// below zero is never chosen.
   /// </summary>
   public Employee Advertiser()
   {
      Employee adr=null;
      float lvl=0;
      if(gameObject.GetComponent<Player>().SetFreeEmployees()!=0 && gameObject.GetComponent<Player>().employees.Count>1)
      {
	 for(int i=1;i<gameObject.GetComponent<Player>().employees.Count;i++)
	 {
	    if(gameObject.GetComponent<Player>().employees[i].xp[2] >= lvl && gameObject.GetComponent<Player>().employees[i].cur_job==null)
	    {
	       lvl=gameObject.GetComponent<Player>().employees[i].xp[2];
	       adr=gameObject.GetComponent<Player>().employees[i];
	    }
	 }
      }
      return adr;
   }
   public Employee Security()
   {
      Employee sec=null;
      float lvl=0;
      if(gameObject.GetComponent<Player>().SetFreeEmployees()!=0 && gameObject.GetComponent<Player>().employees.Count>1)
      {
	 for(int i=1;i<gameObject.GetComponent<Player>().employees.Count;i++)
	 {
	    if(gameObject.GetComponent<Player>().employees[i].xp[3] >= lvl && gameObject.GetComponent<Player>().employees[i].cur_job==null)
	    {
	       lvl=gameObject.GetComponent<Player>().employees[i].xp[3];
	       sec=gameObject.GetComponent<Player>().employees[i];
	    }
	 }
      }
      return sec;
   }
   public Employee Antitax()
   {
      Employee ant=null;
      float lvl=0;
      if(gameObject.GetComponent<Player>().SetFreeEmployees()!=0 && gameObject.GetComponent<Player>().employees.Count>1)
      {
	 for(int i=1;i<gameObject.GetComponent<Player>().employees.Count;i++)
	 {
	    if(gameObject.GetComponent<Player>().employees[i].xp[5] >= lvl && gameObject.GetComponent<Player>().employees[i].cur_job==null)
	    {
	       lvl=gameObject.GetComponent<Player>().employees[i].xp[5];
	       ant=gameObject.GetComponent<Player>().employees[i];
	    }
	 }
      }
      // Unlike the other selectors, this one hires when nobody fits, with lower limits: cash of
      // 100 and under 150 staff.
      if(ant == null && gameObject.GetComponent<Player>().money >= 100f && gameObject.GetComponent<Player>().employees.Count < 150)
      {
         gameObject.GetComponent<Player>().AddEmployee(Game.Instance.namelist[UnityEngine.Random.Range(1,Game.Instance.namelist.Count)]);
         ant=gameObject.GetComponent<Player>().employees[gameObject.GetComponent<Player>().employees.Count-1];
      }
      return ant;
   }
   public Employee Brewer()
   {
      Employee brw=null;
      float lvl=0;
      if(gameObject.GetComponent<Player>().SetFreeEmployees()!=0 && gameObject.GetComponent<Player>().employees.Count>1)
      {
	 for(int i=1;i<gameObject.GetComponent<Player>().employees.Count;i++)
	 {
	    if(gameObject.GetComponent<Player>().employees[i].xp[0] >= lvl && gameObject.GetComponent<Player>().employees[i].cur_job==null)
	    {
	       lvl=gameObject.GetComponent<Player>().employees[i].xp[0];
	       brw=gameObject.GetComponent<Player>().employees[i];
	    }
	 }
      }
      return brw;
   }
   public Employee Agent()
   {
      Employee agn=null;
      float lvl=0;
      if(gameObject.GetComponent<Player>().SetFreeEmployees()!=0 && gameObject.GetComponent<Player>().employees.Count>1)
      {
	 for(int i=1;i<gameObject.GetComponent<Player>().employees.Count;i++)
	 {
	    if(gameObject.GetComponent<Player>().employees[i].xp[4] >= lvl && gameObject.GetComponent<Player>().employees[i].cur_job==null)
	    {
	       lvl=gameObject.GetComponent<Player>().employees[i].xp[4];
	       agn=gameObject.GetComponent<Player>().employees[i];
	    }
	 }
      }
      return agn;
   }
   /// <summary>
   /// The four counters sum pints of one sort in ready beer, wort, the first pub's sale list and
   /// the first car's cargo, matching by logoSprite.
   /// </summary>
   public int PintsInStock(BeerSort bsort)
   {
      int res=0;
      foreach(Beer b in gameObject.GetComponent<Player>().readybeer)
      {
	 if(b.sort.logoSprite==bsort.logoSprite){res+=b.pints;}
      }
      return res;
   }
   public int SusloInStock(BeerSort bsort)
   {
      int res=0;
      foreach(Suslo s in gameObject.GetComponent<Player>().suslo)
      {
	 if(s.sort.logoSprite==bsort.logoSprite){res+=s.pints;}
      }
      return res;
   }
   public int PintsInPub(BeerSort bsort)
   {
      int res=0;
      foreach(Beer b in gameObject.GetComponent<Player>().pubs[0].beer_sale)
      {
	 if(b.sort.logoSprite == bsort.logoSprite){res+=b.pints;}
      }
      return res;
   }
   public int PintsInCar(BeerSort bsort)
   {
      int res=0;
      foreach(Beer b in gameObject.GetComponent<Player>().cars[0].cargo)
      {
	 if(b.sort.logoSprite == bsort.logoSprite){res+=b.pints;}
      }
      return res;
   }
     
   /// <summary>
   /// True when any item in the list has current_srok of 36 or less; false for an empty list.
   /// </summary>
   public bool BeerLowSrok(List<Beer> list)
   {
      foreach(Beer b in list)
      {
	 if(b.current_srok <= 36){return true;}
      }
      return false;
   }
    
   /// <summary>
   /// Roll 1..100: 91 to 100 (10%) gives quality 91..100; 1 to 40 (40%) gives 50..70, or 75..95
   /// with four or more dead enemies; the rest (50%) gives 71..90, or 76..95.
   /// </summary>
   public int QualityRandom()
   {
      int ch=UnityEngine.Random.Range(1,101);
      if(ch>=91 && ch<=100){return UnityEngine.Random.Range(91,101);}
      else if(ch>=1 && ch<=40)
      {
	     if(Game.Instance.tasksSystem.DeadEnemies()>=4){return UnityEngine.Random.Range(50,71)+25;}
	     else{return UnityEngine.Random.Range(50,71);}
      }
      else{
	     if(Game.Instance.tasksSystem.DeadEnemies()>=4){return UnityEngine.Random.Range(71,91)+5;}
	     else{return UnityEngine.Random.Range(71,91);}
      }
   }
   
   /// <summary>
   /// Cuts only beers whose price still equals the fixed price, so repeated calls do not stack cuts
   /// until the price is reset. Big changes take 1.5 or 2.0 off with equal odds, otherwise 1.0.
   /// </summary>
   public void CheckPrices(bool _big_changes)
   {
      if(_big_changes)
      {
	     if(UnityEngine.Random.Range(0,2)==0)
	     {
	        foreach(Beer b in gameObject.GetComponent<Player>().pubs[0].beer_sale)
	        {
	           if(b.current_price == b.sort.fix_price)
	           {
		          b.current_price-=1.5f;
	           }
	        }
	     }
	     else
	     {
	        foreach(Beer b in gameObject.GetComponent<Player>().pubs[0].beer_sale)
	        {
	           if(b.current_price == b.sort.fix_price)
	           {
		          b.current_price-=2.0f;
	           }
	        }
	     }
      }
      else
      {
	     foreach(Beer b in gameObject.GetComponent<Player>().pubs[0].beer_sale)
	     {
	        if(b.current_price == b.sort.fix_price)
	        {
		       b.current_price-=1.0f;
	        }
	     }
      }
   }
}
