/*
 * Models one pub owned by a BeerCompany in a District: its staff and rival agents, its beer stock,
 * its twelve client groups, its popularity, mess and rent, and its statistics per hour, day, week,
 * month and all time. Opening the pub fills the client groups from the district's group templates,
 * scaled by ActualPopularity and capped by capacity. BeerSales then serves those clients one at a
 * time from beer_sale, and EndHour refills the groups every hour while the pub is open. EndHour,
 * EndDay, EndDayStatistics, EndWeek and EndMonth roll the counters over and apply random events
 * and the rent and popularity changes; EndDay reads the daily counters before EndDayStatistics
 * clears them. Many branches test whether chief's sprite equals that of
 * Game.Instance.companies[0], and only that company gets messages, sounds, event windows and small
 * events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every Employee slot holds either null or the employee working here. Each Start method fills one
/// slot, and its Stop method destroys the job objects and clears the slot, so a Stop call needs its
/// slot filled. The companies[0] test used throughout compares company sprites, not object
/// references.
/// </summary>
public class Pub : MonoBehaviour
{

    public string pub_name;
    public bool _open;

    /// <summary>
    /// Source of the client group templates, the rival pubs and the bribe cost; chief owns this pub
    /// and pays its costs through chief.pl.
    /// </summary>
    public District district;
    public BeerCompany chief;

    /// <summary>
    /// Kept at most 100. At opening and at day end it is raised to at least pubups[3].current_level
    /// * 10 + 5, or + 15 for the companies[0] pub once task 5 is complete and win_nomin is at least
    /// 2; upgrade level 2 gives a floor of 25 or 35.
    /// </summary>
    public float popularity;
    /// <summary>
    /// Capped at 100. It grows with each client served and with brawls, and it is subtracted from
    /// popularity when the pub opens.
    /// </summary>
    public float mess;
    /// <summary>
    /// Kept between 0 and 100, and EndDay moves it by at most 20 a day according to how well
    /// clients were served.
    /// </summary>
    public float rent;
    /// <summary>
    /// Upper bound on clients present in SetClients and, times 8, on PotentialDayClients; upgrade
    /// button 2 adds 50.
    /// </summary>
    public int capacity;
    /// <summary>
    /// The auto_ slots are neither counted by WorkersNum nor touched by any method of this class.
    /// </summary>
    public Employee auto_bartender;
    public Employee auto_cleaner;
    public Employee auto_security;
    public Employee auto_pr;
    /// <summary>
    /// Staff slots counted by WorkersNum, each with its own Start and Stop pair; OpenPub sets
    /// bartender and ClosePub clears it.
    /// </summary>
    public Employee bartender;
    public Employee security;
    public Employee cleaner;
    public Employee antitax;
    public Employee pr;
    public Employee briber;
    /// <summary>
    /// Mark that a Brawl, Proverka or Visit happened since the last EffectsInProgress call, which
    /// clears all three; EndHour checks them so that these events do not overlap within an hour.
    /// </summary>
    public bool _active_brawl;
    public bool _active_proverka;
    public bool _active_visit;
    /// <summary>
    /// Counts EndDay calls made while new_counter is 0; the companies[0] pub skips the rent update
    /// while days is still 0.
    /// </summary>
    public int days;
    /// <summary>
    /// Zero enables the popularity change, the days count, the out-of-stock message and the
    /// cheap-beer streak; this class only reads it.
    /// </summary>
    public int new_counter;
    /// <summary>
    /// The next EffectsInProgress call clears _justopen, and EndDay clears _justclose.
    /// </summary>
    public bool _justopen;
    public bool _justclose;
    /// <summary>
    /// Set when a Proverka closes the pub for mess; EndDay clears it.
    /// </summary>
    public bool _penalty_close;
    /// <summary>
    /// While above 0, EndHour starts no Proverka; EffectsInProgress lowers it by one per call.
    /// </summary>
    public int free_time;
    /// <summary>
    /// Set to 0 when a Proverka finds an antitax worker.
    /// </summary>
    public float antitax_koef;
    /// <summary>
    /// Visit sets like_time or dislike_time to 168, and EffectsInProgress counts them down. While
    /// one is non-zero it doubles the weight used in EndDay's popularity change, and any non-zero
    /// value blocks another Visit.
    /// </summary>
    public int like_time;
    public int dislike_time;
    /// <summary>
    /// Clients this day who found no acceptable beer; at day end popularity loses 100 * no_portion
    /// / cur_day_clients.
    /// </summary>
    public int no_portion;
    /// <summary>
    /// Daily serving outcomes from BeerSales: verygood for two drinks, good for one, bad for none,
    /// verybad for a client whose wanted beer a rival pub stocks. EndDay turns them into the rent
    /// change, and EndDayStatistics zeroes them.
    /// </summary>
    public int verybad_num;
    public int bad_num;
    public int good_num;
    public int verygood_num;
    /// <summary>
    /// verybad count of the latest BeerSales call only, reset at its start.
    /// </summary>
    public int last_verybad;

    /// <summary>
    /// When true, a rival's waypoint shows the real client count instead of ??.
    /// </summary>
    public bool _razvedka;
    /// <summary>
    /// Rival agent slots. Each Start method pairs jobs[9] with its own aactions entry (scout 1,
    /// thief 2, bprovoker 3, pprovoker 4, antipr 5, spoiler 6), and ClosePub refunds the cost of
    /// that entry.
    /// </summary>
    public Employee scout;
    public Employee thief;
    public Employee bprovoker;
    public Employee pprovoker;
    public Employee antipr;
    public Employee spoiler;

    /// <summary>
    /// _proverka and _brawl stay true for the rest of the day and so block a repeat from EndHour;
    /// EndDay clears them together with _proverka_catch.
    /// </summary>
    public bool _proverka;
    public bool _proverka_catch;
    public bool _brawl;
    /// <summary>
    /// Total fine of the latest Proverka, built up from 0 on each call.
    /// </summary>
    public float penalty;
    /// <summary>
    /// Cooldown set to 96 after a small event and lowered by one in each EffectsInProgress call;
    /// small events wait until it reaches 0.
    /// </summary>
    public int small_event_counter;
    /// <summary>
    /// Latest day's popularity and rent moves, each limited to plus or minus 20; mess_change sums
    /// the mess added since EndDayStatistics, capped at 100.
    /// </summary>
    public float popul_change;
    public float mess_change;
    /// <summary>
    /// Pints served by BeerSales since the last EndDayStatistics.
    /// </summary>
    public int beer_drink;
    public float rent_change;
    public int spy_detected;
    /// <summary>
    /// Set by BeerSales once the clients present reach capacity.
    /// </summary>
    public bool _need_up_capacity;
    public bool _succes_spy;

    /// <summary>
    /// Map marker whose text shows this pub's clients or money.
    /// </summary>
    public Waypoint waypoint;
    /// <summary>
    /// Beer in transit, counted by PubTrans; only beer_sale is sold, merged, spoiled and cleaned up
    /// in this class.
    /// </summary>
    public List<Beer> beer_trans = new List<Beer>();
    public List<Beer> beer_sale = new List<Beer>();
    /// <summary>
    /// Four upgrade tracks. Index 1 also adds capacity, index 3 raises popularity and its floor,
    /// and all four set the running cost in EffectsInProgress.
    /// </summary>
    public PubUpgrade[] pubups = new PubUpgrade[4];
    /// <summary>
    /// Twelve groups parallel to district.clientgroups and to the per-group counters below;
    /// NoClients fills null slots, and SumClients and SetClients expect every slot to be filled.
    /// </summary>
    public ClientGroup[] clients = new ClientGroup[12];
    /// <summary>
    /// Makes the out-of-stock message appear only once; RemoveBeer and BeerSales set it.
    /// </summary>
    public bool _no_beer_message;
    public bool _merge;
    /// <summary>
    /// Days the companies[0] pub offered only category-0 beer: EndDay adds one, and Update resets
    /// it to 0 as soon as other beer is on sale.
    /// </summary>
    public int achievement2_counter;

    //статистика
    public int cur_hour_clients;
    /// <summary>
    /// Each period has cur_ totals that grow during it and old_ copies of the last finished period.
    /// This class adds clients in SetClients and costs in EffectsInProgress and Brawl, and the End
    /// methods copy cur into old and zero cur.
    /// </summary>
    public int cur_hour_beer;
    public float cur_hour_qual;
    public float cur_hour_income;
    public float cur_hour_cost;

    public int old_hour_clients;
    public int old_hour_beer;
    public float old_hour_qual;
    public float old_hour_income;
    public float old_hour_cost;

    public int cur_day_clients;
    public int cur_day_beer;
    public float cur_day_qual;
    public float cur_day_income;
    public float cur_day_cost;

    public int old_day_clients;
    public int old_day_beer;
    public float old_day_qual;
    public float old_day_income;
    public float old_day_cost;

    public int cur_week_clients;
    public int cur_week_beer;
    public float cur_week_qual;
    public float cur_week_income;
    public float cur_week_cost;

    public int old_week_clients;
    public int old_week_beer;
    public float old_week_qual;
    public float old_week_income;
    public float old_week_cost;

    public int cur_month_clients;
    public int cur_month_beer;
    public float cur_month_qual;
    public float cur_month_income;
    public float cur_month_cost;

    public int old_month_clients;
    public int old_month_beer;
    public float old_month_qual;
    public float old_month_income;
    public float old_month_cost;

    /// <summary>
    /// The chapter and all-time totals are not rolled over in this class; ClearPubStatistics zeroes
    /// them.
    /// </summary>
    public int cur_chapter_clients;
    public int cur_chapter_beer;
    public float cur_chapter_qual;
    public float cur_chapter_income;
    public float cur_chapter_cost;

    public int all_time_clients;
    public int all_time_beer;
    public float all_time_qual;
    public float all_time_income;
    public float all_time_cost;

    /// <summary>
    /// Per-period counts with 70 entries each; in this class only ClearPubStatistics writes them.
    /// </summary>
    public int[] beers_cur_day = new int[70];
    public int[] beers_old_day = new int[70];
    public int[] beers_cur_week = new int[70];
    public int[] beers_old_week = new int[70];
    public int[] beers_cur_month = new int[70];
    public int[] beers_old_month = new int[70];
    public int[] beers_all_time = new int[70];

    /// <summary>
    /// Per-group daily counts indexed like clients, filled by BeerSales and zeroed by
    /// EndDayStatistics. clients_from_rival is raised by another pub's BeerSales when a client
    /// there found nothing but would have found a wanted beer here.
    /// </summary>
    public int[] client_one_drink = new int[12];
    public int[] client_two_drink = new int[12];
    public int[] client_no_drink = new int[12];
    public int[] client_escape = new int[12];
    public int[] clients_from_rival = new int[12];


    public void Update()
    {
        // Runs every frame. The cheap-beer streak ends as soon as the companies[0] pub, once
        // new_counter is 0, offers any beer outside category 0; with an empty stock CheapBeer
        // returns true, so the streak survives.
        if (achievement2_counter > 0 && new_counter == 0 && chief.companySprite == Game.Instance.companies[0].companySprite && CheapBeer() == false)
        {
            achievement2_counter = 0;
        }
    }

    //активен ли агент в заведении
    public Employee ActiveAgent()
    {
        // Returns one agent in a fixed priority, thief, bprovoker, pprovoker, antipr, spoiler and
        // then scout, or null when no agent is present.
        if (thief != null)
        {
            return thief;
        }
        if (bprovoker != null)
        {
            return bprovoker;
        }
        if (pprovoker != null)
        {
            return pprovoker;
        }
        if (antipr != null)
        {
            return antipr;
        }
        if (spoiler != null)
        {
            return spoiler;
        }
        if (scout != null)
        {
            return scout;
        }
        return null;
    }

    public int SumAgents()
    {
        // Counts the filled rival agent slots, from 0 to 6.
        int ret = 0;
        if (thief != null)
        {
            ret++;
        }
        if (bprovoker != null)
        {
            ret++;
        }
        if (pprovoker != null)
        {
            ret++;
        }
        if (antipr != null)
        {
            ret++;
        }
        if (scout != null)
        {
            ret++;
        }
        if (spoiler != null)
        {
            ret++;
        }
        return ret;
    }

    //количество работников
    public int WorkersNum()
    {
        // Counts the six staff slots. bartender is filled only while the pub is open, and the
        // auto_ slots are ignored.
        int ret = 0;
        if (bartender != null)
        {
            ret++;
        }
        if (cleaner != null)
        {
            ret++;
        }
        if (security != null)
        {
            ret++;
        }
        if (pr != null)
        {
            ret++;
        }
        if (antitax != null)
        {
            ret++;
        }
        if (briber != null)
        {
            ret++;
        }
        return ret;
    }

    //заполненность грузовика и склада заведения
    public int OccupiedPubStock()
    {
        // Pints in transit plus pints on sale.
        int ret = 0;
        foreach (Beer b in beer_trans)
        {
            ret += b.pints;
        }
        foreach (Beer b in beer_sale)
        {
            ret += b.pints;
        }
        return ret;
    }

    //заполненность склада заведения
    public int PubStock()
    {
        // Pints on sale only; RemoveBeer and BeerSales treat 0 here as out of stock.
        int ret = 0;
        foreach (Beer b in beer_sale)
        {
            ret += b.pints;
        }
        return ret;
    }
    //заполненность грузовика заведения
    public int PubTrans()
    {
        int ret = 0;
        foreach (Beer b in beer_trans)
        {
            ret += b.pints;
        }
        return ret;
    }

    public int SumClients()
    {
        // Total clients in all twelve groups; a null slot would throw, so NoClients must have
        // filled them.
        int ret = 0;
        foreach (ClientGroup _g in clients)
        {
            ret += _g.num;
        }
        return ret;
    }

    //порча пива
    public void SpoilBeer(Beer b)
    {
        // Drops the whole batch from sale and destroys its object, so the caller must not use b
        // afterwards.
        beer_sale.Remove(b);
        Destroy(b.gameObject);
    }

    public void OpenPub(Employee emp)
    {
        // Opening finishes any running PR job first (StartPR uses jobs[5]). It then takes the
        // current mess off popularity and raises the result to the floor: popularity 40, mess 30
        // and pubups[3] level 2 give 10, which is raised to 25.
        if (pr != null)
        {
            pr.FinishJob(Game.Instance.jobs[5]);
        }
        popularity -= mess;
        if (chief.companySprite != Game.Instance.companies[0].companySprite)
        {
            if (popularity < pubups[3].current_level * 10 + 5) // хардкод
            {
                popularity = pubups[3].current_level * 10 + 5;
            }
        } else
        {
            if (Game.Instance.tasksSystem.task_comlete[5] == false)
            {
                if (popularity < pubups[3].current_level * 10 + 5) // хардкод
                {
                    popularity = pubups[3].current_level * 10 + 5;
                }
            }
            else
            {
                if (Game.Instance.player.win_nomin < 2)
                {
                    if (popularity < pubups[3].current_level * 10 + 5) // хардкод
                    {
                        popularity = pubups[3].current_level * 10 + 5;
                    }
                }
                else
                {
                    if (popularity < pubups[3].current_level * 10 + 15) // хардкод
                    {
                        popularity = pubups[3].current_level * 10 + 15;
                    }
                }
            }
        }
        
        // Only the companies[0] pub is filled with clients here; a rival is filled at its next
        // EndHour while open.
        _open = true;
        _justopen = true;
        _justclose = false;
        if (chief.companySprite == Game.Instance.companies[0].companySprite)
        {
            SetClients();
        }
        // The sound plays only when the opening sound is not already playing, so several pubs
        // opening together give one sound.
        if (chief.companySprite == Game.Instance.companies[0].companySprite && Game.Instance.openpub_audioSource.isPlaying == false)
        {
            Game.Instance.openpub_audioSource.PlayOneShot(Game.Instance.open_pub_audio, Game.Instance.sound_volume);
        }
        // The bartender stays until day end: opening at hour 10 gives time_last 14. ClosePub later
        // destroys this job object and clears the slot.
        bartender = emp;
        bartender.StartJob(Game.Instance.jobs[2]);
        bartender.cur_pub = GetComponent<Pub>();
        bartender.time_last = 24 - Game.Instance.cur_time;
        // Moves the tutorial from tip 58 to 59 only when 58 has been shown and 59 has not.
        if (Game.Instance.tutorialSystem._info[58] == true && Game.Instance.tutorialSystem._info[59] == false)
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 59;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }

    public void ClosePub()
    {
        // Closing empties every client group, ends security, and ends each rival agent in the pub,
        // refunding that agent's action cost to the agent's company.
        if (chief.companySprite == Game.Instance.companies[0].companySprite && Game.Instance.closepub_audioSource.isPlaying == false)
        {
            Game.Instance.closepub_audioSource.PlayOneShot(Game.Instance.close_pub_audio, 0.5f * Game.Instance.sound_volume);
        }
        _open = false;
        _justclose = true;
        _justopen = false;
        NoClients();
        if (security != null)
        {
            StopSecure();
        }
        if (scout != null)
        {
            // If the agent belongs to companies[0], the cost goes back to Game.Instance.player and
            // message 9 names this pub's owner by its index in enemies; otherwise the agent's own
            // company gets the cost back with no message.
            if (scout.chief.companySprite != Game.Instance.companies[0].companySprite)
            {
                scout.chief.pl.ReturnAACost(Game.Instance.aactions[1]);
            }
            else
            {
                Game.Instance.MakeMessage(9, string.Empty, -1, -1, Array.IndexOf(Game.Instance.enemies, chief.pl), -1, 1, -1, -1, -1);
                Game.Instance.player.ReturnAACost(Game.Instance.aactions[1]);
            }

            // Each Stop call destroys the agent's action and job objects and clears its slot, so
            // the agent is counted only once.
            StopRazvedka();
        }
        if (thief != null)
        {
            if (thief.chief.companySprite != Game.Instance.companies[0].companySprite)
            {
                thief.chief.pl.ReturnAACost(Game.Instance.aactions[2]);
            }
            else
            {
                Game.Instance.MakeMessage(9, string.Empty, -1, -1, Array.IndexOf(Game.Instance.enemies, chief.pl), -1, 1, -1, -1, -1);
                Game.Instance.player.ReturnAACost(Game.Instance.aactions[2]);
            }
            StopStealing();
        }
        if (bprovoker != null)
        {
            if (bprovoker.chief.companySprite != Game.Instance.companies[0].companySprite)
            {
                bprovoker.chief.pl.ReturnAACost(Game.Instance.aactions[3]);
            }
            else
            {
                Game.Instance.MakeMessage(9, string.Empty, -1, -1, Array.IndexOf(Game.Instance.enemies, chief.pl), -1, 1, -1, -1, -1);
                Game.Instance.player.ReturnAACost(Game.Instance.aactions[3]);
            }
            StopProvoke();
        }
        if (pprovoker != null)
        {
            if (pprovoker.chief.companySprite != Game.Instance.companies[0].companySprite)
            {
                pprovoker.chief.pl.ReturnAACost(Game.Instance.aactions[4]);
            }
            else
            {
                Game.Instance.MakeMessage(9, string.Empty, -1, -1, Array.IndexOf(Game.Instance.enemies, chief.pl), -1, 1, -1, -1, -1);
                Game.Instance.player.ReturnAACost(Game.Instance.aactions[4]);
            }
            // pprovoker is ended by StopProverka, the counterpart of StartProverka.
            StopProverka();
        }
        if (antipr != null)
        {
            if (antipr.chief.companySprite != Game.Instance.companies[0].companySprite)
            {
                antipr.chief.pl.ReturnAACost(Game.Instance.aactions[5]);
            }
            else
            {
                Game.Instance.MakeMessage(9, string.Empty, -1, -1, Array.IndexOf(Game.Instance.enemies, chief.pl), -1, 1, -1, -1, -1);
                Game.Instance.player.ReturnAACost(Game.Instance.aactions[5]);
            }
            StopAntiPR();
        }
        if (spoiler != null)
        {
            if (spoiler.chief.companySprite != Game.Instance.companies[0].companySprite)
            {
                spoiler.chief.pl.ReturnAACost(Game.Instance.aactions[6]);
            }
            else
            {
                Game.Instance.MakeMessage(9, string.Empty, -1, -1, Array.IndexOf(Game.Instance.enemies, chief.pl), -1, 1, -1, -1, -1);
                Game.Instance.player.ReturnAACost(Game.Instance.aactions[6]);
            }
            StopSpoiling();
        }
        // The bartender set by OpenPub must still be present here; its job object is destroyed and
        // the slot cleared.
        Destroy(bartender.cur_job.gameObject);
        bartender.cur_job = null;
        bartender.time_last = 0;
        bartender.cur_pub = null;
        bartender = null;
    }

    public void StartCleaning(Employee emp)
    {
        // No time limit is set for cleaning, so the job lasts until StopCleaning. While a cleaner
        // is present, Proverka does not fine for mess.
        cleaner = emp;
        cleaner.StartJob(Game.Instance.jobs[4]);
        cleaner.cur_pub = GetComponent<Pub>();
        if (Game.Instance.tutorialSystem._info[72] == true && Game.Instance.tutorialSystem._info[73] == false)
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 73;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }

    public void StopCleaning()
    {
        Destroy(cleaner.cur_job.gameObject);
        cleaner.cur_job = null;
        cleaner.time_last = 0;
        cleaner.cur_pub = null;
        cleaner = null;
        // Moves the tutorial from tip 73 to 74 under the same shown-but-not-next rule.
        if (Game.Instance.tutorialSystem._info[73] == true && Game.Instance.tutorialSystem._info[74] == false)
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 74;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }

    public void StartSecure(Employee emp, bool _autowork)
    {
        // Security works until day end, like the bartender. For automatic work without _overauto,
        // time_last plus work_time is capped at 8: hour 10 gives 14, and with work_time 3 that
        // becomes 5. While security is present, brawls are rarer and do less mess.
        security = emp;
        security.StartJob(Game.Instance.jobs[6]);
        security.cur_pub = GetComponent<Pub>();
        security.time_last = 24 - Game.Instance.cur_time;
        if (_autowork == true && security._overauto == false)
        {
            if (security.time_last + security.work_time > 8)
            {
                security.time_last = 8 - security.work_time;
            }
        }
    }
    public void StopSecure()
    {
        // ClosePub also calls this, so security ends whenever the pub closes.
        Destroy(security.cur_job.gameObject);
        security.cur_job = null;
        security.time_last = 0;
        security.cur_pub = null;
        security = null;
    }

    public void StartPR(Employee emp, bool _autowork)
    {
        // Before tutorial tip 58, PR runs a flat 8 hours. After it, a start from hour 8 to 15 ends
        // at hour 16 (a start at 12 gives 4), any other start gives 8, and automatic work is then
        // capped as in StartSecure.
        pr = emp;
        pr.StartJob(Game.Instance.jobs[5]);
        pr.cur_pub = GetComponent<Pub>();
        if (Game.Instance.tutorialSystem._info[58] == false)
        {
            pr.time_last = 8;
        }
        else
        {
            if (Game.Instance.cur_time < 16 && Game.Instance.cur_time >= 8)
            {
                pr.time_last = 16 - Game.Instance.cur_time;
            }
            else
            {
                pr.time_last = 8;
            }
            if (_autowork == true && pr._overauto == false)
            {
                if (pr.time_last + pr.work_time > 8)
                {
                    pr.time_last = 8 - pr.work_time;
                }
            }
        }

        if (Game.Instance.tutorialSystem._info[54] == true && Game.Instance.tutorialSystem._info[55] == false)
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 55;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }

    public void StopPR()
    {
        Destroy(pr.cur_job.gameObject);
        pr.cur_job = null;
        pr.time_last = 0;
        pr.cur_pub = null;
        pr = null;
        // Moves the tutorial from tip 57 to 58.
        if (Game.Instance.tutorialSystem._info[57] == true && Game.Instance.tutorialSystem._info[58] == false)
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 58;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }

    public void StartAntiTax(Employee emp)
    {
        // While this worker is present, a Proverka fines 1000 and ends this job.
        antitax = emp;
        antitax.StartJob(Game.Instance.jobs[10]);
        antitax.cur_pub = GetComponent<Pub>();
        if (Game.Instance.tutorialSystem._info[80] == true && Game.Instance.tutorialSystem._info[81] == false)
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 81;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }

    public void StopAntiTax()
    {
        // Proverka also calls this when it catches the antitax worker.
        Destroy(antitax.cur_job.gameObject);
        antitax.cur_job = null;
        antitax.time_last = 0;
        antitax.cur_pub = null;
        antitax = null;
    }

    public void StartBribe(Employee emp)
    {
        // No cost is taken here; CancelBribe refunds district.bribe_cost and ends the job.
        briber = emp;
        briber.cur_pub = GetComponent<Pub>();
        briber.StartJob(Game.Instance.jobs[7]);

    }

    public void StopBribe()
    {
        // CancelBribe calls this after the refund.
        Destroy(briber.cur_job.gameObject);
        briber.cur_job = null;
        briber.time_last = 0;
        briber.cur_pub = null;
        briber = null;
    }

    public void CancelBribe()
    {

        // Refunds district.bribe_cost to Game.Instance.player and takes it back off that player's
        // other-cost totals for day, week, month and all time, then ends the job; the floating
        // text shows only for the companies[0] pub.
        if (chief.companySprite == Game.Instance.companies[0].companySprite)
        {
            Game.Instance.ICText(district.bribe_cost);
        }
        Game.Instance.player.money += (float)district.bribe_cost;
        Game.Instance.player.cur_day_cost_other -= (float)district.bribe_cost;
        Game.Instance.player.cur_week_cost_other -= (float)district.bribe_cost;
        Game.Instance.player.cur_month_cost_other -= (float)district.bribe_cost;
        Game.Instance.player.all_time_cost_other -= (float)district.bribe_cost;
        StopBribe();
    }

    public void StartRazvedka(Employee emp)
    {
        // The agent gets jobs[9] and the action object for aactions[1], and its own company
        // registers the action against this pub.
        scout = emp;
        scout.StartJob(Game.Instance.jobs[9]);
        scout.cur_pub = GetComponent<Pub>();
        scout.StartAAction(Game.Instance.aactions[1]);
        scout.chief.pl.MakeAgentAction(Game.Instance.aactions[1], GetComponent<Pub>(),scout);
    }

    public void StopRazvedka()
    {
        // Both the action and the job object must exist; _razvedka is not changed here.
        Destroy(scout.cur_aa.gameObject);
        Destroy(scout.cur_job.gameObject);
        scout.cur_job = null;
        scout.cur_aa = null;
        scout.time_last = 0;
        scout.cur_pub = null;
        scout = null;

    }

    public void StartStealing(Employee emp)
    {
        // Same setup as StartRazvedka with aactions[2].
        thief = emp;
        thief.StartJob(Game.Instance.jobs[9]);
        thief.StartAAction(Game.Instance.aactions[2]);
        thief.cur_pub = GetComponent<Pub>();
        thief.chief.pl.MakeAgentAction(Game.Instance.aactions[2], GetComponent<Pub>(), thief);
    }

    public void StopStealing()
    {
        Destroy(thief.cur_aa.gameObject);
        Destroy(thief.cur_job.gameObject);
        thief.cur_job = null;
        thief.cur_aa = null;
        thief.time_last = 0;
        thief.cur_pub = null;
        thief = null;
    }

    public void StartProvoke(Employee emp)
    {
        // Same setup with aactions[3]; StopProvoke undoes it.
        bprovoker = emp;
        bprovoker.StartJob(Game.Instance.jobs[9]);
        bprovoker.StartAAction(Game.Instance.aactions[3]);
        bprovoker.cur_pub = GetComponent<Pub>();
        bprovoker.chief.pl.MakeAgentAction(Game.Instance.aactions[3], GetComponent<Pub>(), bprovoker);
    }

    public void StopProvoke()
    {
        Destroy(bprovoker.cur_aa.gameObject);
        Destroy(bprovoker.cur_job.gameObject);
        bprovoker.cur_job = null;
        bprovoker.cur_aa = null;
        bprovoker.time_last = 0;
        bprovoker.cur_pub = null;
        bprovoker = null;
    }

    public void StartProverka(Employee emp)
    {
        // pprovoker uses aactions[4]; its counterpart is StopProverka.
        pprovoker = emp;
        pprovoker.StartJob(Game.Instance.jobs[9]);
        pprovoker.StartAAction(Game.Instance.aactions[4]);
        pprovoker.cur_pub = GetComponent<Pub>();
        pprovoker.chief.pl.MakeAgentAction(Game.Instance.aactions[4], GetComponent<Pub>(), pprovoker);
    }

    public void StopProverka()
    {
        Destroy(pprovoker.cur_aa.gameObject);
        Destroy(pprovoker.cur_job.gameObject);
        pprovoker.cur_job = null;
        pprovoker.cur_aa = null;
        pprovoker.time_last = 0;
        pprovoker.cur_pub = null;
        pprovoker = null;
    }

    public void StartAntiPR(Employee emp)
    {
        // Same setup with aactions[5].
        antipr = emp;
        antipr.StartJob(Game.Instance.jobs[9]);
        antipr.StartAAction(Game.Instance.aactions[5]);
        antipr.cur_pub = GetComponent<Pub>();
        antipr.chief.pl.MakeAgentAction(Game.Instance.aactions[5], GetComponent<Pub>(), antipr);
    }

    public void StopAntiPR()
    {
        Destroy(antipr.cur_aa.gameObject);
        Destroy(antipr.cur_job.gameObject);
        antipr.cur_job = null;
        antipr.cur_aa = null;
        antipr.time_last = 0;
        antipr.cur_pub = null;
        antipr = null;
    }

    public void StartSpoiling(Employee emp)
    {
        // Same setup with aactions[6].
        spoiler = emp;
        spoiler.StartJob(Game.Instance.jobs[9]);
        spoiler.StartAAction(Game.Instance.aactions[6]);
        spoiler.cur_pub = GetComponent<Pub>();
        spoiler.chief.pl.MakeAgentAction(Game.Instance.aactions[6], GetComponent<Pub>(), spoiler);
    }

    public void StopSpoiling()
    {
        Destroy(spoiler.cur_aa.gameObject);
        Destroy(spoiler.cur_job.gameObject);
        spoiler.cur_job = null;
        spoiler.cur_aa = null;
        spoiler.time_last = 0;
        spoiler.cur_pub = null;
        spoiler = null;
    }

    public void UpgradePub(string st)
    {
        // Matches the clicked button's name, and any other string changes nothing; no cost is
        // handled here. Button 2 also adds 50 capacity. Button 4 adds 10 popularity, capped at
        // 100, and its level raises the popularity floor by 10.
        if (st == "UpgradePubButton1")
        {
            pubups[0].current_level++;
        }
        else if (st == "UpgradePubButton2")
        {
            pubups[1].current_level++;
            capacity += 50;
        }
        else if (st == "UpgradePubButton3")
        {
            pubups[2].current_level++;
        }
        else if (st == "UpgradePubButton4")
        {
            pubups[3].current_level++;
            popularity += 10;
            if (popularity > 100)
            {
                popularity = 100;
            }
        }
    }

    //очистка групп
    public void NoClients()
    {
        // Creates any missing group under the ClientGroups scene object as a copy of the district
        // template with the same index, which needs at least 12 templates. The lists are cleared
        // before copying so that no prefab entries remain. A group that already exists only gets
        // num 0.
        for (int i = 0; i < 12; i++)
        {
            if (clients[i] == null)
            {
                clients[i] = Instantiate(Game.Instance.clientgroupPrefab, GameObject.Find("ClientGroups").transform).GetComponent<ClientGroup>();
                clients[i].group_name = district.clientgroups[i].group_name;
                clients[i].groupSprite = district.clientgroups[i].groupSprite;
                clients[i].group_category.Clear();
                clients[i].prefs_category.Clear();
                clients[i].prefs_alco.Clear();
                clients[i].prefs_sweet.Clear();
                clients[i].prefs_crea.Clear();
                clients[i].prefs_color.Clear();
                clients[i].prefs_beer.Clear();
                foreach (BeerCategory c in district.clientgroups[i].prefs_category)
                {
                    clients[i].prefs_category.Add(c);
                }
                foreach (BeerCategory c in district.clientgroups[i].group_category)
                {
                    clients[i].group_category.Add(c);
                }
                // Each range is copied as two values into the group's existing two-element array.
                clients[i].group_alcohol_1[0] = district.clientgroups[i].group_alcohol_1[0];
                clients[i].group_alcohol_1[1] = district.clientgroups[i].group_alcohol_1[1];
                clients[i].group_alcohol_2[0] = district.clientgroups[i].group_alcohol_2[0];
                clients[i].group_alcohol_2[1] = district.clientgroups[i].group_alcohol_2[1];

                clients[i].group_sweetness_1[0] = district.clientgroups[i].group_sweetness_1[0];
                clients[i].group_sweetness_1[1] = district.clientgroups[i].group_sweetness_1[1];
                clients[i].group_sweetness_2[0] = district.clientgroups[i].group_sweetness_2[0];
                clients[i].group_sweetness_2[1] = district.clientgroups[i].group_sweetness_2[1];

                clients[i].group_creativity_1[0] = district.clientgroups[i].group_creativity_1[0];
                clients[i].group_creativity_1[1] = district.clientgroups[i].group_creativity_1[1];
                clients[i].group_creativity_2[0] = district.clientgroups[i].group_creativity_2[0];
                clients[i].group_creativity_2[1] = district.clientgroups[i].group_creativity_2[1];
                foreach (int c in district.clientgroups[i].prefs_alco)
                {
                    clients[i].prefs_alco.Add(c);
                }
                foreach (int c in district.clientgroups[i].prefs_sweet)
                {
                    clients[i].prefs_sweet.Add(c);
                }
                foreach (int c in district.clientgroups[i].prefs_crea)
                {
                    clients[i].prefs_crea.Add(c);
                }
                foreach (BeerColor c in district.clientgroups[i].prefs_color)
                {
                    clients[i].prefs_color.Add(c);
                }
                foreach (BeerSort c in district.clientgroups[i].prefs_beer)
                {
                    clients[i].prefs_beer.Add(c);
                }
                clients[i].num = 0;
            }
            else
            {
                clients[i].num = 0;
            }
        }
        // A rival's count stays hidden as ?? unless _razvedka is set.
        if (chief.companySprite != Game.Instance.companies[0].companySprite && _razvedka == false)
        {
            waypoint.clientsText.text = "??";
        }
        else
        {
            waypoint.clientsText.text = SumClients().ToString();
        }
    }

    //набор групп при открытии
    public void SetClients()
    {
        for (int i = 0; i < 12; i++)
        {
            // Each group gets its template size times ActualPopularity percent times a random 0.5
            // to 1, truncated: template 40, ActualPopularity 36 and factor 0.75 give 10.8, so 10.
            clients[i].num = (int)(district.clientgroups[i].num * ActualPopularity() * 0.01f * UnityEngine.Random.Range(0.5f, 1f));
        }
        // Random groups then lose one client at a time until the total fits capacity. Empty groups
        // are skipped, so for a capacity of 0 or more the loop ends.
        if (SumClients() > capacity)
        {
            while (SumClients() > capacity)
            {
                int _g = UnityEngine.Random.Range(0, 12);
                if (clients[_g].num > 0)
                {
                    clients[_g].num--;
                }
            }
        }
        if (chief.companySprite != Game.Instance.companies[0].companySprite && _razvedka == false)
        {
            waypoint.clientsText.text = "??";
        }
        else
        {
            waypoint.clientsText.text = SumClients().ToString();
        }
        // The filled total is added to every period count on each call, so with hourly refills a
        // client count sums hourly occupancy.
        cur_hour_clients += SumClients();
        cur_day_clients += SumClients();
        cur_week_clients += SumClients();
        cur_month_clients += SumClients();
        all_time_clients += SumClients();
    }

    public void AddBeer(Beer b)
    {
        // A batch equal in sort, current_srok, creativity, alcohol, sweetness and quality takes
        // the pints, and the incoming object is destroyed. Price is not compared, so the merged
        // batch keeps the existing batch's price.
        foreach (Beer _b in beer_sale)
        {
            if (_b.sort == b.sort && _b.current_srok == b.current_srok && _b.beer_creativity == b.beer_creativity && _b.beer_alcohol == b.beer_alcohol && _b.beer_sweetness == b.beer_sweetness && _b.quality == b.quality)
            {
                _b.pints += b.pints;
                Destroy(b.gameObject);
                return;
            }
        }
        beer_sale.Add(b);
    }

    public void RemoveBeer(int num_pints, Beer b)
    {
        // Taking the whole batch removes and destroys it; a smaller number only lowers pints.
        if (num_pints == b.pints)
        {
            beer_sale.Remove(b);
            Destroy(b.gameObject);
        } else
        {
            b.pints -= num_pints;
        }
        // The out-of-stock message is skipped on the game's very first day (day 1 of week 1 of
        // month 1) and while new_counter is non-zero; once shown, _no_beer_message stops it
        // repeating.
        if (PubStock() == 0)
        {
            if (Game.Instance.cur_day > 1 || Game.Instance.cur_day == 1 && Game.Instance.cur_week > 1 || Game.Instance.cur_day == 1 && Game.Instance.cur_week == 1 && Game.Instance.cur_month > 1)
            {     
                    if (new_counter == 0 && _no_beer_message == false)
                    {
                        if (chief.companySprite == Game.Instance.companies[0].companySprite)
                        {
                            Game.Instance.MakeMessage(2, string.Empty, Array.IndexOf(Game.Instance.districts, district), -1, -1, -1, 1, -1, -1, -1);
                        }
                        _no_beer_message = true;
                    }
            }
        }
    }

    //эффекты апгрейдов и т.д.
    public void EffectsInProgress()
    {
        // The running cost per call is 5, plus 3 per level of upgrades 0 and 1, plus 1 per level
        // of upgrades 2 and 3: levels 1, 2, 0 and 3 give 5 + 9 + 3 = 17. It is added to the pub's
        // period costs and to the owner's pub costs, and taken from the owner's money.
        cur_hour_cost += (float)5 + 3 * (pubups[0].current_level + pubups[1].current_level) + 1 * (pubups[2].current_level + pubups[3].current_level);
        cur_day_cost += (float)5 + 3 * (pubups[0].current_level + pubups[1].current_level) + 1 * (pubups[2].current_level + pubups[3].current_level);
        cur_week_cost += (float)5 + 3 * (pubups[0].current_level + pubups[1].current_level) + 1 * (pubups[2].current_level + pubups[3].current_level);
        cur_month_cost += (float)5 + 3 * (pubups[0].current_level + pubups[1].current_level) + 1 * (pubups[2].current_level + pubups[3].current_level);
        all_time_cost += (float)5 + 3 * (pubups[0].current_level + pubups[1].current_level) + 1 * (pubups[2].current_level + pubups[3].current_level);
        chief.pl.money -= ((float)5 + 3 * (pubups[0].current_level + pubups[1].current_level) + 1 * (pubups[2].current_level + pubups[3].current_level));
        chief.pl.cur_day_cost_pubs += (float)5 + 3 * (pubups[0].current_level + pubups[1].current_level) + 1 * (pubups[2].current_level + pubups[3].current_level);
        chief.pl.cur_week_cost_pubs += (float)5 + 3 * (pubups[0].current_level + pubups[1].current_level) + 1 * (pubups[2].current_level + pubups[3].current_level);
        chief.pl.cur_month_cost_pubs += (float)5 + 3 * (pubups[0].current_level + pubups[1].current_level) + 1 * (pubups[2].current_level + pubups[3].current_level);
        chief.pl.all_time_cost_pubs += (float)5 + 3 * (pubups[0].current_level + pubups[1].current_level) + 1 * (pubups[2].current_level + pubups[3].current_level);
        _justopen = false;
        // Ticks free_time, like_time, dislike_time and small_event_counter down by one each, never
        // below 0, and clears the _active_ flags so that EndHour may start new events.
        if (free_time > 0)
        {
            free_time--;
        }
        if (like_time > 0)
        {
            like_time--;
        }
        if (dislike_time > 0)
        {
            dislike_time--;
        }
        _active_brawl = false;
        _active_proverka = false;
        _active_visit = false;
        if (small_event_counter > 0)
        {
            small_event_counter--;
        }
    }

    //начало драки
    public void Brawl()
    {
        // Marks the brawl for the day and pauses the game timer. The base damage i is 40 to 60,
        // because the int Range excludes 61.
        _brawl = true;
        _active_brawl = true;
        Game.Instance.timer._pause = true;
        int i = UnityEngine.Random.Range(40, 61);
        // Without security, the full i goes to mess and a 250 cost is charged. With security, the
        // damage is i / 2 in integer division minus 0.2 per point of xp[3], with no cost: i 51 and
        // xp[3] 20 give 25 - 4 = 21.
        if (security == null)
        {
            mess += i;
            mess_change += i;
            chief.pl.money -= 250;
            cur_hour_cost += 250;
            cur_day_cost += 250;
            cur_week_cost += 250;
            cur_month_cost += 250;
            all_time_cost += 250;
            chief.pl.cur_day_cost_pubs += 250;
            chief.pl.cur_week_cost_pubs += 250;
            chief.pl.cur_month_cost_pubs += 250;
            chief.pl.all_time_cost_pubs += 250;
        }
        else
        {
            mess += (float)Math.Round(i / 2 - 0.2f * security.xp[3], 2);
            // mess_change gets the same amount rounded to a whole number.
            mess_change += (int)Math.Round(i / 2 - 0.2f * security.xp[3]);
        }
        // Both values are capped at 100 only.
        if (mess > 100)
        {
            mess = 100;
        }
        if (mess_change > 100)
        {
            mess_change = 100;
        }
        if (chief.companySprite == Game.Instance.companies[0].companySprite)
        {
            // Only the companies[0] pub gets a message and an event window.
            Game.Instance.MakeMessage(7, string.Empty, Array.IndexOf(Game.Instance.districts, district), -1, -1, -1, 1, -1, -1, 2);
            // The window gets its own world-space canvas on whichever of the map, main menu or
            // brewing cameras is active, checked in that order; if none is active, worldCamera
            // stays unset.
            Canvas coinscanvas = Instantiate(Game.Instance.wCanvas);
            coinscanvas.renderMode = RenderMode.WorldSpace;
            if (Game.Instance.mapCamera.gameObject.activeInHierarchy == true)
            {
                coinscanvas.worldCamera = Game.Instance.mapCamera;
            }
            else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy == true)
            {
                coinscanvas.worldCamera = Game.Instance.mainmenuCamera;
            }
            else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy == true)
            {
                coinscanvas.worldCamera = Game.Instance.brewingCamera;
            }
            // The canvas joins active_canvas and block_canvas and sorts 10 above the previous last
            // active canvas, or at 210 when it is the only one.
            coinscanvas.planeDistance = 1;
            Game.Instance.active_canvas.Add(coinscanvas);
            Game.Instance.block_canvas.Add(coinscanvas);
            if (Game.Instance.active_canvas.Count > 1)
            {
                coinscanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
            }
            else
            {
                coinscanvas.sortingOrder = 210;
            }
            // Scales with screen size at the map canvas's reference resolution, matching height.
            coinscanvas.GetComponent<CanvasScaler>().uiScaleMode = UnityEngine.UI.CanvasScaler.ScaleMode.ScaleWithScreenSize;
            coinscanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
            coinscanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
            coinscanvas.gameObject.SetActive(true);
            var _infopanel = Instantiate(Game.Instance.eventWindowPrefab, coinscanvas.transform);

            EventWindow _inft = _infopanel.GetComponent<EventWindow>();
            _inft.ShowBrawlWindow(GetComponent<Pub>());
        }
    }

    //начало проверки
    public void Proverka()
    {
        // Fines add up from 0. An antitax worker adds 1000, ends that job, zeroes antitax_koef and
        // sets _proverka_catch. Mess above 35 with no cleaner adds 500, closes an open pub and
        // sets _penalty_close. Both together give 1500.
        _proverka = true;
        _active_proverka = true;
        Game.Instance.timer._pause = true;
        penalty = 0;
        if (antitax != null)
        {
            penalty += 1000;
            antitax_koef = 0;
            _proverka_catch = true;
            StopAntiTax();
        }
        if (mess > 35 && cleaner == null)
        {
            penalty += 500;
            if (_open == true)
            {
                ClosePub();
            }
            _penalty_close = true;
        }

        // The fine is charged to the owner's money and other-cost totals even when it is 0.
        chief.pl.money -= penalty;
        chief.pl.cur_day_cost_other += penalty;
        chief.pl.cur_week_cost_other += penalty;
        chief.pl.cur_month_cost_other += penalty;
        chief.pl.all_time_cost_other += penalty;

        if (chief.companySprite == Game.Instance.companies[0].companySprite)
        {
            // The window shows the fine, on a canvas built as in Brawl.
            Game.Instance.MakeMessage(7, string.Empty, Array.IndexOf(Game.Instance.districts, district), -1, -1, -1, 1, -1, -1, 3);
            Canvas coinscanvas = Instantiate(Game.Instance.wCanvas);
            coinscanvas.renderMode = RenderMode.WorldSpace;
            if (Game.Instance.mapCamera.gameObject.activeInHierarchy == true)
            {
                coinscanvas.worldCamera = Game.Instance.mapCamera;
            }
            else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy == true)
            {
                coinscanvas.worldCamera = Game.Instance.mainmenuCamera;
            }
            else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy == true)
            {
                coinscanvas.worldCamera = Game.Instance.brewingCamera;
            }
            coinscanvas.planeDistance = 1;
            Game.Instance.active_canvas.Add(coinscanvas);
            Game.Instance.block_canvas.Add(coinscanvas);
            if (Game.Instance.active_canvas.Count > 1)
            {
                coinscanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
            }
            else
            {
                coinscanvas.sortingOrder = 210;
            }
            coinscanvas.GetComponent<CanvasScaler>().uiScaleMode = UnityEngine.UI.CanvasScaler.ScaleMode.ScaleWithScreenSize;
            coinscanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
            coinscanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
            coinscanvas.gameObject.SetActive(true);
            var _infopanel = Instantiate(Game.Instance.eventWindowPrefab, coinscanvas.transform);

            EventWindow _inft = _infopanel.GetComponent<EventWindow>();
            _inft.ShowProverkaWindow(GetComponent<Pub>(), penalty);
        }
    }

    // посещение 
    public void Visit()
    {
        _active_visit = true;
        Game.Instance.timer._pause = true;

        // Judges the stock by average quality using integer division: qualities 85 and 76 give 161
        // / 2 = 80, which reaches 80 and starts like_time. An empty stock or a lower average
        // starts dislike_time. Either lasts 7 * 24 = 168 EffectsInProgress calls.
        if (beer_sale.Count == 0)
        {
            dislike_time = 7 * 24;
        }
        else
        {
            int _sum = 0;
            foreach (Beer b in beer_sale)
            {
                _sum += b.quality;
            }
            if (_sum / beer_sale.Count >= 80)
            {
                like_time = 7 * 24;
            }
            else
            {
                dislike_time = 7 * 24;
            }
        }

        if (chief.companySprite == Game.Instance.companies[0].companySprite)
        {
            // Message and window as in Brawl, shown only for the companies[0] pub.
            Game.Instance.MakeMessage(7, string.Empty, Array.IndexOf(Game.Instance.districts, district), -1, -1, -1, 1, -1, -1, 1);
            Canvas coinscanvas = Instantiate(Game.Instance.wCanvas);
            coinscanvas.renderMode = RenderMode.WorldSpace;
            if (Game.Instance.mapCamera.gameObject.activeInHierarchy == true)
            {
                coinscanvas.worldCamera = Game.Instance.mapCamera;
            }
            else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy == true)
            {
                coinscanvas.worldCamera = Game.Instance.mainmenuCamera;
            }
            else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy == true)
            {
                coinscanvas.worldCamera = Game.Instance.brewingCamera;
            }
            coinscanvas.planeDistance = 1;
            Game.Instance.active_canvas.Add(coinscanvas);
            Game.Instance.block_canvas.Add(coinscanvas);
            if (Game.Instance.active_canvas.Count > 1)
            {
                coinscanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
            }
            else
            {
                coinscanvas.sortingOrder = 210;
            }
            coinscanvas.GetComponent<CanvasScaler>().uiScaleMode = UnityEngine.UI.CanvasScaler.ScaleMode.ScaleWithScreenSize;
            coinscanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
            coinscanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
            coinscanvas.gameObject.SetActive(true);
            var _infopanel = Instantiate(Game.Instance.eventWindowPrefab, coinscanvas.transform);

            EventWindow _inft = _infopanel.GetComponent<EventWindow>();
            _inft.ShowVisitWindow(GetComponent<Pub>());
        }
    }

    //вычисления после часа работы любого заведения
    public void EndHour()
    {
        //малые события и большие события, касающиеся любых заведений, на случай если оно PP, но концентрируем всё на стартованном
        if (chief.companySprite == Game.Instance.companies[0].companySprite)
        {
            // Small events reach only the companies[0] pub, and only when enabled, off cooldown,
            // between hours 11 and 13, and with a 1 in 5 chance (Range(0,5) == 2). The type _c is
            // 5 to 9.
            if (Game.Instance._start_small_events == true && small_event_counter == 0 && Game.Instance.cur_time >= 11 && Game.Instance.cur_time <= 13 && UnityEngine.Random.Range(0, 5) == 2)
            {
                float _f;
                int _c = UnityEngine.Random.Range(5, 10);
                // Type 5 adds 190 to 250 through MoneyEvent, 6 and 7 pass -15 to -30 and -25 to
                // -50, 9 takes 15 to 25 popularity down to the usual floor, and 8 moves rent by 4
                // to 9 either way within 0 to 100.
                if (_c == 5) //госзаказ
                {
                    _f = Mathf.Round(UnityEngine.Random.Range(190f, 250f));
                    Game.Instance.MakeMessage(7, string.Empty, Array.IndexOf(Game.Instance.districts, district), -1, -1, -1, _f, -1, -1, _c);
                    chief.pl.MoneyEvent(_f);
                }
                else if (_c == 6) //сантех
                {
                    _f = Mathf.Round(UnityEngine.Random.Range(15f, 30f));
                    Game.Instance.MakeMessage(7, string.Empty, Array.IndexOf(Game.Instance.districts, district), -1, -1, -1, _f, -1, -1, _c);
                    chief.pl.MoneyEvent(-_f);
                }
                else if (_c == 7) //сантехнические работы
                {
                    _f = Mathf.Round(UnityEngine.Random.Range(25f, 50f));
                    Game.Instance.MakeMessage(7, string.Empty, Array.IndexOf(Game.Instance.districts, district), -1, -1, -1, _f, -1, -1, _c);
                    chief.pl.MoneyEvent(-_f);
                }
                else if (_c == 9) //отравление
                {
                    _f = Mathf.Round(UnityEngine.Random.Range(15f, 25f));
                    Game.Instance.MakeMessage(7, string.Empty, Array.IndexOf(Game.Instance.districts, district), -1, -1, -1, _f, -1, -1, _c);
                    popularity -= _f;
                    if (Game.Instance.tasksSystem.task_comlete[5] == false)
                    {
                        if (popularity < pubups[3].current_level * 10 + 5) // хардкод
                        {
                            popularity = pubups[3].current_level * 10 + 5;
                        }
                    }
                    else
                    {
                        if (Game.Instance.player.win_nomin < 2)
                        {
                            if (popularity < pubups[3].current_level * 10 + 5) // хардкод
                            {
                                popularity = pubups[3].current_level * 10 + 5;
                            }
                        }
                        else
                        {
                            if (popularity < pubups[3].current_level * 10 + 15) // хардкод
                            {
                                popularity = pubups[3].current_level * 10 + 15;
                            }
                        }
                    }
                }
                else //соседи
                {
                    if (UnityEngine.Random.Range(0, 2) == 1)
                    {
                        _f = Mathf.Round(UnityEngine.Random.Range(4f, 9f));
                    }
                    else
                    {
                        _f = Mathf.Round(UnityEngine.Random.Range(4f, 9f)) * (-1);
                    }
                    Game.Instance.MakeMessage(7, string.Empty, Array.IndexOf(Game.Instance.districts, district), -1, -1, -1, _f, -1, -1, _c);
                    rent += _f;
                    if (rent > 100)
                    {
                        rent = 100;
                    }
                    if (rent < 0)
                    {
                        rent = 0;
                    }
                }
                // Any small event starts a 96-call cooldown, so the evening check below cannot
                // fire in the same call.
                small_event_counter = 24 * 4;
            }
            // The evening event, hours 17 to 22, passes 80 to 110 to MoneyEvent under the same
            // cooldown and the same 1 in 5 chance.
            if (Game.Instance._start_small_events == true && small_event_counter == 0 && Game.Instance.cur_time >= 17 && Game.Instance.cur_time <= 22 && UnityEngine.Random.Range(0, 5) == 2)
            {
                float _f;
                _f = Mathf.Round(UnityEngine.Random.Range(80f, 110f));
                Game.Instance.MakeMessage(7, string.Empty, Array.IndexOf(Game.Instance.districts, district), -1, -1, -1, _f, -1, -1, 4); //иностранец
                chief.pl.MoneyEvent(_f);

                small_event_counter = 24 * 4;
            }
            if (Game.Instance._start_big_events == true)
            {
                // One roll _f from 1 to 100 picks at most one big event: 92 and above a Proverka
                // (about 8%), 44 to 46 a Visit (about 2%), and anything else may give a Brawl.
                float _f = UnityEngine.Random.Range(1f, 100f);
                if (_f >= 92)
                {
                    // A Proverka needs hours 10 to 23, no free_time, no Proverka yet today, and no
                    // brawl or visit this hour.
                    if (Game.Instance.cur_time >= 10 && Game.Instance.cur_time <= 23 && free_time == 0 && _proverka == false && _active_brawl == false && _active_visit == false)
                    {
                        Proverka();
                    }
                }
                else if (_f >= 44 && _f <= 46)
                {
                    // A Visit needs the pub open, no running like_time or dislike_time, and no
                    // brawl or Proverka this hour.
                    if (_open == true && like_time == 0 && dislike_time == 0 && _active_brawl == false && _active_proverka == false)
                    {
                        Visit();
                    }
                }
                else
                {
                    if (_active_proverka == false && _active_visit == false && _open == true && _brawl == false)
                    {
                        // A Brawl needs the pub open and no brawl yet today. Without security it
                        // needs _f up to 4 (about 3%); with security, up to 2 - 0.01 * xp[3], so
                        // xp[3] 50 gives 1.5, about 0.5%.
                        if (security == null)
                        {
                            if (_f <= 4)
                            {
                                Brawl();
                            }
                        }
                        else
                        {
                            if (_f <= 2 - 0.01f * security.xp[3])
                            {
                                Brawl();
                            }
                        }
                    }
                }
            }
        }
        //запись статистики для хода
        if (chief.companySprite == Game.Instance.companies[0].companySprite)
        {
            // The companies[0] pub's marker shows money; a rival's marker shows clients only when
            // district.playerPub is set.
            waypoint.MoneyOnMap();
        }
        else
        {
            if (district.playerPub != null)
            {
                waypoint.ClientsOnMap();
            }
        }
        // Hourly totals move to old_hour and restart, which has to happen before SetClients below
        // adds the new hour's clients.
        old_hour_beer = cur_hour_beer;
        old_hour_clients = cur_hour_clients;
        old_hour_qual = cur_hour_qual;
        old_hour_income = cur_hour_income;
        old_hour_cost = cur_hour_cost;
        cur_hour_beer = 0;
        cur_hour_clients = 0;
        cur_hour_qual = 0;
        cur_hour_income = 0;
        cur_hour_cost = 0;
        //проверка утечки пива и привлекательности групп
        if (_open == true && Game.Instance.cur_time != 0 && Game.Instance.cur_time != 24)
        {
            // An open pub is refilled for the next hour, except at hour 0 or 24.
            SetClients();
        }
        // Empty batches are removed through a copy, since removing from beer_sale while indexing
        // it would shift the remaining items.
        Beer[] _b;
        _b = new Beer[beer_sale.Count];
        for (int i = 0; i < _b.Length; i++)
        {
            _b[i] = beer_sale[i];
        }
        for (int i = 0; i < _b.Length; i++)
        {
            if (_b[i].pints == 0)
            {
                beer_sale.Remove(_b[i]);
                Destroy(_b[i].gameObject);
            }

        }
    }

    //вычисления после дня работы любого заведения
    public void EndDay()
    {
        // Closing first also empties the client groups, ends security and agents, and refunds the
        // agents' costs.
        if (_open == true)
        {
            ClosePub();
        }
        // Day flags are reset so that EndHour may start a brawl or a Proverka again on the next
        // day.
        _penalty_close = false;
        _justclose = false;
        _proverka = false;
        _brawl = false;
        _proverka_catch = false;
        // Rent updates for the companies[0] pub after its first counted day, and for a rival only
        // when district.playerPub exists and its new_counter is 0.
        if (chief.companySprite == Game.Instance.companies[0].companySprite && days > 0 || chief.companySprite != Game.Instance.companies[0].companySprite && district.playerPub != null && district.playerPub.new_counter == 0) //если не первый день, то коррекция, аренда
        {
            // With P = PotentialDayClients, the new rent is rent + 10 * (good + verygood) / P - 10
            // * bad / P - 20 * (verybad + P - cur_day_clients) / P, each term rounded to 2 places.
            // Rent 50, P 100, good plus verygood 60, bad 10, verybad 5 and 90 clients give 50 + 6
            // - 1 - 3 = 52. P is drawn again for each term, since it uses a random factor.
            float _f = rent + (float)Math.Round(10f *(good_num + verygood_num) / PotentialDayClients(), 2) - (float)Math.Round(10f *bad_num / PotentialDayClients(), 2) - (float)Math.Round(20f * (verybad_num + (PotentialDayClients() - cur_day_clients)) / PotentialDayClients(), 2);
            if (_f > 100)
            {
                _f = 100;
            }
            // The move is limited to plus or minus 20, and rent is then held between 0 and 100.
            rent_change = _f - rent;
            if (rent_change > 20)
            {
                rent_change = 20;
                _f = rent + 20;
            }
            else if (rent_change < -20)
            {
                rent_change = -20;
                _f = rent - 20;
            }
            rent = _f;
            if (rent < 0)
            {
                rent = 0;
            }
            if (rent > 100)
            {
                rent = 100;
            }
        }

        //коррекция начала работы + аренда на каждый день, даже если не первый
        float _popsh = popularity;
        // Popularity changes only when new_counter is 0; otherwise popul_change is 0. The method
        // reads this day's cur_day values, so EndDayStatistics must run after it.
        if (new_counter == 0)
        {
            if (cur_day_beer > 0)
            {
                // With sales, avg = cur_day_qual / cur_day_beer, and popularity moves by 15 * (avg
                // - popularity) / popularity, doubled while like_time runs. It then loses 100 *
                // no_portion / cur_day_clients and 50 times the unserved share. Popularity 50, avg
                // 70, no_portion 5, 100 clients and none unserved give 50 + 6 - 5 = 51.
                if (cur_day_qual / cur_day_beer >= popularity)
                {
                    if (like_time == 0)
                    {
                        _popsh = popularity + 15.000001f * (cur_day_qual / cur_day_beer - popularity) / popularity - 100f * no_portion / cur_day_clients - 50f * (PotentialDayClients() - cur_day_clients) / PotentialDayClients();
                    }
                    else
                    {
                        _popsh = popularity + 30.000002f * (cur_day_qual / cur_day_beer - popularity) / popularity - 100f * no_portion / cur_day_clients - 50f * (PotentialDayClients() - cur_day_clients) / PotentialDayClients();
                    }
                }
                else
                {
                    if (dislike_time == 0)
                    {
                        // Same formula with the gap negative; adding it keeps the sign so low
                        // quality lowers popularity, and doubled weight applies during
                        // dislike_time.
                        _popsh = popularity + 15.000001f * (cur_day_qual / cur_day_beer - popularity) / popularity - 100f * no_portion / cur_day_clients - 50f * (PotentialDayClients() - cur_day_clients) / PotentialDayClients();
                    }
                    else
                    {
                        _popsh = popularity + 30.000002f * (cur_day_qual / cur_day_beer - popularity) / popularity - 100f * no_portion / cur_day_clients - 50f * (PotentialDayClients() - cur_day_clients) / PotentialDayClients();
                    }
                }
            }
            else
            {
                // Without sales only the unserved share counts, times 50, or times 100 while
                // dislike_time runs: P 200 with 150 clients loses 12.5 or 25.
                if (dislike_time == 0)
                {
                    _popsh = popularity - 50f * (PotentialDayClients() - cur_day_clients) / PotentialDayClients();
                }
                else
                {
                    _popsh = popularity - 100f * (PotentialDayClients() - cur_day_clients) / PotentialDayClients();
                }
            }

            // Clamped to 100 and to the same floor as in OpenPub, and the move is then limited to
            // plus or minus 20.
            if (_popsh > 100)
            {
                _popsh = 100;
            }
            if (chief.companySprite != Game.Instance.companies[0].companySprite)
            {
                if (_popsh < pubups[3].current_level * 10 + 5) // хардкод
                {
                    _popsh = pubups[3].current_level * 10 + 5;
                }
            } else
            {
                if (Game.Instance.tasksSystem.task_comlete[5] == false)
                {
                    if (_popsh < pubups[3].current_level * 10 + 5) // хардкод
                    {
                        _popsh = pubups[3].current_level * 10 + 5;
                    }
                } else
                {
                    if (Game.Instance.player.win_nomin < 2)
                    {
                        if (_popsh < pubups[3].current_level * 10 + 5) // хардкод
                        {
                            _popsh = pubups[3].current_level * 10 + 5;
                        }
                    }
                    else
                    {
                        if (_popsh < pubups[3].current_level * 10 + 15) // хардкод
                        {
                            _popsh = pubups[3].current_level * 10 + 15;
                        }
                    }
                }
            }
            
            popul_change = _popsh - popularity;
            if (popul_change > 20)
            {
                popul_change = 20;
                _popsh = popularity + 20;
            }
            else if (popul_change < -20)
            {
                popul_change = -20;
                _popsh = popularity - 20;
            }
            popularity = _popsh;
        }
        else
        {
            popul_change = 0;
        }
        _succes_spy = false;
        // Only days with new_counter 0 are counted. The companies[0] pub adds to its cheap-beer
        // streak when all its stock is category 0.
        if (new_counter == 0)
        {
            days++;
        }
        if (new_counter == 0 && chief.companySprite == Game.Instance.companies[0].companySprite && CheapBeer() == true) 
        {
            achievement2_counter++;
        }
    }

    public void EndDayStatistics()
    {
        // Rolls day totals into old_day and zeroes the hour totals, the daily counters EndDay
        // used, mess_change, beer_drink and the per-group arrays.
        old_day_beer = cur_day_beer;
        old_day_clients = cur_day_clients;
        old_day_cost = cur_day_cost;
        old_day_income = cur_day_income;
        old_day_qual = cur_day_qual;
        cur_day_beer = 0;
        cur_day_clients = 0;
        cur_day_cost = 0;
        cur_day_income = 0;
        cur_day_qual = 0;
        cur_hour_beer = 0;
        cur_hour_clients = 0;
        cur_hour_cost = 0;
        cur_hour_income = 0;
        cur_hour_qual = 0;
        no_portion = 0;
        mess_change = 0;
        beer_drink = 0;
        for (int i = 0; i < 12; i++)
        {
            clients_from_rival[i] = 0;
            client_escape[i] = 0;
            client_no_drink[i] = 0;
            client_one_drink[i] = 0;
            client_two_drink[i] = 0;
        }
        verybad_num = 0;
        verygood_num = 0;
        bad_num = 0;
        good_num = 0;
    }

    public void EndWeek()
    {
        // Same roll-over for the week; the beers_ arrays are not touched.
        old_week_beer = cur_week_beer;
        old_week_clients = cur_week_clients;
        old_week_cost = cur_week_cost;
        old_week_income = cur_week_income;
        old_week_qual = cur_week_qual;
        cur_week_beer = 0;
        cur_week_clients = 0;
        cur_week_cost = 0;
        cur_week_income = 0;
        cur_week_qual = 0;
    }

    public void EndMonth()
    {
        // Same roll-over for the month.
        old_month_beer = cur_month_beer;
        old_month_clients = cur_month_clients;
        old_month_cost = cur_month_cost;
        old_month_income = cur_month_income;
        old_month_qual = cur_month_qual;
        cur_month_beer = 0;
        cur_month_clients = 0;
        cur_month_cost = 0;
        cur_month_income = 0;
        cur_month_qual = 0;
    }

    // === очень важная процедура на которой держится всё ===//
    //короче - продажа пива - наибольшая выгода для группы и продажа
    public void BeerSales()
    {
        // Serves the clients present one at a time, in random group order, until every group is
        // empty; each served client lowers its group's num by one.
        last_verybad = 0;
        // 100 clients at capacity 100 give 100% and set _need_up_capacity.
        if ((float)100*SumClients()/capacity >= 100)
        {
            _need_up_capacity = true;
        }
        for (int j = 0; j < clients.Length; j++)
        {            
            clients[j].wants_beer.Clear();
            //очищаем -- всех клиентов берём
        }
        while (SumClients() > 0) //для заказа по порядку
        {            
            // A random pick may hit an empty group and is then skipped; the loop still ends,
            // because each hit on a non-empty group removes a client.
            int _g = UnityEngine.Random.Range(0, 12);
            if (clients[_g].num > 0)
            {
                bool _a = false;
                foreach (Beer _b in beer_sale)
                {
                    // A beer becomes a candidate when the group wants it, ProfitBeer and
                    // CheckColor hold, and the district's EnemyBest check is false for this pub's
                    // company.
                    if (clients[_g].ClientWantsBeer(_b) == true && district.EnemyBest(chief,_b,clients[_g]) == false && _b.ProfitBeer(clients[_g]) == true && _b.CheckColor() == true)
                    {
                        clients[_g].wants_beer.Add(_b); // создаётся список желаемого
                    }
                }
                if (clients[_g].wants_beer.Count > 0)
                {
                    // The best candidate from BestBeer is drunk once, and a batch left with 0
                    // pints is removed and destroyed.
                    Beer _b = BestBeer(clients[_g].wants_beer, clients[_g]);
                    _a = true;
                    _b.Drink(GetComponent<Pub>(), clients[_g].groupSprite);
                    beer_drink++;
                    if (_b.pints == 0)
                    {
                        beer_sale.Remove(_b);
                        clients[_g].wants_beer.Remove(_b);
                        Destroy(_b.gameObject);
                    }
                    // Half the time the client drinks again and counts as verygood in
                    // client_two_drink; the other half stops at one drink and counts as good.
                    if (UnityEngine.Random.Range(0, 2) != 0)
                    {
                        if (_b != null)
                        {
                            // With more than one candidate, 3 times in 4 the client drinks the
                            // same beer again; otherwise it drops that beer from the list and
                            // takes the next best.
                            if (clients[_g].wants_beer.Count > 1)
                            {
                                if (UnityEngine.Random.Range(0, 4) != 0)
                                {
                                    _b.Drink(GetComponent<Pub>(), clients[_g].groupSprite);
                                    beer_drink++;
                                    verygood_num++;
                                    client_two_drink[_g]++;
                                    if (_b.pints == 0)
                                    {
                                        beer_sale.Remove(_b);
                                        clients[_g].wants_beer.Remove(_b);
                                        Destroy(_b.gameObject);
                                    }
                                }
                                else
                                {
                                    clients[_g].wants_beer.Remove(_b);
                                    _b = BestBeer(clients[_g].wants_beer, clients[_g]);
                                    _b.Drink(GetComponent<Pub>(), clients[_g].groupSprite);
                                    beer_drink++;
                                    verygood_num++;
                                    client_two_drink[_g]++;
                                    if (_b.pints == 0)
                                    {
                                        beer_sale.Remove(_b);
                                        clients[_g].wants_beer.Remove(_b);
                                        Destroy(_b.gameObject);
                                    }
                                }
                            }
                            else
                            {
                                _b.Drink(GetComponent<Pub>(), clients[_g].groupSprite);
                                beer_drink++;
                                verygood_num++;
                                client_two_drink [_g]++;
                                if (_b.pints == 0)
                                {
                                    beer_sale.Remove(_b);
                                    clients[_g].wants_beer.Remove(_b);
                                    Destroy(_b.gameObject);
                                }
                            }
                        }
                        else
                        {
                            if (clients[_g].wants_beer.Count > 0)
                            {
                                _b = BestBeer(clients[_g].wants_beer, clients[_g]);
                                _b.Drink(GetComponent<Pub>(), clients[_g].groupSprite);
                                beer_drink++;
                                verygood_num++;
                                client_two_drink[_g]++;
                                if (_b.pints == 0)
                                {
                                    beer_sale.Remove(_b);
                                    clients[_g].wants_beer.Remove(_b);
                                    Destroy(_b.gameObject);
                                }
                            }
                        }
                    } else
                    {
                        good_num++;
                        client_one_drink[_g]++;
                    }
                }
                // With no candidate, no_portion grows. If the district has a rival pub, the client
                // counts as verybad when that rival sells a beer passing the same test, and as bad
                // otherwise.
                if (_a == false)
                {
                    no_portion++;
                    if ((district.alePub != null || district.bocksPub != null || district.demidoffPub != null || district.navticaPub != null || district.pivovarPub != null || district.tavernPub != null) && district.playerPub != null)
                    {
                        Pub _p;
                        // The companies[0] pub compares with the first existing pub among alePub,
                        // bocksPub, demidoffPub, navticaPub, pivovarPub and tavernPub; a rival
                        // compares with playerPub. Only that one pub is checked.
                        if (chief.companySprite == Game.Instance.companies[0].companySprite)
                        {
                            if (district.alePub != null)
                            {
                                _p = district.alePub;
                            }
                            else if (district.bocksPub != null)
                            {
                                _p = district.bocksPub;
                            }
                            else if (district.demidoffPub != null)
                            {
                                _p = district.demidoffPub;
                            }
                            else if (district.navticaPub != null)
                            {
                                _p = district.navticaPub;
                            }
                            else if (district.pivovarPub != null)
                            {
                                _p = district.pivovarPub;
                            }
                            else
                            {
                                _p = district.tavernPub;
                            }
                        }
                        else
                        {
                            _p = district.playerPub;
                        }
                        if (_p.beer_sale.Count > 0)
                        {
                            bool _t = false;
                            foreach (Beer _b in _p.beer_sale)
                            {
                                if (clients[_g].ClientWantsBeer(_b) == true && district.EnemyBest(_p.chief, _b, clients[_g]) == false && _b.ProfitBeer(clients[_g]) == true && _b.CheckColor() == true)
                                {
                                    _t = true;
                                    verybad_num++;
                                    client_escape[_g]++;
                                    last_verybad++;
                                    // The rival pub records this client under the same group
                                    // index.
                                    _p.clients_from_rival[_g]++;
                                    break;
                                }
                            }
                            if (_t == false)
                            {
                                bad_num++;
                                client_no_drink[_g]++;
                            }
                        }
                        else
                        {
                            bad_num++;
                            client_no_drink[_g]++;
                        }
                    }
                    else
                    {
                        bad_num++;
                        client_no_drink[_g]++;
                    }
                }
                clients[_g].num--;
                //коррекция настроения
                float _h = (float)Math.Round(UnityEngine.Random.Range(0.03f, 0.04f),3);
                mess += _h;
                mess_change += _h;
                if (mess > 100)
                {
                    mess = 100;
                }
                if (mess_change > 100)
                {
                    mess_change = 100;
                }
            }
        }
        // Same once-only out-of-stock message as in RemoveBeer.
        if (PubStock() == 0)
        {
            if (Game.Instance.cur_day > 1 || Game.Instance.cur_day == 1 && Game.Instance.cur_week > 1 || Game.Instance.cur_day == 1 && Game.Instance.cur_week == 1 && Game.Instance.cur_month > 1)
            {
                    if (new_counter == 0 && _no_beer_message == false)
                    {
                        if (chief.companySprite == Game.Instance.companies[0].companySprite)
                        {
                            Game.Instance.MakeMessage(2, string.Empty, Array.IndexOf(Game.Instance.districts, district), -1, -1, -1, 1, -1, -1, -1);
                        }
                        _no_beer_message = true;
                    }
            }
        }
    }

    //удар по самый дешевый и по самую добротную
    public bool CheckEnemyBeer(Beer ber, ClientGroup cgroup)
    {
        // Compares ber with the average value of this pub's beers that the group wants, where
        // value is (quality / 75) / (price / fix_price), and returns true when that average beats
        // ber. Quality 75 at fix price and quality 90 at 1.2 times fix price both score 1.0. An
        // empty stock or no wanted beer gives false.
        if (beer_sale.Count == 0)
        {
            return false;
        }
        int i = 0;
        float i1 = 0f;
        if (cgroup.groupSprite != Game.Instance.clienticons[8])
        {
            foreach (Beer b in beer_sale)
            {
                if (cgroup.ClientWantsBeer(b) == true)
                {
                    i1 += ((float)b.quality/75) / ((float)b.current_price / (float)b.sort.fix_price);
                    i++;
                }
            }

            if (i == 0)
            {
                return false;
            }
            if (i1 / i >  ((float)ber.quality/75) / ((float)ber.current_price/(float)ber.sort.fix_price))
            {
                return true;
            } else
            {
                return false;
            }
        } else // для трудоголиков
        {
            // The clienticons[8] group instead averages alcohol per price over the category-0
            // beers, whether or not the group wants them.
            foreach (Beer b in beer_sale)
            {
                if (b.sort.sort_category.categorySprite == Game.Instance.categories[0].categorySprite)
                {
                    i1 += b.beer_alcohol / b.current_price;
                    i++;
                }
            }

            if (i == 0)
            {
                return false;
            }
            if (i1 / i > (float)ber.beer_alcohol / (float)ber.current_price)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    //наилучшее пиво со списка
    public Beer BestBeer(List<Beer> blist, ClientGroup gr)
    {
        // An empty list gives null. Otherwise it picks the highest value by the same measures as
        // CheckEnemyBeer, and the strict comparison keeps the earliest beer on ties.
        if (blist.Count == 0)
        {
            return null;
        }
        if (gr.groupSprite == Game.Instance.clienticons[8])
        {
            // Starting at -1 lets the first beer set the best ratio.
            float i = -1;
            int t = 0;
            foreach (Beer b in blist)
            {
                if ((float)b.beer_alcohol / (float)b.current_price > i)
                {
                    i = (float)b.beer_alcohol / (float)b.current_price;
                    t = blist.IndexOf(b);
                }
            }
            return blist[t];
        }
        else
        {
            int t = 0;
            float i = ((float)blist[0].quality/75) / ((float)blist[0].current_price / (float)blist[0].sort.fix_price);
            foreach (Beer b in blist)
            {
                if ((float)b.quality/75 / ((float)b.current_price / (float)b.sort.fix_price) > i)
                {
                    i = (float)b.quality/75 / ((float)b.current_price/ (float)b.sort.fix_price);
                    t = blist.IndexOf(b);
                }
            }
            return blist[t];
        }
        
    }

    //обнулить статистику одного заведения
    public void ClearPubStatistics()
    {
        // Zeroes every period total, chapter and all-time included, and all beers_ arrays; the
        // per-group arrays and daily serving counts are left to EndDayStatistics.
        cur_hour_clients = 0;
        cur_hour_beer = 0;
        cur_hour_qual = 0;
        cur_hour_income = 0;
        cur_hour_cost = 0;
        old_hour_clients = 0;
        old_hour_beer = 0;
        old_hour_qual = 0;
        old_hour_income = 0;
        old_hour_cost = 0;

        cur_day_clients = 0;
        cur_day_beer = 0;
        cur_day_qual = 0;
        cur_day_income = 0;
        cur_day_cost = 0;
        old_day_clients = 0;
        old_day_beer = 0;
        old_day_qual = 0;
        old_day_income = 0;
        old_day_cost = 0;

        cur_week_clients = 0;
        cur_week_beer = 0;
        cur_week_qual = 0;
        cur_week_income = 0;
        cur_week_cost = 0;
        old_week_clients = 0;
        old_week_beer = 0;
        old_week_qual = 0;
        old_week_income = 0;
        old_week_cost = 0;

        cur_month_clients = 0;
        cur_month_beer = 0;
        cur_month_qual = 0;
        cur_month_income = 0;
        cur_month_cost = 0;
        old_month_clients = 0;
        old_month_beer = 0;
        old_month_qual = 0;
        old_month_income = 0;
        old_month_cost = 0;

        cur_chapter_clients = 0;
        cur_chapter_beer = 0;
        cur_chapter_qual = 0;
        cur_chapter_income = 0;
        cur_chapter_cost = 0;

        all_time_clients = 0;
        all_time_beer = 0;
        all_time_qual = 0;
        all_time_income = 0;
        all_time_cost = 0;

        for (int i = 0; i < 70; i++)
        {
            beers_cur_day[i] = 0;
            beers_old_day[i] = 0;
            beers_cur_week[i] = 0;
            beers_old_week[i] = 0;
            beers_cur_month[i] = 0;
            beers_old_month[i] = 0;
            beers_all_time[i] = 0;
        }
    }

    //рейтинг заведения в районе
    public float ActualPopularity()
    {
        // Returns this pub's popularity squared over the sum of the popularity of all pubs in the
        // district: 60 against a rival's 40 gives 3600 / 100 = 36, and a pub alone in its district
        // gets its own popularity. A zero sum gives 0.
        float _f = 0;
        if (district.playerPub != null)
        {
            _f += district.playerPub.popularity;
        }
        if (district.bocksPub != null)
        {
            _f += district.bocksPub.popularity;
        }
        if (district.navticaPub != null)
        {
            _f += district.navticaPub.popularity;
        }
        if (district.demidoffPub != null)
        {
            _f += district.demidoffPub.popularity;
        }
        if (district.tavernPub != null)
        {
            _f += district.tavernPub.popularity;
        }
        if (district.alePub != null)
        {
            _f += district.alePub.popularity;
        }
        if (district.pivovarPub != null)
        {
            _f += district.pivovarPub.popularity;
        }
        float _f1;
        if (_f > 0)
        {
            _f1 = (float)Math.Round(popularity * popularity / _f, 2);
        }
        else
        {
            _f1 = 0;
        }
        return _f1;
    }

    //потенциальное заполнение заведения
    public int PotentialDayClients()
    {
        // District total times ActualPopularity percent times 8 times a random 0.5 to 0.6, capped
        // at capacity * 8: total 200, share 36 and factor 0.55 give 316.8, truncated to 316. Each
        // call draws a new random factor.
        int i = (int)(district.AllClients() * ActualPopularity() * 8 * 0.01f *  UnityEngine.Random.Range(0.5f,0.6f));
        if (i > capacity * 8)
        {
            i = capacity * 8;
        }
        return i;
    }

    //дешевое пиво в заведении
    public bool CheapBeer()
    {
        // True when every batch on sale is category 0, and also when nothing is on sale.
        if (beer_sale.Count > 0)
        {
            foreach (Beer b in beer_sale)
            {
                if (b.sort.sort_category.categorySprite != Game.Instance.categories[0].categorySprite)
                {
                    return false;
                }
            }
        }
        return true;
    }
}
