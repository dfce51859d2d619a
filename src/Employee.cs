using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A member of a company's staff. cur_job is the employee's own copy of a jobs[] entry (told apart
/// by numer), time_last the hours it still lasts and work_time the hours worked today; cur_pub,
/// cur_boiler, cur_car and cur_aa say where and what. xp holds the skills in percent: 0 brewing,
/// 1 bartending, 2 advertising, 3 guarding, 4 espionage, 5 tax evasion.
/// </summary>
public class Employee : MonoBehaviour
{
    public string emp_name;
    public string note;
    public BeerCompany chief;
    public float[] xp = new float[6];

    public Job cur_job;
    public AgentAction cur_aa;
    public Pub cur_pub;
    public BrewingKettle cur_boiler;
    public Car cur_car;
    public int time_last;
    public int work_time;

    //автозадания: 15 строк по часам с 8 до 22, [0] работа, [1] паб, [2] рецепт или план перевозки, [3] бренд или котел, [4] пинты
    public bool _overauto;
    public int[][] autoworks = new int[15][];
    public List<AutoTransport> autotrans = new List<AutoTransport>();

    // Skill trained by each job, indexed by numer; -1 means the job trains none.
    private static readonly int[] job_skill = { -1, 0, 1, -1, -1, 2, 3, -1, -1, 4, 5 };

    //начало работы: своя копия работы, длительность из шаблона
    public void StartJob(Job job)
    {
        cur_job = Instantiate(Game.Instance.jobPrefab, GameObject.Find("Jobs").transform).GetComponent<Job>();
        cur_job.numer = job.numer;
        cur_job.job_icon = job.job_icon;
        cur_job.job_name = job.job_name;
        cur_job.job_time = job.job_time;
        time_last = job.job_time;
    }

    //начало действия агента
    public void StartAAction(AgentAction aa)
    {
        cur_aa = Instantiate(Game.Instance.aactionPrefab, GameObject.Find("AgentActions").transform).GetComponent<AgentAction>();
        cur_aa.num = aa.num;
        cur_aa.cost = aa.cost;
        cur_aa.fix_chance = aa.fix_chance;
        cur_aa.job_icon = aa.job_icon;
        cur_aa.job_time = aa.job_time;
        cur_aa.aa_name = aa.aa_name;
    }

    /// <summary>
    /// One game hour. A working employee is paid $ 5 (not the player's boss), adds an hour to
    /// work_time, gains 1 xp in the job's skill and counts time_last down (Game.SkipHour finishes
    /// the job at 0 once every employee's hour is counted); an hour of advertising raises the
    /// pub's popularity. Every skill not trained this hour loses 0.1 xp.
    /// </summary>
    public void EndHour()
    {
        int s = -1;
        if (cur_job != null)
        {
            s = job_skill[cur_job.numer];
            work_time++;
            if (!(chief.companySprite == Game.Instance.companies[0].companySprite && chief.pl.employees.IndexOf(this) == 0))
            {
                chief.pl.money -= 5f;
                chief.pl.cur_day_cost_employees += 5f;
                chief.pl.cur_week_cost_employees += 5f;
                chief.pl.cur_month_cost_employees += 5f;
                chief.pl.all_time_cost_employees += 5f;
            }
        }
        for (int i = 0; i < 6; i++)
        {
            xp[i] = i == s ? Mathf.Min(xp[i] + 1f, 100f) : Mathf.Max(xp[i] - 0.1f, 0f);
        }
        if (cur_job == null)
        {
            return;
        }
        if (cur_job.numer == Game.Instance.jobs[5].numer)
        {
            // 1 point per hour plus 0.01 per point of xp[2], capped at 100.
            cur_pub.popularity = Mathf.Min(cur_pub.popularity + 1f + 0.01f * xp[2], 100f);
        }
        time_last--;
    }

    //завершение работы с ее результатом
    public void FinishJob(Job job)
    {
        if (job.numer == Game.Instance.jobs[1].numer)
        {
            cur_boiler.brew_suslo.brewer = null;
            cur_boiler.FinishBrewing();
            if (chief.companySprite == Game.Instance.companies[0].companySprite && Game.Instance.tutorialSystem._info[43] && !Game.Instance.tutorialSystem._info[44])
            {
                Game.Instance.tutorialSystem.cur_infotip_number = 44;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
        }
        else if (job.numer == Game.Instance.jobs[2].numer)
        {
            cur_pub.ClosePub();
        }
        else if (job.numer == Game.Instance.jobs[3].numer)
        {
            cur_boiler.impurity = 0;
            cur_boiler.StopCB();
        }
        else if (job.numer == Game.Instance.jobs[4].numer)
        {
            cur_pub.mess_change -= cur_pub.mess;
            cur_pub.mess = 0;
            cur_pub.StopCleaning();
        }
        else if (job.numer == Game.Instance.jobs[5].numer)
        {
            cur_pub.StopPR();
        }
        else if (job.numer == Game.Instance.jobs[6].numer)
        {
            cur_pub.StopSecure();
        }
        else if (job.numer == Game.Instance.jobs[7].numer)
        {
            // The bribed administration sends no inspection for the next 24 hours.
            cur_pub.free_time = 24;
            cur_pub.StopBribe();
        }
        else if (job.numer == Game.Instance.jobs[8].numer)
        {
            cur_car.UnloadCar();
        }
        else if (job.numer == Game.Instance.jobs[9].numer)
        {
            FinishAAction();
        }
        else if (job.numer == Game.Instance.jobs[10].numer)
        {
            // Each finished evasion brings a quarter of the day's taxes (income share taxes / (1 - taxes)),
            // raised 0.3% per point of xp[5] as the bartender's income is.
            cur_pub.antitax_koef += 0.25f * Game.Instance.taxes / (1f - Game.Instance.taxes) * (1f + 0.003f * xp[5]);
            cur_pub.StopAntiTax();
        }
    }

    //прерывание работы без результата
    public void StopJob()
    {
        if (cur_job.numer == Game.Instance.jobs[1].numer || cur_job.numer == Game.Instance.jobs[3].numer)
        {
            cur_boiler.StopCB();
        }
        else if (cur_job.numer == Game.Instance.jobs[2].numer)
        {
            cur_pub.ClosePub();
        }
        else if (cur_job.numer == Game.Instance.jobs[4].numer)
        {
            cur_pub.StopCleaning();
        }
        else if (cur_job.numer == Game.Instance.jobs[5].numer)
        {
            cur_pub.StopPR();
        }
        else if (cur_job.numer == Game.Instance.jobs[6].numer)
        {
            cur_pub.StopSecure();
        }
        else if (cur_job.numer == Game.Instance.jobs[7].numer)
        {
            cur_pub.CancelBribe();
        }
        else if (cur_job.numer == Game.Instance.jobs[8].numer)
        {
            cur_car.StopTransporting();
        }
        else if (cur_job.numer == Game.Instance.jobs[9].numer)
        {
            StopAAction(cur_pub, cur_aa.num);
        }
        else if (cur_job.numer == Game.Instance.jobs[10].numer)
        {
            cur_pub.StopAntiTax();
        }
    }

    //итог действия агента: бросок на шанс успеха, агент уходит из паба, затем результат
    public void FinishAAction()
    {
        Pub p = cur_pub;
        int num = cur_aa.num;
        string aname = cur_aa.aa_name;
        bool _succes = UnityEngine.Random.Range(0f, 100f) < cur_aa.CurrentChance(p, this);
        StopAAction(p, num);
        if (!_succes)
        {
            p.spy_detected++;
        }
        else
        {
            p._succes_spy = true;
            if (num == Game.Instance.aactions[1].num)
            {
                p._razvedka = true;
            }
            else if (num == Game.Instance.aactions[2].num)
            {
                // Half of the pub's takings of the day go over to the agent's company.
                float f = (float)Math.Round(p.cur_day_income * 0.5f, 2);
                if (chief.companySprite == Game.Instance.companies[0].companySprite) chief.pl.MoneyEvent(f);
                else chief.pl.money += f;
                if (p.chief.companySprite == Game.Instance.companies[0].companySprite) p.chief.pl.MoneyEvent(-f);
                else p.chief.pl.money -= f;
            }
            else if (num == Game.Instance.aactions[3].num)
            {
                p.Brawl();
            }
            else if (num == Game.Instance.aactions[4].num)
            {
                p.Proverka();
            }
            else if (num == Game.Instance.aactions[5].num)
            {
                // 10 to 20 popularity lost, down to the pub's minimum.
                p.popularity = Mathf.Max(p.popularity - Mathf.Round(UnityEngine.Random.Range(10f, 20f)), p.pubups[3].current_level * 10 + 5);
            }
            else if (p.beer_sale.Count > 0)
            {
                p.SpoilBeer(p.beer_sale[UnityEngine.Random.Range(0, p.beer_sale.Count)]);
            }
        }
        if (chief.companySprite == Game.Instance.companies[0].companySprite)
        {
            if (Game.Instance._russian)
                Game.Instance.ShowOneButtonWindow("Агент " + emp_name + (_succes ? " выполнил задание" : " не выполнил задание и был замечен") + "\r\n(" + aname + ")");
            else if (Game.Instance._english)
                Game.Instance.ShowOneButtonWindow("Agent " + emp_name + (_succes ? " has completed the task" : " has failed the task and was spotted") + "\r\n(" + aname + ")");
            else if (Game.Instance._german)
                Game.Instance.ShowOneButtonWindow("Agent " + emp_name + (_succes ? " hat die Aufgabe erfüllt" : " hat die Aufgabe nicht erfüllt und wurde bemerkt") + "\r\n(" + aname + ")");
            else if (Game.Instance._french)
                Game.Instance.ShowOneButtonWindow("L'agent " + emp_name + (_succes ? " a accompli la tâche" : " a échoué et a été repéré") + "\r\n(" + aname + ")");
            else if (Game.Instance._spanish)
                Game.Instance.ShowOneButtonWindow("El agente " + emp_name + (_succes ? " ha completado la tarea" : " no ha completado la tarea y fue descubierto") + "\r\n(" + aname + ")");
        }
    }

    public void StopAAction(Pub p, int num)
    {
        if (num == Game.Instance.aactions[1].num) p.StopRazvedka();
        else if (num == Game.Instance.aactions[2].num) p.StopStealing();
        else if (num == Game.Instance.aactions[3].num) p.StopProvoke();
        else if (num == Game.Instance.aactions[4].num) p.StopProverka();
        else if (num == Game.Instance.aactions[5].num) p.StopAntiPR();
        else p.StopSpoiling();
    }

    //свободен ли для автозадания (без сверхурочных, если они не разрешены)
    public bool _AutoWork()
    {
        return cur_job == null && (_overauto || work_time < 8);
    }

    /// <summary>
    /// Starts this hour's automatic task when its conditions hold (the ones listed by
    /// TooltipTrigger.AutoWorkText); otherwise the hour is skipped.
    /// </summary>
    public void AutoWorks()
    {
        int[] w = autoworks[Game.Instance.cur_time - 8];
        Player pl = chief.pl;
        Pub p = (w[1] >= 0 && w[1] < pl.pubs.Count) ? pl.pubs[w[1]] : null;
        if (w[0] == Game.Instance.jobs[1].numer)
        {
            Recipe rec = w[3] == 1 ? pl.brands[w[2]] : pl.recipes[w[2]];
            int pints = w[4];
            BrewingKettle kettle = null;
            foreach (BrewingKettle k in pl.boilers)
            {
                if (!k._brewing && !k._cleaning && k.kettle_pints >= pints)
                {
                    kettle = k;
                    break;
                }
            }
            if (kettle == null || pl.brewery_size - pl.OccupiedStock() < pints)
            {
                return;
            }
            if (rec.MaxPortionsByRaw(pl) < pints)
            {
                if (!rec.EnoughMoney(pints))
                {
                    return;
                }
                // Buys the shortfall at the prices of ChoiseRecipeWindow.BuyRaw.
                float cost = rec.DopMalt1(pints) * (rec.Malt1().malt_price / 4f) + rec.DopHop(pints) * (rec.sort.hop_type.hop_price / 4f) + rec.DopYeast(pints) * (rec.sort.yeast_type.yeast_price / 4f);
                bool _malt2 = rec.Malt2().maltSprite != Game.Instance.malttypes[0].maltSprite;
                bool _addi1 = rec.sort.addi_type[0].addiSprite != Game.Instance.additypes[0].addiSprite;
                bool _addi2 = rec.sort.addi_type[1].addiSprite != Game.Instance.additypes[0].addiSprite;
                if (_malt2) cost += rec.DopMalt2(pints) * (rec.Malt2().malt_price / 4f);
                if (_addi1) cost += rec.DopAddi1(pints) * rec.sort.addi_type[0].addi_price;
                if (_addi2) cost += rec.DopAddi2(pints) * rec.sort.addi_type[1].addi_price;
                cost = (float)Math.Round(cost, 2);
                Game.Instance.ICText(-cost);
                pl.money -= cost;
                pl.cur_day_cost_raw += cost;
                pl.cur_week_cost_raw += cost;
                pl.cur_month_cost_raw += cost;
                pl.all_time_cost_raw += cost;
                pl.AddMalt(rec.Malt1(), rec.DopMalt1(pints));
                if (_malt2) pl.AddMalt(rec.Malt2(), rec.DopMalt2(pints));
                pl.AddHop(rec.sort.hop_type, rec.DopHop(pints));
                pl.AddYeast(rec.sort.yeast_type, rec.DopYeast(pints));
                if (_addi1) pl.AddAddi(rec.sort.addi_type[0], rec.DopAddi1(pints));
                if (_addi2) pl.AddAddi(rec.sort.addi_type[1], rec.DopAddi2(pints));
            }
            kettle.worker = this;
            Game.Instance.RandomBrewing(rec, kettle, pints / 40, true);
        }
        else if (w[0] == Game.Instance.jobs[2].numer)
        {
            if (p.new_counter == 0 && !p._open && !p._justclose && !p._penalty_close)
            {
                p.OpenPub(this);
            }
        }
        else if (w[0] == Game.Instance.jobs[3].numer)
        {
            // 1000 stands for any kettle.
            foreach (BrewingKettle k in pl.boilers)
            {
                if ((w[3] == 1000 || pl.boilers.IndexOf(k) == w[3]) && !k._brewing && !k._cleaning && k.impurity > 0)
                {
                    k.StartCleaning(this);
                    return;
                }
            }
        }
        else if (w[0] == Game.Instance.jobs[4].numer)
        {
            // 1000 stands for any pub.
            foreach (Pub pu in pl.pubs)
            {
                if ((w[1] == 1000 || pu == p) && pu.new_counter == 0 && !pu._open && pu.mess > 0 && pu.cleaner == null)
                {
                    pu.StartCleaning(this);
                    return;
                }
            }
        }
        else if (w[0] == Game.Instance.jobs[5].numer)
        {
            if (p.new_counter == 0 && !p._open && p.pr == null && p.popularity < 100)
            {
                p.StartPR(this, true);
            }
        }
        else if (w[0] == Game.Instance.jobs[6].numer)
        {
            if (p._open && p.security == null)
            {
                p.StartSecure(this, true);
            }
        }
        else if (w[0] == Game.Instance.jobs[7].numer)
        {
            if (p.new_counter == 0 && p.briber == null && p.free_time < 3 && pl.money >= p.district.bribe_cost)
            {
                pl.Bribe(p, this);
            }
        }
        else if (w[0] == Game.Instance.jobs[10].numer)
        {
            if (p.new_counter == 0 && p.antitax == null && !p._proverka_catch)
            {
                p.StartAntiTax(this);
            }
        }
        else if (w[0] == Game.Instance.jobs[8].numer)
        {
            foreach (Car c in pl.cars)
            {
                if (c.destination_pub == null && c.CargoPints() == 0)
                {
                    // Loads the plan's beer from the brewery stock, as much as the pub has room for.
                    int room = 1600 + 400 * p.pubups[1].current_level - p.OccupiedPubStock();
                    AutoTransport at = autotrans[w[2]];
                    for (int i = 0; i < at.ind_recipes.Count; i++)
                    {
                        Recipe rec = at._brand[i] == 1 ? pl.brands[at.ind_recipes[i]] : pl.recipes[at.ind_recipes[i]];
                        int need = at.num[i];
                        foreach (Beer b in pl.readybeer.ToArray())
                        {
                            int n = Math.Min(need, Math.Min(b.pints, room - c.CargoPints()));
                            if (n > 0 && b.Rezept(rec))
                            {
                                b.LoadToCar(c, n);
                                need -= n;
                            }
                        }
                    }
                    if (c.CargoPints() > 0)
                    {
                        c.StartTransporting(p, this);
                    }
                    return;
                }
            }
        }
    }
}
