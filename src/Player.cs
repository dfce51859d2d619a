/*
 * Holds one brewing company's whole economic state and the methods that change it: cash, ready
 * beer, wort, raw materials, kettles, recipes, pubs, staff and cars. The same class serves both
 * the human-run company and the rival companies, which carry an AI component. PlayerStart seeds
 * the opening state. Purchases, sales and events move money and add the same amount to the day,
 * week, month and all-time counters. SrokCount ages goods and wort on each call, and DayCount,
 * DayStatistics, WeekCount and MonthCount close periods by rolling current counters into the
 * previous-period ones. Removing a pub or kettle rewrites employees' hourly auto-task tables so
 * that stored list indices keep pointing at the same objects.
 */
using System.Collections.Generic;
using System.IO;
using System;
using UnityEngine;

/// <summary>
/// Many methods decide whether this instance belongs to the human player by comparing
/// company.companySprite with the sprite of Game.Instance.companies[0]. Only in that case do they
/// show popups, floating money text, messages or sounds.
/// </summary>
public class Player : MonoBehaviour
{
    /// <summary>
    /// Set to Game.Instance.companies[0] by PlayerStart. It must be assigned before any Add* method
    /// runs, because those methods read company to tag the objects they create.
    /// </summary>
    public BeerCompany company; //компания
    public bool _dead;//мертв ли игрок
    /// <summary>
    /// Spending methods lower it without checking the balance, except the raw-material purchases,
    /// which can refuse with a popup. It can therefore go negative.
    /// </summary>
    public float money; //капитал
    /// <summary>
    /// AddRecipe decrements it on every call, including the two free starter recipes, so the
    /// opening value of 3 leaves 1. MergeEnemy and rival bankruptcies in BankruptPub each add 2.
    /// </summary>
    public int newrecipe_free; //количество сортов, которые можно заложить бесплатно
    /// <summary>
    /// SkillUpgrade spends one unit per call and raises one skill level. Nothing in the shown code
    /// adds to it.
    /// </summary>
    public int expa_free;//количество свободных опыт-ов для прокачки
    /// <summary>
    /// Starts at 4000, and UpSizeBrewery adds 4000 per call. The raw-material label derives its
    /// capacity from it as 75 + 25 * brewery_size / 4000 in integer math, so 4000 gives 100 and
    /// 8000 gives 125.
    /// </summary>
    public int brewery_size; //размер завода (пинты)
    /// <summary>
    /// All five festival beer slots are only cleared to null in PlayerStart within the shown code.
    /// </summary>
    public Beer fest_strong_beer; //сварено крепкое
    public Beer fest_light_beer; //сварено легкое светлое
    public Beer fest_sweet_beer; //сварено сладкое
    public Beer fest_bitter_beer; //сварено горькое
    public Beer fest_crea_beer; //сварено креативное
    /// <summary>
    /// Reset to 0 by PlayerStart. The shown code does not otherwise change it.
    /// </summary>
    public int win_nomin;//какой раз в номинации за первое место в недельном рейтинге
    public float ft_income;//специальная переменная для трудоголика на вклад в бюджет от следующего пивного фестиваля
    /// <summary>
    /// Both counters are zeroed in PlayerStart and not otherwise used in the shown code.
    /// </summary>
    public int gospints8;//сварено в 8-литровой бочке пива для Гослинга
    public int gospints10;//сварено в 10-литровой бочке пива для Гослинга

    //статистика
    public bool _swill; //стартовая суслянка (ачивка)
    /// <summary>
    /// Each cur_day_* counter is added to by the money and production methods. DayStatistics copies
    /// it into the matching old_day_* field and then zeroes it, so old_day_* always holds the last
    /// completed day.
    /// </summary>
    public int cur_day_produce_swill; //текущий день произведено дешевого
    public int cur_day_produce_cheap; //ну и тд по остальным ценовым категориям и качеству
    public int cur_day_produce_selected;
    public int cur_day_produce_elite;
    public int cur_day_produce_exclusive;
    public float cur_day_produce_qual;
    public int cur_day_sell_swill; //текущий день продано
    public int cur_day_sell_cheap;
    public int cur_day_sell_selected;
    public int cur_day_sell_elite;
    public int cur_day_sell_exclusive;
    public float cur_day_sell_qual;
    public float cur_day_income_swill; //сегодняшние доходы
    public float cur_day_income_cheap;
    public float cur_day_income_selected;
    public float cur_day_income_elite;
    public float cur_day_income_exclusive;
    public float cur_day_income_other;
    public float cur_day_cost_raw; //сегодняшние затраты
    public float cur_day_cost_staff;
    public float cur_day_cost_upgrades;
    public float cur_day_cost_pubs;
    public float cur_day_cost_employees;
    public float cur_day_cost_cars;
    public float cur_day_cost_energy;
    public float cur_day_cost_agents;
    public float cur_day_cost_taxes;
    public float cur_day_cost_other;
    public float cur_day_itog; //сегодняшний итог
    /// <summary>
    /// The previous-day values are written only by DayStatistics and cleared by ClearStatistics.
    /// </summary>
    public int old_day_produce_swill; //вчерашний день
    public int old_day_produce_cheap;
    public int old_day_produce_selected;
    public int old_day_produce_elite;
    public int old_day_produce_exclusive;
    public float old_day_produce_qual;
    public int old_day_sell_swill;
    public int old_day_sell_cheap;
    public int old_day_sell_selected;
    public int old_day_sell_elite;
    public int old_day_sell_exclusive;
    public float old_day_sell_qual;
    public float old_day_income_swill;
    public float old_day_income_cheap;
    public float old_day_income_selected;
    public float old_day_income_elite;
    public float old_day_income_exclusive;
    public float old_day_income_other;
    public float old_day_cost_raw;
    public float old_day_cost_staff;
    public float old_day_cost_upgrades;
    public float old_day_cost_pubs;
    public float old_day_cost_employees;
    public float old_day_cost_cars;
    public float old_day_cost_energy;
    public float old_day_cost_agents;
    public float old_day_cost_taxes;
    public float old_day_cost_other;
    public float old_day_itog;
    /// <summary>
    /// The week counters follow the same pattern as the day ones. WeekCount copies them into
    /// old_week_* and zeroes them.
    /// </summary>
    public int cur_week_produce_swill; //текущая неделя
    public int cur_week_produce_cheap;
    public int cur_week_produce_selected;
    public int cur_week_produce_elite;
    public int cur_week_produce_exclusive;
    public float cur_week_produce_qual;
    public int cur_week_sell_swill;
    public int cur_week_sell_cheap;
    public int cur_week_sell_selected;
    public int cur_week_sell_elite;
    public int cur_week_sell_exclusive;
    public float cur_week_sell_qual;
    public float cur_week_income_swill;
    public float cur_week_income_cheap;
    public float cur_week_income_selected;
    public float cur_week_income_elite;
    public float cur_week_income_exclusive;
    public float cur_week_income_other;
    public float cur_week_cost_raw;
    public float cur_week_cost_staff;
    public float cur_week_cost_upgrades;
    public float cur_week_cost_pubs;
    public float cur_week_cost_employees;
    public float cur_week_cost_cars;
    public float cur_week_cost_energy;
    public float cur_week_cost_agents;
    public float cur_week_cost_taxes;
    public float cur_week_cost_other;
    public float cur_week_itog;
    public int old_week_produce_swill; //предыдущая неделя
    public int old_week_produce_cheap;
    public int old_week_produce_selected;
    public int old_week_produce_elite;
    public int old_week_produce_exclusive;
    public float old_week_produce_qual;
    public int old_week_sell_swill;
    public int old_week_sell_cheap;
    public int old_week_sell_selected;
    public int old_week_sell_elite;
    public int old_week_sell_exclusive;
    public float old_week_sell_qual;
    public float old_week_income_swill;
    public float old_week_income_cheap;
    public float old_week_income_selected;
    public float old_week_income_elite;
    public float old_week_income_exclusive;
    public float old_week_income_other;
    public float old_week_cost_raw;
    public float old_week_cost_staff;
    public float old_week_cost_upgrades;
    public float old_week_cost_pubs;
    public float old_week_cost_employees;
    public float old_week_cost_cars;
    public float old_week_cost_energy;
    public float old_week_cost_agents;
    public float old_week_cost_taxes;
    public float old_week_cost_other;
    public float old_week_itog;
    /// <summary>
    /// The month counters are rolled over by MonthCount in the same way.
    /// </summary>
    public int cur_month_produce_swill; //текущий месяц
    public int cur_month_produce_cheap;
    public int cur_month_produce_selected;
    public int cur_month_produce_elite;
    public int cur_month_produce_exclusive;
    public float cur_month_produce_qual;
    public int cur_month_sell_swill;
    public int cur_month_sell_cheap;
    public int cur_month_sell_selected;
    public int cur_month_sell_elite;
    public int cur_month_sell_exclusive;
    public float cur_month_sell_qual;
    public float cur_month_income_swill;
    public float cur_month_income_cheap;
    public float cur_month_income_selected;
    public float cur_month_income_elite;
    public float cur_month_income_exclusive;
    public float cur_month_income_other;
    public float cur_month_cost_raw;
    public float cur_month_cost_staff;
    public float cur_month_cost_upgrades;
    public float cur_month_cost_pubs;
    public float cur_month_cost_employees;
    public float cur_month_cost_cars;
    public float cur_month_cost_energy;
    public float cur_month_cost_agents;
    public float cur_month_cost_taxes;
    public float cur_month_cost_other;
    public float cur_month_itog;
    public int old_month_produce_swill; //предыдущий месяц
    public int old_month_produce_cheap;
    public int old_month_produce_selected;
    public int old_month_produce_elite;
    public int old_month_produce_exclusive;
    public float old_month_produce_qual;
    public int old_month_sell_swill;
    public int old_month_sell_cheap;
    public int old_month_sell_selected;
    public int old_month_sell_elite;
    public int old_month_sell_exclusive;
    public float old_month_sell_qual;
    public float old_month_income_swill;
    public float old_month_income_cheap;
    public float old_month_income_selected;
    public float old_month_income_elite;
    public float old_month_income_exclusive;
    public float old_month_income_other;
    public float old_month_cost_raw;
    public float old_month_cost_staff;
    public float old_month_cost_upgrades;
    public float old_month_cost_pubs;
    public float old_month_cost_employees;
    public float old_month_cost_cars;
    public float old_month_cost_energy;
    public float old_month_cost_agents;
    public float old_month_cost_taxes;
    public float old_month_cost_other;
    public float old_month_itog;
    /// <summary>
    /// The chapter counters are not touched by DayStatistics, WeekCount or MonthCount.
    /// ClearStatistics is the only shown method that resets them.
    /// </summary>
    public int cur_chapter_produce_swill; //текущая глава
    public int cur_chapter_produce_cheap;
    public int cur_chapter_produce_selected;
    public int cur_chapter_produce_elite;
    public int cur_chapter_produce_exclusive;
    public float cur_chapter_produce_qual;
    public int cur_chapter_sell_swill;
    public int cur_chapter_sell_cheap;
    public int cur_chapter_sell_selected;
    public int cur_chapter_sell_elite;
    public int cur_chapter_sell_exclusive;
    public float cur_chapter_sell_qual;
    public float cur_chapter_income_swill;
    public float cur_chapter_income_cheap;
    public float cur_chapter_income_selected;
    public float cur_chapter_income_elite;
    public float cur_chapter_income_exclusive;
    public float cur_chapter_income_other;
    public float cur_chapter_cost_raw;
    public float cur_chapter_cost_staff;
    public float cur_chapter_cost_upgrades;
    public float cur_chapter_cost_pubs;
    public float cur_chapter_cost_employees;
    public float cur_chapter_cost_cars;
    public float cur_chapter_cost_energy;
    public float cur_chapter_cost_agents;
    public float cur_chapter_cost_taxes;
    public float cur_chapter_cost_other;
    public float cur_chapter_itog;
    /// <summary>
    /// The all-time counters grow alongside the day, week and month ones and are zeroed only by
    /// ClearStatistics.
    /// </summary>
    public int all_time_produce_swill; //за все время
    public int all_time_produce_cheap;
    public int all_time_produce_selected;
    public int all_time_produce_elite;
    public int all_time_produce_exclusive;
    public float all_time_produce_qual;
    public int all_time_sell_swill;
    public int all_time_sell_cheap;
    public int all_time_sell_selected;
    public int all_time_sell_elite;
    public int all_time_sell_exclusive;
    public float all_time_sell_qual;
    public float all_time_income_swill;
    public float all_time_income_cheap;
    public float all_time_income_selected;
    public float all_time_income_elite;
    public float all_time_income_exclusive;
    public float all_time_income_other;
    public float all_time_cost_raw;
    public float all_time_cost_staff;
    public float all_time_cost_upgrades;
    public float all_time_cost_pubs;
    public float all_time_cost_employees;
    public float all_time_cost_cars;
    public float all_time_cost_energy;
    public float all_time_cost_agents;
    public float all_time_cost_taxes;
    public float all_time_cost_other;
    public float all_time_itog;

    /// <summary>
    /// Unbranded recipes live here and are created by AddRecipe. Branded recipes made by AddBrand
    /// go into brands instead, and SortLearned searches only this list.
    /// </summary>
    public List<Recipe> recipes = new List<Recipe>(); //рецепты
    public List<Recipe> brands = new List<Recipe>(); //брэнды
    /// <summary>
    /// Each Beer is a batch with its own pints and remaining shelf life. SrokCount removes batches
    /// whose shelf life runs out.
    /// </summary>
    public List<Beer> readybeer = new List<Beer>(); //готовое пиво
    /// <summary>
    /// Each Suslo is wort still fermenting. SrokCount counts its time down and hands it to
    /// PreparedSuslo when it reaches zero.
    /// </summary>
    public List<Suslo> suslo = new List<Suslo>(); //приготовленное сусло
    /// <summary>
    /// The fixed-size ingredient slot arrays are filled by PlayerStart. RawStock reads all 14 slots
    /// directly, so every slot must be non-null before stock is counted.
    /// </summary>
    public MaltType[] malt = new MaltType[5]; //заполнение солода 5 видов
    public HopType[] hop = new HopType[3]; //заполнение хмеля 3 видов
    public YeastType[] yeast = new YeastType[3]; //заполнение дрожжей 3 видов
    public AddiType[] addis = new AddiType[3]; //заполнение добавок 3 видов
    /// <summary>
    /// Kettles are separate instances copied from templates by AddBoiler. Employee auto-tasks of
    /// type 3 store positions in this list, and SellBoiler shifts those positions.
    /// </summary>
    public List<BrewingKettle> boilers = new List<BrewingKettle>(); //все бройлеры
    public Skill[] skills = new Skill[4]; //прокачка надстроек
    /// <summary>
    /// Employee auto-tasks store positions in this list in column 1. BankruptPub and DeletePub
    /// shift those positions when a pub leaves.
    /// </summary>
    public List<Pub> pubs = new List<Pub>(); //пабы игрока
    /// <summary>
    /// In the human company, the employee at position 0 is the boss. DayCount exempts the boss from
    /// short-shift charges, and SetFreeEmployees ignores the boss's hour limit.
    /// </summary>
    public List<Employee> employees = new List<Employee>(); //сотрудники
    public List<Car> cars = new List<Car>(); //служебные машины

    //начало игры
    public void PlayerStart()
    {
        _swill = false;
        _dead = false;
        win_nomin = 0;
        company = Game.Instance.companies[0];
        // Only 1 free recipe remains after this method, because the two AddRecipe calls below each
        // take one of these 3.
        newrecipe_free = 3;//штук сортов можно заварить бесплатно
        money = 7000f;//денег на старте
        expa_free = 0; //свободных опыт-ов нет
        brewery_size = 4000; //размер завода - 4000 пинт
        gospints8 = 0;//стадия варения первой 8-литровой порции пива - 0
        gospints10=0;//стадия варкения 10-литрового пива - 0
        // AddRecipe also removes each starter sort from Game.Instance.active_sorts, because
        // company is already the human company at this point.
        AddRecipe(Game.Instance.sorts[1]);//автоматом добавляем simple
        AddRecipe(Game.Instance.sorts[47]);//автоматом добавляем lokal

        //заполняем уже готовое пиво
        AddReadyBeer(Game.Instance.sorts[1], Game.Instance.sorts[1].sort_name, 300, 75, 50, 70, 0, Game.Instance.sorts[1].fix_srok, Game.Instance.sorts[1].fix_price, company);
        // The second starter batch is 400 pints of sort 47 with quality 75, alcohol 90, sweetness
        // 80 and creativity 0.
        AddReadyBeer(Game.Instance.sorts[47], Game.Instance.sorts[47].sort_name, 400, 75, 90, 80, 0, Game.Instance.sorts[47].fix_srok, Game.Instance.sorts[47].fix_price, company);

        //заполняем бройлеры, по стартовому - два бройлера
        AddBoiler(Game.Instance.kettles[0]);
        AddBoiler(Game.Instance.kettles[0]);

        //заполняем надстройки
        skills[0] = Game.Instance.skills[0];//на выпуск пинт белого
        skills[0].current_level = 0;
        skills[1] = Game.Instance.skills[1];//на выпуск пинт цвета бронзы
        skills[1].current_level = 0;
        skills[2] = Game.Instance.skills[2];//запас хранения
        skills[2].current_level = 0;
        skills[3] = Game.Instance.skills[3];//запас для хранения
        skills[3].current_level = 0;

        //добавляем директора
        if (Game.Instance._russian)
        {
            AddEmployee("Босс");
        }
        else
        {
            AddEmployee("Boss");
        }

        //покупаем одну тачку
        AddCar();
        //тут заполнпяем солод
        malt[0] = Game.Instance.malttypes[1];
        malt[0].num = 0;
        malt[1] = Game.Instance.malttypes[2];
        malt[1].num = 0;
        malt[2] = Game.Instance.malttypes[3];
        malt[2].num = 0;
        malt[3] = Game.Instance.malttypes[4];
        malt[3].num = 0;
        malt[4] = Game.Instance.malttypes[5];
        malt[4].num = 0;
        //тут заполнпяем хмели
        hop[0] = Game.Instance.hoptypes[0];
        hop[0].num = 0;
        hop[1] = Game.Instance.hoptypes[1];
        hop[1].num = 0;
        hop[2] = Game.Instance.hoptypes[2];
        hop[2].num = 0;
        //тут заполнпяем дрожжи
        yeast[0] = Game.Instance.yeasttypes[0];
        yeast[0].num = 0;
        yeast[1] = Game.Instance.yeasttypes[1];
        yeast[1].num = 0;
        yeast[2] = Game.Instance.yeasttypes[2];
        yeast[2].num = 0;
        //тут заполнпяем добавки
        addis[0] =  Game.Instance.additypes[1];
        addis[0].num = 0;
        addis[1] =  Game.Instance.additypes[2];
        addis[1].num = 0;
        addis[2] =  Game.Instance.additypes[3];
        addis[2].num = 0;
        //пиво для фестиваля еще не сварено
        fest_bitter_beer = null;
        fest_crea_beer = null;
        fest_light_beer = null;
        fest_strong_beer = null;
        fest_sweet_beer = null;
    }


    //считаем сколько готового пива на складе в данный момент (в пинтах)
    public int ReadyBeerStock()
    {
        int p = 0;
        foreach (Beer b in readybeer)
        {
            p += b.pints;
        }
        return p;
    }

    //считаем сколько сусла в данный момент
    public int SusloStock()
    {
        int p = 0;
        foreach (Suslo s in suslo)
        {
            p += s.pints;
        }
        return p;
    }

    //считаем сколько пинт пива и сусла готового на данный момент
    public int OccupiedStock()
    {
        int p = 0;
        foreach (Beer b in readybeer)
        {
            p += b.pints;
        }
        foreach (Suslo s in suslo)
        {
            p += s.pints;
        }
        return p;
    }

    //считаем сколько сырья на складе в данный момент
    public int RawStock()
    {
        return malt[0].num + malt[1].num + malt[2].num + malt[3].num + malt[4].num + hop[0].num + hop[1].num + hop[2].num + yeast[0].num + yeast[1].num + yeast[2].num + addis[0].num + addis[1].num + addis[2].num;
    }

    //счет сроков
    public void SrokCount()
    {
        // The batches are copied into an array first because RemoveBeer takes items out of
        // readybeer. Iterating the live list while removing from it would throw.
        Beer[] beer_array = new Beer[this.readybeer.Count];//создаем массив из готового пива
        for (int i = 0; i < beer_array.Length; i++)//заполняем его
        {
            beer_array[i] = this.readybeer[i];
        }
        for (int i = 0; i < beer_array.Length; i++)//проходим по готового пиву и смотрим сроки
        {
            // A batch with shelf life 1 becomes 0 here and is destroyed in the same call. A batch
            // with 3 survives two more calls.
            beer_array[i].current_srok--;
            if (beer_array[i].current_srok < 1)//вышел срок у пива
            {
                // Message type 3 is the spoiled-beer notice. It is posted only for the human
                // company, but spoiled rival beer is destroyed all the same.
                if (this.company.companySprite == Game.Instance.companies[0].companySprite)//ваше пиво
                {
                    Game.Instance.MakeMessage(3, beer_array[i].beer_name, -1, -1, -1, -1, 1f, -1, -1, -1);
                }
                RemoveBeer(beer_array[i], beer_array[i].pints);//уничтожаем всю пачку пива
            }
        }
        foreach (Car c in cars)//проверяем машины по сроку годности
        {
            // The cargo is copied for the same reason as the warehouse: SpoilBeer changes c.cargo
            // during the loop.
            Beer[] beer_car = new Beer[c.cargo.Count];//создаем массив из товара на машине
            for (int i = 0; i < beer_car.Length; i++)//заполняем его
            {
                beer_car[i] = c.cargo[i];
            }
            for (int i = 0; i < beer_car.Length; i++)//проходим по товару на машине и смотрим сроки
            {
                beer_car[i].current_srok--;
                if (beer_car[i].current_srok < 1)//вышел срок у пива
                {
                    if (this.company.companySprite == Game.Instance.companies[0].companySprite)//ваше пиво
                    {
                        // The car's position in cars is passed so the message can point at that
                        // car.
                        Game.Instance.MakeMessage(3, beer_car[i].beer_name, -1, cars.IndexOf(c), -1, -1, 1f, -1, -1, -1);
                    }
                    c.SpoilBeer(beer_car[i]);//уничтоажаем всю пачку пива
                }
            }
            // The check runs after spoilage, so a car whose whole load just expired has its
            // delivery cancelled in the same call.
            if (c.CargoPints() == 0 && c.driver != null)//если машина пуста, а водитель назначен, остановим доставку
            {
                if (this.company.companySprite == Game.Instance.companies[0].companySprite)//ваше пиво
                {
                    Game.Instance.MakeMessage(8, string.Empty, -1, cars.IndexOf(c), -1, -1, 1f, -1, -1, -1);
                }
                c.StopTransporting();
            }
        }
        foreach (Pub pu in pubs)//проверяем пабы по сроку годности
        {
            // The pub stock is copied before spoiling because SpoilBeer alters beer_sale.
            Beer[] beer_pub = new Beer[pu.beer_sale.Count];//создаем массив из товара в данном пабе
            for (int i = 0; i < beer_pub.Length; i++)//заполняем его
            {
                beer_pub[i] = pu.beer_sale[i];
            }
            for (int i = 0; i < beer_pub.Length; i++)//проходим по товару паба и смотрим сроки
            {
                beer_pub[i].current_srok--;
                if (beer_pub[i].current_srok < 1)//вышел срок у пива
                {
                    if (this.company.companySprite == Game.Instance.companies[0].companySprite)//ваше пиво
                    {
                        // The district's position in Game.Instance.districts tells the message
                        // which pub's beer spoiled.
                        Game.Instance.MakeMessage(3, beer_pub[i].beer_name, System.Array.IndexOf(Game.Instance.districts, pu.district), -1, -1, -1, 1f, -1, -1, -1);
                    }
                    pu.SpoilBeer(beer_pub[i]);//уничтожаем всю пачку пива
                }
            }
            // An empty pub gets a single out-of-beer notice. All of the following must hold: the
            // date is past the very first day (day, week and month all 1), the pub has finished
            // opening (new_counter 0), no notice was sent yet, and the pub is more than one day
            // old.
            if (pu.PubStock() == 0)
            {
                if (Game.Instance.cur_day > 1 || (Game.Instance.cur_day == 1 && Game.Instance.cur_week > 1) || (Game.Instance.cur_day == 1 && Game.Instance.cur_week == 1 && Game.Instance.cur_month > 1))
                {
                    if (pu.new_counter == 0)
                    {
                        if (!pu._no_beer_message)
                        {
                            if (pu.days > 1)
                            {
                                if (this.company.companySprite == Game.Instance.companies[0].companySprite)//ваше пиво
                                {
                                    Game.Instance.MakeMessage(2, string.Empty, System.Array.IndexOf(Game.Instance.districts, pu.district), -1, -1, -1, 1f, -1, -1, -1);
                                }
                                // The flag is set even for rival pubs, although only the human
                                // company gets the visible message. It stops the notice from
                                // repeating on every call.
                                pu._no_beer_message = true;
                            }
                        }
                    }
                }
            }
        }
        // The wort is copied into an array so PreparedSuslo can change the suslo list without
        // breaking the loop.
        Suslo[] suslo_array = new Suslo[suslo.Count];//проходим по суслу
        for (int i = 0; i < suslo_array.Length; i++)
        {
            suslo_array[i] = suslo[i];
        }
        for (int i = 0; i < suslo_array.Length; i++)
        {
            // AddSuslo sets time to prepare_srok + 2. With prepare_srok 3, time starts at 5, and
            // PreparedSuslo runs on the fifth call.
            suslo_array[i].time--;
            if (suslo_array[i].time < 1)
            {
                // The wort receives this same Player component as its owner.
                suslo_array[i].PreparedSuslo(GetComponent<Player>());
            }
        }
    }

    /// <summary>
    /// Closes a day. It charges employees who worked short shifts, settles the income from tax
    /// bribes into each pub, calls EndDay on every pub, and for the human company opens the day
    /// summary window on a new overlay canvas.
    /// </summary>
    public void DayCount()
    {
        foreach (Employee e in employees)//проверяем работников на досрочный уход
        {
            // Each employee who worked under 8 hours costs 5 per missing hour. For example,
            // work_time 5 charges 5 × 3 = 15. The human company's boss at position 0 is skipped.
            if (e.work_time < 8 && !(company.companySprite == Game.Instance.companies[0].companySprite && employees.IndexOf(e) == 0))//босс себе не платит
            {
                money -= 5f * (8 - e.work_time);//с них вычитается 5 евро за каждый час
                cur_day_cost_employees += 5f * (8 - e.work_time);
                cur_week_cost_employees += 5f * (8 - e.work_time);
                cur_month_cost_employees += 5f * (8 - e.work_time);
                all_time_cost_employees += 5f * (8 - e.work_time);
            }
            // Every employee's hours are reset, including the exempt boss, so the next day starts
            // from zero.
            e.work_time = 0;//и сбрасываем время работы
        }
        if (pubs.Count > 0)//если у игроков есть пабы
        {
            // The pubs are copied before the loop because EndDay is a call into Pub.
            Pub[] p = new Pub[pubs.Count];
            for (int i = 0; i < p.Length; i++)
            {
                p[i] = pubs[i];
            }
            for (int i = 0; i < p.Length; i++)//проходим по всем пабам
            {
                // antitax_koef is a fraction of the day's pub income. It is credited to money and
                // to the "other" income counters, then zeroed so it cannot be paid twice.
                if (p[i].antitax_koef > 0)//если есть наценки из-за взяток налоговикам
                {
                    money += p[i].cur_day_income * p[i].antitax_koef;//добавляем к прибыли магазина долю с наценки
                    cur_day_income_other += p[i].cur_day_income * p[i].antitax_koef;
                    cur_week_income_other += p[i].cur_day_income * p[i].antitax_koef;
                    cur_month_income_other += p[i].cur_day_income * p[i].antitax_koef;
                    all_time_income_other += p[i].cur_day_income * p[i].antitax_koef;
                    p[i].cur_hour_income += p[i].cur_day_income * p[i].antitax_koef;
                    p[i].cur_day_income += p[i].cur_day_income * p[i].antitax_koef;
                    p[i].cur_week_income += p[i].cur_day_income * p[i].antitax_koef;
                    p[i].cur_month_income += p[i].cur_day_income * p[i].antitax_koef;
                    p[i].all_time_income += p[i].cur_day_income * p[i].antitax_koef;
                    p[i].antitax_koef = 0;//и обнуляем наценку
                }
                p[i].EndDay();//и заканчиваем день
            }
        }
        // Only the human company gets the summary UI. Rival days end silently.
        if (company.companySprite == Game.Instance.companies[0].companySprite)//если игрок есть человек, а не ИИ
        {
            // The new canvas is rendered in camera space on whichever of the map, main-menu or
            // brewing cameras is active, checked in that order. If none is active, worldCamera is
            // left as the prefab set it.
            Canvas c = Instantiate(Game.Instance.wCanvas);
            c.renderMode = RenderMode.ScreenSpaceCamera;
            if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
            {
                c.worldCamera = Game.Instance.mapCamera;
            }
            else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
            {
                c.worldCamera = Game.Instance.mainmenuCamera;
            }
            else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
            {
                c.worldCamera = Game.Instance.brewingCamera;
            }
            // Setting planeDistance to 1 keeps the overlay just in front of the chosen camera.
            c.planeDistance = 1f;
            // The canvas is registered as both active and blocking, so it counts in the stacking
            // order used below.
            Game.Instance.active_canvas.Add(c);
            Game.Instance.block_canvas.Add(c);
            // After the add, a count above 1 means another canvas is already open. The new one
            // sorts 10 above the one before it; a lone canvas gets 210.
            if (Game.Instance.active_canvas.Count > 1)
            {
                c.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
            }
            else
            {
                c.sortingOrder = 210;
            }
            c.GetComponent<UnityEngine.UI.CanvasScaler>().uiScaleMode = UnityEngine.UI.CanvasScaler.ScaleMode.ScaleWithScreenSize;
            // The scaler copies the map canvas's reference resolution and matches height fully, so
            // the summary scales like the map UI.
            c.GetComponent<UnityEngine.UI.CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<UnityEngine.UI.CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<UnityEngine.UI.CanvasScaler>().referenceResolution.y);
            c.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 1f;
            c.gameObject.SetActive(true);
            GameObject dit = Instantiate(Game.Instance.dayitogWindowPrefab, c.transform);
            DayItogWindow dw = dit.GetComponent<DayItogWindow>();
            dw.ShowDayItogWindow();
        }
    }

    /// <summary>
    /// Rolls the day counters for this company and its pubs. Each cur_day_* value is copied into
    /// old_day_* before being zeroed, and that order matters: zeroing first would lose yesterday's
    /// figures.
    /// </summary>
    public void DayStatistics()
    {
        foreach (Pub p in pubs)
        {
            // The pubs roll their own day statistics first, independent of the company counters
            // below.
            p.EndDayStatistics();
        }
        old_day_cost_agents = cur_day_cost_agents;
        old_day_cost_cars = cur_day_cost_cars;
        old_day_cost_employees = cur_day_cost_employees;
        old_day_cost_energy = cur_day_cost_energy;
        old_day_cost_other = cur_day_cost_other;
        old_day_cost_pubs = cur_day_cost_pubs;
        old_day_cost_raw = cur_day_cost_raw;
        old_day_cost_staff = cur_day_cost_staff;
        old_day_cost_taxes = cur_day_cost_taxes;
        old_day_cost_upgrades = cur_day_cost_upgrades;
        old_day_income_cheap = cur_day_income_cheap;
        old_day_income_elite = cur_day_income_elite;
        old_day_income_exclusive = cur_day_income_exclusive;
        old_day_income_other = cur_day_income_other;
        old_day_income_selected = cur_day_income_selected;
        old_day_income_swill = cur_day_income_swill;
        old_day_itog = cur_day_itog;
        old_day_produce_cheap = cur_day_produce_cheap;
        old_day_produce_elite = cur_day_produce_elite;
        old_day_produce_exclusive = cur_day_produce_exclusive;
        old_day_produce_qual = cur_day_produce_qual;
        old_day_produce_selected = cur_day_produce_selected;
        old_day_produce_swill = cur_day_produce_swill;
        old_day_sell_cheap = cur_day_sell_cheap;
        old_day_sell_elite = cur_day_sell_elite;
        old_day_sell_exclusive = cur_day_sell_exclusive;
        old_day_sell_qual = cur_day_sell_qual;
        old_day_sell_selected = cur_day_sell_selected;
        old_day_sell_swill = cur_day_sell_swill;
        cur_day_cost_agents = 0;
        cur_day_cost_cars = 0;
        cur_day_cost_employees = 0;
        cur_day_cost_energy = 0;
        cur_day_cost_other = 0;
        cur_day_cost_pubs = 0;
        cur_day_cost_raw = 0;
        cur_day_cost_staff = 0;
        cur_day_cost_taxes = 0;
        cur_day_cost_upgrades = 0;
        cur_day_income_cheap = 0;
        cur_day_income_elite = 0;
        cur_day_income_exclusive = 0;
        cur_day_income_other = 0;
        cur_day_income_selected = 0;
        cur_day_income_swill = 0;
        cur_day_itog = 0;
        cur_day_produce_cheap = 0;
        cur_day_produce_elite = 0;
        cur_day_produce_qual = 0;
        cur_day_produce_selected = 0;
        cur_day_produce_exclusive = 0;
        cur_day_produce_swill = 0;
        cur_day_sell_cheap = 0;
        cur_day_sell_elite = 0;
        cur_day_sell_exclusive = 0;
        cur_day_sell_qual = 0;
        cur_day_sell_selected = 0;
        cur_day_sell_swill = 0;

        // Rival companies then re-sort their AI sort lists through the AI component on the same
        // GameObject. The human company has none, so the call is skipped for it.
        if (company.companySprite != Game.Instance.companies[0].companySprite)
        {
            gameObject.GetComponent<AI>().ChangeAISortLists();
        }
    }

    /// <summary>
    /// Closes a week. Pubs run EndWeek, then every cur_week_* counter is copied into old_week_* and
    /// zeroed, in that order.
    /// </summary>
    public void WeekCount()
    {
        foreach (Pub p in pubs)
        {
            p.EndWeek();
        }
        old_week_cost_agents = cur_week_cost_agents;
        old_week_cost_cars = cur_week_cost_cars;
        old_week_cost_employees = cur_week_cost_employees;
        old_week_cost_energy = cur_week_cost_energy;
        old_week_cost_other = cur_week_cost_other;
        old_week_cost_pubs = cur_week_cost_pubs;
        old_week_cost_raw = cur_week_cost_raw;
        old_week_cost_staff = cur_week_cost_staff;
        old_week_cost_taxes = cur_week_cost_taxes;
        old_week_cost_upgrades = cur_week_cost_upgrades;
        old_week_income_cheap = cur_week_income_cheap;
        old_week_income_elite = cur_week_income_elite;
        old_week_income_exclusive = cur_week_income_exclusive;
        old_week_income_other = cur_week_income_other;
        old_week_income_selected = cur_week_income_selected;
        old_week_income_swill = cur_week_income_swill;
        old_week_itog = cur_week_itog;
        old_week_produce_cheap = cur_week_produce_cheap;
        old_week_produce_elite = cur_week_produce_elite;
        old_week_produce_exclusive = cur_week_produce_exclusive;
        old_week_produce_qual = cur_week_produce_qual;
        old_week_produce_selected = cur_week_produce_selected;
        old_week_produce_swill = cur_week_produce_swill;
        old_week_sell_cheap = cur_week_sell_cheap;
        old_week_sell_elite = cur_week_sell_elite;
        old_week_sell_exclusive = cur_week_sell_exclusive;
        old_week_sell_qual = cur_week_sell_qual;
        old_week_sell_selected = cur_week_sell_selected;
        old_week_sell_swill = cur_week_sell_swill;
        cur_week_cost_agents = 0;
        cur_week_cost_cars = 0;
        cur_week_cost_employees = 0;
        cur_week_cost_energy = 0;
        cur_week_cost_other = 0;
        cur_week_cost_pubs = 0;
        cur_week_cost_raw = 0;
        cur_week_cost_staff = 0;
        cur_week_cost_taxes = 0;
        cur_week_cost_upgrades = 0;
        cur_week_income_cheap = 0;
        cur_week_income_elite = 0;
        cur_week_income_exclusive = 0;
        cur_week_income_other = 0;
        cur_week_income_selected = 0;
        cur_week_income_swill = 0;
        cur_week_itog = 0;
        cur_week_produce_cheap = 0;
        cur_week_produce_elite = 0;
        cur_week_produce_qual = 0;
        cur_week_produce_selected = 0;
        cur_week_produce_exclusive = 0;
        cur_week_produce_swill = 0;
        cur_week_sell_cheap = 0;
        cur_week_sell_elite = 0;
        cur_week_sell_exclusive = 0;
        cur_week_sell_qual = 0;
        cur_week_sell_selected = 0;
        cur_week_sell_swill = 0;
    }

    /// <summary>
    /// Closes a month with the same copy-then-zero pattern over the month counters, after each
    /// pub's EndMonth.
    /// </summary>
    public void MonthCount()
    {
        foreach (Pub p in pubs)
        {
            p.EndMonth();
        }
        old_month_cost_agents = cur_month_cost_agents;
        old_month_cost_cars = cur_month_cost_cars;
        old_month_cost_employees = cur_month_cost_employees;
        old_month_cost_energy = cur_month_cost_energy;
        old_month_cost_other = cur_month_cost_other;
        old_month_cost_pubs = cur_month_cost_pubs;
        old_month_cost_raw = cur_month_cost_raw;
        old_month_cost_staff = cur_month_cost_staff;
        old_month_cost_taxes = cur_month_cost_taxes;
        old_month_cost_upgrades = cur_month_cost_upgrades;
        old_month_income_cheap = cur_month_income_cheap;
        old_month_income_elite = cur_month_income_elite;
        old_month_income_exclusive = cur_month_income_exclusive;
        old_month_income_other = cur_month_income_other;
        old_month_income_selected = cur_month_income_selected;
        old_month_income_swill = cur_month_income_swill;
        old_month_itog = cur_month_itog;
        old_month_produce_cheap = cur_month_produce_cheap;
        old_month_produce_elite = cur_month_produce_elite;
        old_month_produce_exclusive = cur_month_produce_exclusive;
        old_month_produce_qual = cur_month_produce_qual;
        old_month_produce_selected = cur_month_produce_selected;
        old_month_produce_swill = cur_month_produce_swill;
        old_month_sell_cheap = cur_month_sell_cheap;
        old_month_sell_elite = cur_month_sell_elite;
        old_month_sell_exclusive = cur_month_sell_exclusive;
        old_month_sell_qual = cur_month_sell_qual;
        old_month_sell_selected = cur_month_sell_selected;
        old_month_sell_swill = cur_month_sell_swill;
        cur_month_cost_agents = 0;
        cur_month_cost_cars = 0;
        cur_month_cost_employees = 0;
        cur_month_cost_energy = 0;
        cur_month_cost_other = 0;
        cur_month_cost_pubs = 0;
        cur_month_cost_raw = 0;
        cur_month_cost_staff = 0;
        cur_month_cost_taxes = 0;
        cur_month_cost_upgrades = 0;
        cur_month_income_cheap = 0;
        cur_month_income_elite = 0;
        cur_month_income_exclusive = 0;
        cur_month_income_other = 0;
        cur_month_income_selected = 0;
        cur_month_income_swill = 0;
        cur_month_itog = 0;
        cur_month_produce_cheap = 0;
        cur_month_produce_elite = 0;
        cur_month_produce_qual = 0;
        cur_month_produce_selected = 0;
        cur_month_produce_exclusive = 0;
        cur_month_produce_swill = 0;
        cur_month_sell_cheap = 0;
        cur_month_sell_elite = 0;
        cur_month_sell_exclusive = 0;
        cur_month_sell_qual = 0;
        cur_month_sell_selected = 0;
        cur_month_sell_swill = 0;
    }

    //устанавливаем завару
    public void AddRecipe(BeerSort sort)
    {
        //устанавливаем по префабу рецепта
        GameObject g = Instantiate(Game.Instance.recipePrefab, GameObject.Find("Recipes").transform);
        Recipe r = g.GetComponent<Recipe>();
        //заполняем рецепт
        r.sort = sort;
        r._branded = false;
        //добавляем в рецепты
        recipes.Add(r);
        //пользуемся бесплатными рецептами
        newrecipe_free--;
        // The sort is withdrawn from the pool of sorts still on offer only for the human company.
        // Rival recipe picks leave the pool unchanged.
        if (company.companySprite == Game.Instance.companies[0].companySprite)
        {
            Game.Instance.active_sorts.Remove(sort);
        }
        // Tip 93 is shown right after tip 92 has been seen, and only once. The same pattern guards
        // every tutorial step in this class.
        if (Game.Instance.tutorialSystem._info[92])
        {
            if (!Game.Instance.tutorialSystem._info[93])
            {
                Game.Instance.tutorialSystem.cur_infotip_number = 93;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
        }
    }

    /// <summary>
    /// Creates a branded recipe carrying its own quality, alcohol, sweetness and creativity plus a
    /// brand name. It goes into brands rather than recipes, so SortLearned does not see it, and
    /// SortPints finds its beer by name.
    /// </summary>
    public void AddBrand(BeerSort sort, int quality, int alco, int sweet, int crea,string brandName)
    {
        GameObject g = Instantiate(Game.Instance.recipePrefab, GameObject.Find("Recipes").transform);
        Recipe r = g.GetComponent<Recipe>();
        r.sort = sort;
        r.sort.sort_name = sort.sort_name;
        r._branded = true;
        r.quality = quality;
        r.alco = alco;
        r.sweet = sweet;
        r.crea = crea;
        r.brand = brandName;
        brands.Add(r);
    }

    /// <summary>
    /// Spawns a ready-beer batch under "Beers" with the given values and adds it to the warehouse.
    /// The note placeholder depends on the language flags and applies only to beer whose author is
    /// the human company.
    /// </summary>
    public void AddReadyBeer(BeerSort sort, string nam, int pints, int qual, int alco, int sweet, int crea, int srok, float price, BeerCompany com)
    {
        GameObject g = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform);
        Beer b = g.GetComponent<Beer>();
        b.sort = sort;
        b.beer_name = nam;
        b.pints = pints;
        b.quality = qual;
        b.beer_alcohol = alco;
        b.beer_sweetness = sweet;
        b.beer_creativity = crea;
        b.current_srok=srok;
        b.current_price = price;
        b.author = com;
        // The author passed in is checked here, not this instance's company, so a batch can carry
        // a different author.
        if (com.companySprite == Game.Instance.companies[0].companySprite)
        {
            if (Game.Instance._russian)
            {
                b.beer_note = "Для заметок";
            }
            else if (Game.Instance._english || Game.Instance._french)
            {
                b.beer_note = "Note";
            }
            else if (Game.Instance._german)
            {
                b.beer_note = "Notiz";
            }
            else if (Game.Instance._spanish)
            {
                b.beer_note = "Nota";
            }
        }
        else
        {
            // Rival batches get an empty note.
            b.beer_note = string.Empty;
        }
        readybeer.Add(b);//добавляем в продукцию завода
    }

    //списывание пива
    public void RemoveBeer(Beer b, int num_pints)
    {
        // Only a write-off of exactly the whole batch destroys it and removes it from readybeer.
        // Any other amount is subtracted from the batch.
        if (num_pints == b.pints)//если списывается вся партия - уничтожаем без восстановления
        {
            Destroy(b.gameObject);
            readybeer.Remove(b);
        }
        else b.pints -= num_pints;//иначе списываем пинты из партии
    }

    //звук выливания пива
    public void PourBeerAudio()
    {
        // Plays the pour-away sound at the global volume without changing any stock.
        Game.Instance.audioSource.PlayOneShot(Game.Instance.throw_away_audio, Game.Instance.sound_volume);
    }

    //добавление бройлера в массив
    public void AddBoiler(BrewingKettle kettle)
    {
        // Copies the template's name, price, sprite and capacity into a fresh instance and resets
        // its state to idle, clean and unstaffed. The chosen template is never put into the list
        // itself.
        GameObject g = Instantiate(Game.Instance.kettlePrefab, GameObject.Find("Boilers").transform);
        BrewingKettle b = g.GetComponent<BrewingKettle>();
        b.kettle_name = kettle.kettle_name;
        b.kettle_price = kettle.kettle_price;
        b.kettleSprite = kettle.kettleSprite;
        b.kettle_pints = kettle.kettle_pints;
        b.brew_suslo = null;
        b.brew_beer = null;
        b.impurity = 0;
        b._brewing = false;
        b._cleaning = false;
        b.worker = null;
        // chief links the kettle to its owning company.
        b.chief = company;
        boilers.Add(b);
    }

    //покупка бройлера
    public void BuyBoiler(KettleTab tab)
    {
        // Charges the kettle price as a "staff" cost across all four periods, then adds a copy of
        // the template. For example, a price of 1200 lowers money by 1200 and raises
        // cur_day_cost_staff by 1200.
        if (company.companySprite == Game.Instance.companies[0].companySprite)
        {
            Game.Instance.ICText(-tab.kettle.kettle_price);
        }
        money -= tab.kettle.kettle_price;//списание денег
        cur_day_cost_staff += tab.kettle.kettle_price;
        cur_week_cost_staff += tab.kettle.kettle_price;
        cur_month_cost_staff += tab.kettle.kettle_price;
        all_time_cost_staff += tab.kettle.kettle_price;
        AddBoiler(tab.kettle);//добавление в массив
        if (Game.Instance.tutorialSystem._info[89])
        {
            if (!Game.Instance.tutorialSystem._info[90])
            {
                Game.Instance.tutorialSystem.cur_infotip_number = 90;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
        }
    }

    //продажа бройлера
    public void SellBoiler(KettleTab tab)
    {
        if (company.companySprite == Game.Instance.companies[0].companySprite)//если ваша компания
        {
            foreach (Employee e in employees)
            {
                for (int i = 0; i < 15; i++)
                {
                    // Column 0 holds the task type and 3 means brewing. Column 3 holds the kettle
                    // position; entries equal to 1000 are left alone. With kettles at positions 0
                    // to 3 and position 1 sold, tasks on 2 and 3 become 1 and 2.
                    if (e.autoworks[i][0] == 3 && e.autoworks[i][3] != 1000 && e.autoworks[i][3] > boilers.IndexOf(tab.kettle))//смещаем автозадания на 1 влево
                    {
                        e.autoworks[i][3]--;
                    }
                    else if (e.autoworks[i][0] == 3 && e.autoworks[i][3] != 1000 && e.autoworks[i][3] == boilers.IndexOf(tab.kettle))//обнуляем ненужные автозадания
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            e.autoworks[i][j] = -1;
                        }
                    }
                }
            }
        }
        if (company.companySprite == Game.Instance.companies[0].companySprite)//если ваша компания
        {
            // The refund is the price divided by 4 and rounded to two decimals. A price of 1250
            // returns 312.5.
            Game.Instance.ICText((float)Math.Round(tab.kettle.kettle_price / 4f, 2));
        }
        money += (float)Math.Round(tab.kettle.kettle_price / 4f, 2);
        cur_day_income_other += (float)Math.Round((tab.kettle.kettle_price / 4f), 2);
        cur_week_income_other += (float)Math.Round((tab.kettle.kettle_price / 4f), 2);
        cur_month_income_other += (float)Math.Round((tab.kettle.kettle_price / 4f), 2);
        all_time_income_other += (float)Math.Round((tab.kettle.kettle_price / 4f), 2);
        // The kettle is removed from the list only after the auto-task loop, because that loop
        // needs IndexOf to find its current position.
        boilers.Remove(tab.kettle);//удаление из массива
        Destroy(tab.kettle.gameObject);//уничтожение в игре
    }

    //добавляем работника
    public void AddEmployee(string namestr)
    {
        GameObject g = Instantiate(Game.Instance.employeePrefab, GameObject.Find("Employees").transform);
        Employee e = g.GetComponent<Employee>();
        e.cur_job = null;
        e.cur_aa = null;
        e.time_last = 0;
        e.work_time = 0;
        e.chief = company;
        if (Game.Instance._russian)
        {
            e.note = "Для заметок";
        }
        else if (Game.Instance._english || Game.Instance._french)
        {
            e.note = "Note";
        }
        else if (Game.Instance._german)
        {
            e.note = "Notiz";
        }
        else if (Game.Instance._spanish)
        {
            e.note = "Nota";
        }
        for (int i = 0; i < 6; i++)
        {
            e.xp[i] = 0;
        }
        e.emp_name = namestr;//имя работника
        e._overauto = false;//автозадание переключено на ручной список часов работы
        // There are 15 rows, one per working hour. AutoWorks reads row cur_time - 8, so hour 8
        // maps to row 0 and hour 22 to row 14. Each row's first column holds the task type, and -1
        // means free.
        for (int i = 0; i < 15; i++)
        {
            e.autoworks[i] = new int[5];//по 15 строк в массиве на каждый час
            for (int j = 0; j < 5; j++)
            {
                e.autoworks[i][j] = -1;//установка задания по умолчанию - свободен (-1)
            }
        }
        // This check compares object references rather than sprites. Only the human company takes
        // the name out of the free-name pool.
        if (company == Game.Instance.companies[0])
        {
            Game.Instance.namelist.Remove(namestr);//убираем имя из списка свободных имен
        }

        employees.Add(e);
        if (Game.Instance.tutorialSystem._info[71])
        {
            if (!Game.Instance.tutorialSystem._info[72])
            {
                Game.Instance.tutorialSystem.cur_infotip_number = 72;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
        }
    }

    //уволить работника
    public void FireEmployee(Employee em)
    {
        if (em.autotrans.Count > 0)
        {
            foreach (AutoTransport at in em.autotrans)
            {
                Destroy(at.gameObject);
            }
            em.autotrans.Clear();
        }
        employees.Remove(em);
        // The name is returned to namelist regardless of which company fired the employee.
        Game.Instance.namelist.Add(em.emp_name);
        // Destroy is deferred by Unity, so reading em.chief on the next lines still works.
        Destroy(em.gameObject);
        if (em.chief.companySprite == Game.Instance.companies[0].companySprite)//если ваша компания
        {
            Game.Instance.ICText(-50f);
        }
        money -= 50f;
        cur_day_cost_employees += 50f;
        cur_week_cost_employees += 50f;
        cur_month_cost_employees += 50f;
        all_time_cost_employees += 50f;
    }

    /// <summary>
    /// Charges the district's pub price as an "other" cost, builds the pub with AddPub, then
    /// advances tutorial steps and tasks based on which district was chosen.
    /// </summary>
    public void OpenNewPub(District dis, BeerCompany com, string pname)
    {
        if (com.companySprite == Game.Instance.companies[0].companySprite) //если паб открыл сам игрок - обновляем всплывающую надпись и играем звук
        {
            Game.Instance.ICText(-dis.pub_cost);
            Game.Instance.audioSource.PlayOneShot(Game.Instance.open_new_pub_audio, Game.Instance.sound_volume);
        }

        money -= dis.pub_cost;
        cur_day_cost_other += dis.pub_cost;
        cur_week_cost_other += dis.pub_cost;
        cur_month_cost_other += dis.pub_cost;
        all_time_cost_other += dis.pub_cost;
        AddPub(dis, pname);//добавляем паб
        // AddPub has already added the new pub, so a count of 1 means this is the first pub and it
        // sits in district 0.
        if (Array.IndexOf(Game.Instance.districts, dis) == 0 && pubs.Count == 1)//открыли паб на окраине
        {
            // Outside the tutorial, the first pub completes task 0. During the tutorial it closes
            // the brewery and management panels and shows tip 38 instead.
            if (!Game.Instance.tutorialSystem._tutorial && !Game.Instance.tasksSystem.task_comlete[0])//если не обучение и установлена 0 задача
            {
                Game.Instance.tasksSystem.TaskComplete(); //засчитываем
            }
            else if (!Game.Instance.tutorialSystem._info[38])
            {
                Game.Instance.breweryPanel.gameObject.SetActive(false);
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.CheckWindows(false, false, false);
                Game.Instance.tutorialSystem.cur_infotip_number = 38;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
        }
        // Task 3 is completed by a pub in districts 1 to 3 once task 2 is done. Task 4 is
        // completed by a pub in district 4 or beyond once task 3 is done.
        if (Game.Instance.tasksSystem.task_comlete[2] && !Game.Instance.tasksSystem.task_comlete[3] && (Array.IndexOf(Game.Instance.districts, dis) == 1 || Array.IndexOf(Game.Instance.districts, dis) == 2 || Array.IndexOf(Game.Instance.districts, dis) == 3))
        {
            Game.Instance.tasksSystem.TaskComplete(); //засчитываем
        }
        else if (Game.Instance.tasksSystem.task_comlete[3] && !Game.Instance.tasksSystem.task_comlete[4] && Array.IndexOf(Game.Instance.districts, dis) > 3)
        {
            Game.Instance.tasksSystem.TaskComplete(); //засчитываем
        }
        if (!Game.Instance.tutorialSystem._info[109])
        {
            // Tip 109 fires the first time a pub opens in a district where some rival company
            // already has a pub.
            if (dis.alePub!=null||dis.bocksPub!=null||dis.demidoffPub!=null||dis.navticaPub!=null||dis.pivovarPub!=null||dis.tavernPub!=null)
            {
                Game.Instance.tutorialSystem.cur_infotip_number = 109;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
        }
    }
    //добавление паба
    public void AddPub(District district, string nam)
    {
        GameObject g = Instantiate(Game.Instance.pubPrefab, GameObject.Find("Pubs").transform);
        Pub p = g.GetComponent<Pub>();
        p.district = district;
        // Each rival company in Game.Instance.companies 1 to 6 has its own district slot. Any
        // other company, including the human one, writes playerPub.
        if (company == Game.Instance.companies[6])
        {
            Game.Instance.districts[Array.IndexOf(Game.Instance.districts, district)].pivovarPub = p;
        }
        else if (company == Game.Instance.companies[1])
        {
            Game.Instance.districts[Array.IndexOf(Game.Instance.districts, district)].bocksPub = p;
        }
        else if (company == Game.Instance.companies[2])
        {
            Game.Instance.districts[Array.IndexOf(Game.Instance.districts, district)].navticaPub = p;
        }
        else if (company == Game.Instance.companies[3])
        {
            Game.Instance.districts[Array.IndexOf(Game.Instance.districts, district)].demidoffPub = p;
        }
        else if (company == Game.Instance.companies[4])
        {
            Game.Instance.districts[Array.IndexOf(Game.Instance.districts, district)].tavernPub = p;
        }
        else if (company == Game.Instance.companies[5])
        {
            Game.Instance.districts[Array.IndexOf(Game.Instance.districts, district)].alePub = p;
        }
        else
        {
            Game.Instance.districts[Array.IndexOf(Game.Instance.districts, district)].playerPub = p;
        }
        p.chief = company;
        p.achievement2_counter = 0;
        p.pub_name = nam;
        p.popularity = 10f;
        p.mess = 0f;
        p.rent = 100f;
        p.popul_change = 0f;
        p.mess_change = 0f;
        p.beer_drink = 0;
        p.rent_change = 0f;
        p._open = false;
        p._justopen = false;
        p._justclose = false;
        p._penalty_close = false;
        p.no_portion = 0;
        p.free_time = 0;
        p.antitax_koef = 0;
        p.like_time = 0;
        p.dislike_time = 0;
        p.capacity = 50;
        p.verybad_num = 0;
        p.verygood_num = 0;
        p.bad_num = 0;
        p.good_num = 0;
        p.last_verybad = 0;
        // 24 * 3 gives 72. new_counter below uses the same value.
        p.small_event_counter = 24 * 3;
        // Both per-client arrays have 12 entries, matching the 12 client objects that BankruptPub
        // and DeletePub destroy.
        for (int i = 0; i < 12; i++)
        {
            p.clients_from_rival[i] = 0;
        }
        p.auto_bartender = null;
        p.auto_cleaner = null;
        p.auto_pr = null;
        p.auto_security = null;
        p.bartender = null;
        p.cleaner = null;
        p.security = null;
        p.antitax = null;
        p.pr = null;
        p.briber = null;
        p.scout = null;
        p.thief = null;
        p.bprovoker = null;
        p.pprovoker = null;
        p.antipr = null;
        p.spoiler = null;
        for (int i = 0; i < 12; i++)
        {
            p.client_no_drink[i] = 0;
            p.client_one_drink[i] = 0;
            p.client_two_drink[i] = 0;
            p.client_escape[i] = 0;
        }
        // Each upgrade is a new object that copies its name, sprite, price and info from
        // Game.Instance.pub_upgrades. Levels are therefore tracked per pub, not on the shared
        // templates.
        GameObject g1 = Instantiate(Game.Instance.pubupgradePrefab, GameObject.Find("PubUpgrades").transform);
        PubUpgrade pu1 = g1.GetComponent<PubUpgrade>();
        pu1.current_level = 0;
        pu1.pubupgrade_name = Game.Instance.pub_upgrades[0].pubupgrade_name;
        pu1.pubupgradeSprite = Game.Instance.pub_upgrades[0].pubupgradeSprite;
        pu1.price = Game.Instance.pub_upgrades[0].price;
        pu1.info = Game.Instance.pub_upgrades[0].info;
        p.pubups[0] = pu1;
        GameObject g2 = Instantiate(Game.Instance.pubupgradePrefab, GameObject.Find("PubUpgrades").transform);
        PubUpgrade pu2 = g2.GetComponent<PubUpgrade>();
        pu2.current_level = 0;
        pu2.pubupgrade_name = Game.Instance.pub_upgrades[1].pubupgrade_name;
        pu2.pubupgradeSprite = Game.Instance.pub_upgrades[1].pubupgradeSprite;
        pu2.price = Game.Instance.pub_upgrades[1].price;
        pu2.info = Game.Instance.pub_upgrades[1].info;
        p.pubups[1] = pu2;
        GameObject g3 = Instantiate(Game.Instance.pubupgradePrefab, GameObject.Find("PubUpgrades").transform);
        PubUpgrade pu3 = g3.GetComponent<PubUpgrade>();
        pu3.current_level = 0;
        pu3.pubupgrade_name = Game.Instance.pub_upgrades[2].pubupgrade_name;
        pu3.pubupgradeSprite = Game.Instance.pub_upgrades[2].pubupgradeSprite;
        pu3.price = Game.Instance.pub_upgrades[2].price;
        pu3.info = Game.Instance.pub_upgrades[2].info;
        p.pubups[2] = pu3;
        GameObject g4 = Instantiate(Game.Instance.pubupgradePrefab, GameObject.Find("PubUpgrades").transform);
        PubUpgrade pu4 = g4.GetComponent<PubUpgrade>();
        pu4.current_level = 0;
        pu4.pubupgrade_name = Game.Instance.pub_upgrades[3].pubupgrade_name;
        pu4.pubupgradeSprite = Game.Instance.pub_upgrades[3].pubupgradeSprite;
        pu4.price = Game.Instance.pub_upgrades[3].price;
        pu4.info = Game.Instance.pub_upgrades[3].info;
        p.pubups[3] = pu4;

        //ставим точку на карте
        ShowWaypoint(p);

        //настройка клиентов
        p.NoClients();

        p._active_brawl = false;
        p._active_proverka = false;
        p._active_visit = false;
        p._razvedka = false;
        p._brawl = false;
        p._proverka = false;
        p._proverka_catch = false;
        p.spy_detected = 0;
        p._need_up_capacity = false;
        p._succes_spy = false;
        // pubs.Add runs at the end, so a count of 0 here means this is the company's first pub. It
        // opens at once; any later pub waits 72 for new_counter to reach zero.
        if (pubs.Count == 0)//если открылся первый паб - он сразу открывается и количество клиентов ставим сразу по вместимости. Иначе - отсчет времени на покупку посетителей
        {
            p.new_counter = 0;
        }
        else
        {
            p.new_counter = 24 * 3;
        }
        p.days = 0;
        p._merge = false;
        //статистика
        for (int i = 0; i < 70; i++)
        {
            p.beers_cur_day[i] = 0;
            p.beers_old_day[i] = 0;
            p.beers_cur_week[i] = 0;
            p.beers_old_week[i] = 0;
            p.beers_cur_month[i] = 0;
            p.beers_old_month[i] = 0;
            p.beers_all_time[i] = 0;
        }
        pubs.Add(p);
    }

    //паб разорился
    public void BankruptPub(Pub p)
    {
        if (company.companySprite == Game.Instance.companies[0].companySprite)//если ваша компания
        {
            foreach (Employee e in employees)
            {
                for (int i = 0; i < 15; i++)
                {
                    // Column 1 holds a pub position; -1 and 1000 are skipped. Tasks on later pubs
                    // shift down by one, and tasks on this pub are wiped, as SellBoiler does for
                    // kettles.
                    if (e.autoworks[i][1] != -1 && e.autoworks[i][1] != 1000 && e.autoworks[i][1] > pubs.IndexOf(p))//смещаем автозадания на 1 влево
                    {
                        e.autoworks[i][1]--;
                    }
                    else if (e.autoworks[i][1] != -1 && e.autoworks[i][1] != 1000 && e.autoworks[i][1] == pubs.IndexOf(p))//аннулируем задания паба
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            e.autoworks[i][j] = -1;
                        }
                    }


                }
            }
        }
        // The cars are taken from the pub owner's Player through p.chief.pl, which need not be
        // this instance.
        foreach (Car c in p.chief.pl.cars)//обнулим авто доставки
        {
            if (c.destination_pub!=null && c.destination_pub == p)
            {
                c.StopTransporting();
            }
        }
        // Open pubs are closed and active cleaning, tax-evasion, bribe and PR work is stopped
        // before the objects are destroyed.
        if (p._open)
        {
            p.ClosePub();
        }
        if (p.cleaner != null)
        {
            p.StopCleaning();
        }
        if (p.antitax != null)
        {
            p.StopAntiTax();
        }
        if (p.briber != null)
        {
            p.CancelBribe();
        }
        if (p.pr != null)
        {
            p.pr.FinishJob(p.pr.cur_job);
        }
        foreach (Beer b in p.beer_sale)//уничтожаем все бутылки на продажу в пабе
        {
            Destroy(b.gameObject);
        }
        for (int i = 0; i < 12; i++)//ликвидируем клиентов
        {
            // The 12 client objects are destroyed one by one. clients must hold all 12.
            Destroy(p.clients[i].gameObject);
        }
        foreach (PubUpgrade up in p.pubups)
        {
            if (up != null)
            {
                Destroy(up.gameObject);
            }
        }
        // The slot is chosen by the owner's sprite. Only a pub owned by neither of the six rivals
        // clears playerPub and takes its district messages with it.
        if (p.chief.companySprite == Game.Instance.companies[1].companySprite)//удаляем метку в дистрикте управления
        {
            p.district.bocksPub = null;
        }
        else if (p.chief.companySprite == Game.Instance.companies[2].companySprite)
        {
            p.district.navticaPub = null;
        }
        else if (p.chief.companySprite == Game.Instance.companies[3].companySprite)
        {
            p.district.demidoffPub = null;
        }
        else if (p.chief.companySprite == Game.Instance.companies[4].companySprite)
        {
            p.district.tavernPub = null;
        }
        else if (p.chief.companySprite == Game.Instance.companies[5].companySprite)
        {
            p.district.alePub = null;
        }
        else if (p.chief.companySprite == Game.Instance.companies[6].companySprite)
        {
            p.district.pivovarPub = null;
        }
        else
        {
            p.district.playerPub = null;
            foreach (Message m in Game.Instance.active_messages.FindAll(x => x.event_district == p.district)) Destroy(m.gameObject);//сообщения о пабе уходят с ним
            Game.Instance.active_messages.RemoveAll(x => x.event_district == p.district);
        }
        // When a rival's pub fails, the human player receives 2 free recipes and the district's
        // pub price as "other" income. The rival company is then marked dead.
        if (p.chief.companySprite != Game.Instance.companies[0].companySprite)//если это не ваша компания
        {
            Game.Instance.player.newrecipe_free += 2;//+2 рецепта
            Game.Instance.ICText(p.district.pub_cost);//освободилось +пр.стоимости дистрикта в кошелек
            Game.Instance.player.money += p.district.pub_cost;
            Game.Instance.player.cur_day_income_other += p.district.pub_cost;
            Game.Instance.player.cur_week_income_other += p.district.pub_cost;
            Game.Instance.player.cur_month_income_other += p.district.pub_cost;
            Game.Instance.player.all_time_income_other += p.district.pub_cost;
            p.chief.pl._dead = true;//игрок, чей паб разорился, исключается из рейтингов
        }
        // The marker is removed from the district list before it is destroyed, so the district
        // never holds a destroyed waypoint.
        p.district.waypoints.Remove(p.waypoint);//удаляем точку с карты дистрикта
        Destroy(p.waypoint.gameObject);
        pubs.Remove(p);//удаляем в массиве
        // The popup is chosen by this instance's company, while the slot clearing above used the
        // pub's owner. The human company's own pubs also raise the district's bankruptcy counter.
        if (company.companySprite == Game.Instance.companies[0].companySprite)//если это ваша группа
        {
            p.district.bankrupt++;//счетчик банкротств увеличивается
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("Паб \"" + p.pub_name + "\"\r\nразорился!");
            }
            else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("Pub \"" + p.pub_name + "\"\r\nwent bankrupt!");
            }
            else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Kneipe \"" + p.pub_name + "\"\r\nging Bankrott!");
            }
            else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("Pub \"" + p.pub_name + "\"\r\na fait faillite!");
            }
            else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("Pub \"" + p.pub_name + "\"\r\nse fue a la quiebra!");
            }
        }
        else
        {
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("Ваш конкурент \"" + p.chief.company_name + "\"\r\nразорился!");
            }
            else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("Your competitor \"" + p.chief.company_name + "\"\r\nwent bankrupt!");
            }
            else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Ihr Konkurrent \"" + p.chief.company_name + "\"\r\nging Bankrott!");
            }
            else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("Votre concurrent \"" + p.chief.company_name + "\"\r\na fait faillite!");
            }
            else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("Tu competidor \"" + p.chief.company_name + "\"\r\nse ha quebrado!");
            }
        }
        // The pub object itself is destroyed last, after every other step has read its fields.
        Destroy(p.gameObject);//уничтожаем паб
    }

    //добавление тачки
    public void AddCar()
    {
        GameObject g = Instantiate(Game.Instance.carPrefab, GameObject.Find("Cars").transform);
        Car c = g.GetComponent<Car>();
        c.chief = company;
        c.driver = null;
        c.destination_pub = null;
        cars.Add(c);
    }

    //покупка служебной машины
    public void BuyCar(BeerCompany com)
    {
        if (com.companySprite == Game.Instance.companies[0].companySprite)//если играем сами
        {
            Game.Instance.ICText(-2000.0f);
        }
        money -= 2000;//покупка тачки за 2000
        cur_day_cost_cars += 2000;
        cur_week_cost_cars += 2000;
        cur_month_cost_cars += 2000;
        all_time_cost_cars += 2000;
        AddCar();
    }

    //продажа тачки
    public void SellCar(Car c)
    {
        if (company.companySprite == Game.Instance.companies[0].companySprite)//если играем сами
        {
            Game.Instance.ICText(500f);
        }
        money += 500;
        cur_day_income_other += 500;
        cur_week_income_other += 500;
        cur_month_income_other += 500;
        all_time_income_other += 500;
        foreach (Beer b in c.cargo)//удаляем товар на машине без компенсации
        {
            Destroy(b.gameObject);
        }
        cars.Remove(c);
        Destroy(c.gameObject);
    }

    //увеличение кол-ва солодового сырья заданного типа
    public void AddMalt(MaltType m, int n)
    {
        for (int i = 0; i < malt.Length; i++)
        {
            if (malt[i].maltSprite == m.maltSprite)
            {
                malt[i].num += n;
            }
        }
    }

    //покупка солодового сырья
    public void BuyMalt(MaltType mt, int n)
    {
        if (money < mt.malt_price / 4f)
        {
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("Недостаточно денег");
            }
            else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("Not enough money");
            }
            else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Nicht genug Geld");
            }
            else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("Pas assez d'argent");
            }
            else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("No hay suficiente dinero");
            }
            return;
        }
        // Zero units exits here, after the money check, so a zero purchase with too little money
        // still shows the popup.
        if (n == 0) return;
        Game.Instance.ICText(-(n * mt.malt_price / 4f));
        money -= n * mt.malt_price / 4f;//денежное обновление
        cur_day_cost_raw += n * mt.malt_price / 4f;
        cur_week_cost_raw += n * mt.malt_price / 4f;
        cur_month_cost_raw += n * mt.malt_price / 4f;
        all_time_cost_raw += n * mt.malt_price / 4f;
        AddMalt(mt, n);


        // When the info tab is open, the label is refreshed as stock/capacity through
        // Game.Instance.player. With 4000 pints of brewery, capacity shows 100.
        if (Game.Instance.breweryPanel.scrollView3.gameObject.activeInHierarchy)
        {
            Game.Instance.breweryPanel.content3.GetComponent<InfoPanel>().headtabs[0].dopText.text = Game.Instance.player.RawStock().ToString() + "/" + (75 + 25 * Game.Instance.player.brewery_size / 4000).ToString();
        }

        // Tip 13 appears once the first malt, hop and yeast slots hold enough for a first brew: at
        // least 4, 1 and 1 units.
        if (Game.Instance.tutorialSystem._info[12] && !Game.Instance.tutorialSystem._info[13] && malt[0].num >= 4 && hop[0].num >= 1 && yeast[0].num >= 1)
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 13;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }

    //выбрасывание солодового сырья
    public void ThrowMalt(MaltType mtype, int n)
    {
        for (int i = 0; i < malt.Length; i++)
        {
            if (malt[i].maltSprite == mtype.maltSprite)
            {
                malt[i].num -= n;
            }
        }
        if (Game.Instance.breweryPanel.scrollView3.gameObject.activeInHierarchy)
        {
            Game.Instance.breweryPanel.content3.GetComponent<InfoPanel>().headtabs[0].dopText.text = Game.Instance.player.RawStock().ToString() + "/" + (75 + 25 * Game.Instance.player.brewery_size / 4000).ToString();
        }
    }
    //увеличение кол-ва хмели заданного типа
    public void AddHop(HopType h, int n)
    {
        for (int i = 0; i < hop.Length; i++)
        {
            if (hop[i].hopSprite == h.hopSprite)
            {
                hop[i].num += n;
            }
        }
    }

    //покупка хмели
    public void BuyHop(HopType ht, int n)
    {
        if (money < ht.hop_price / 4f)
        {
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("Недостаточно денег");
            }
            else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("Not enough money");
            }
            else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Nicht genug Geld");
            }
            else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("Pas assez d'argent");
            }
            else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("No hay suficiente dinero");
            }
            return;
        }
        if (n == 0) return;
        Game.Instance.ICText(-(n * ht.hop_price / 4f));
        money -= n * ht.hop_price / 4f;
        cur_day_cost_raw += n * ht.hop_price / 4f;
        cur_week_cost_raw += n * ht.hop_price / 4f;
        cur_month_cost_raw += n * ht.hop_price / 4f;
        all_time_cost_raw += n * ht.hop_price / 4f;
        AddHop(ht, n);
        if (Game.Instance.breweryPanel.scrollView3.gameObject.activeInHierarchy)
        {
            Game.Instance.breweryPanel.content3.GetComponent<InfoPanel>().headtabs[0].dopText.text = Game.Instance.player.RawStock().ToString() + "/" + (75 + 25 * Game.Instance.player.brewery_size / 4000).ToString();
        }
        if (Game.Instance.tutorialSystem._info[12] && !Game.Instance.tutorialSystem._info[13] && malt[0].num >= 4 && hop[0].num >= 1 && yeast[0].num >= 1)
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 13;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }

    //выбрасывание хмеля
    public void ThrowHop(HopType htype, int n)
    {
        for (int i = 0; i < hop.Length; i++)
        {
            if (hop[i].hopSprite == htype.hopSprite)
            {
                hop[i].num -= n;
            }
        }
        if (Game.Instance.breweryPanel.scrollView3.gameObject.activeInHierarchy)
        {
            Game.Instance.breweryPanel.content3.GetComponent<InfoPanel>().headtabs[0].dopText.text = Game.Instance.player.RawStock().ToString() + "/" + (75 + 25 * Game.Instance.player.brewery_size / 4000).ToString();
        }
    }
    //увеличение кол-ва дрожжей заданного типа
    public void AddYeast(YeastType y, int n)
    {
        for (int i = 0; i < yeast.Length; i++)
        {
            if (yeast[i].yeastSprite == y.yeastSprite)
            {
                yeast[i].num += n;
            }
        }
    }

    //покупка дрожжей
    public void BuyYeast(YeastType yt, int n)
    {
        if (money < yt.yeast_price / 4f)
        {
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("Недостаточно денег");
            }
            else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("Not enough money");
            }
            else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Nicht genug Geld");
            }
            else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("Pas assez d'argent");
            }
            else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("No hay suficiente dinero");
            }
            return;
        }
        if (n == 0) return;
        Game.Instance.ICText(-(n * yt.yeast_price / 4f));
        money -= n * yt.yeast_price / 4f;
        cur_day_cost_raw += n * yt.yeast_price / 4f;
        cur_week_cost_raw += n * yt.yeast_price / 4f;
        cur_month_cost_raw += n * yt.yeast_price / 4f;
        all_time_cost_raw += n * yt.yeast_price / 4f;
        AddYeast(yt, n);
        if (Game.Instance.breweryPanel.scrollView3.gameObject.activeInHierarchy)
        {
            Game.Instance.breweryPanel.content3.GetComponent<InfoPanel>().headtabs[0].dopText.text = Game.Instance.player.RawStock().ToString() + "/" + (75 + 25 * Game.Instance.player.brewery_size / 4000).ToString();
        }
        if (Game.Instance.tutorialSystem._info[12] && !Game.Instance.tutorialSystem._info[13] && malt[0].num >= 4 && hop[0].num >= 1 && yeast[0].num >= 1)
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 13;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }

    //выбрасывание дрожжей
    public void ThrowYeast(YeastType ytype, int n)
    {
        for (int i = 0; i < yeast.Length; i++)
        {
            if (yeast[i].yeastSprite == ytype.yeastSprite)
            {
                yeast[i].num -= n;
            }
        }
        if (Game.Instance.breweryPanel.scrollView3.gameObject.activeInHierarchy)
        {
            Game.Instance.breweryPanel.content3.GetComponent<InfoPanel>().headtabs[0].dopText.text = Game.Instance.player.RawStock().ToString() + "/" + (75 + 25 * Game.Instance.player.brewery_size / 4000).ToString();
        }
    }
    //увеличение кол-ва добавок заданного типа
    public void AddAddi(AddiType a, int n)
    {
        for (int i = 0; i < addis.Length; i++)
        {
            if (addis[i].addiSprite == a.addiSprite)
            {
                addis[i].num += n;
            }
        }
    }

    //покупка добавок
    public void BuyAddi(AddiType at, int n)
    {
        if (money < at.addi_price / 4f)
        {
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("Недостаточно денег");
            }
            else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("Not enough money");
            }
            else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Nicht genug Geld");
            }
            else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("Pas assez d'argent");
            }
            else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("No hay suficiente dinero");
            }
            return;
        }
        if (n == 0) return;
        Game.Instance.ICText(-(n * at.addi_price / 4f));
        money -= n * at.addi_price / 4f;
        cur_day_cost_raw += n * at.addi_price / 4f;
        cur_week_cost_raw += n * at.addi_price / 4f;
        cur_month_cost_raw += n * at.addi_price / 4f;
        all_time_cost_raw += n * at.addi_price / 4f;
        AddAddi(at, n);
        if (Game.Instance.breweryPanel.scrollView3.gameObject.activeInHierarchy)
        {
            Game.Instance.breweryPanel.content3.GetComponent<InfoPanel>().headtabs[0].dopText.text = Game.Instance.player.RawStock().ToString() + "/" + (75 + 25 * Game.Instance.player.brewery_size / 4000).ToString();
        }
    }

    //выбрасывание добавок
    public void ThrowAddi(AddiType atype, int n)
    {
        for (int i = 0; i < addis.Length; i++)
        {
            if (addis[i].addiSprite == atype.addiSprite)
            {
                addis[i].num -= n;
            }
        }
        if (Game.Instance.breweryPanel.scrollView3.gameObject.activeInHierarchy)
        {
            Game.Instance.breweryPanel.content3.GetComponent<InfoPanel>().headtabs[0].dopText.text = Game.Instance.player.RawStock().ToString() + "/" + (75 + 25 * Game.Instance.player.brewery_size / 4000).ToString();
        }
    }

    //добавление сусла по методу аналогично прибавлению варенного пива
    public void AddSuslo(Beer b)
    {
        GameObject g = Instantiate(Game.Instance.susloPrefab, GameObject.Find("Suslos").transform);
        Suslo s = g.GetComponent<Suslo>();
        s.beer = b;
        s.sort = b.sort;
        s.pints = b.pints;
        s.susloSprite = Game.Instance.susloSprite;
        s.time = b.sort.prepare_srok + 2;
        suslo.Add(s);//добавляем в массив
    }

    //выливание сусла
    public void PourSuslo(Suslo sus, int num_pints)
    {
        if (company.companySprite == Game.Instance.companies[0].companySprite)//если это ваша компания
        {
            Game.Instance.audioSource.PlayOneShot(Game.Instance.throw_away_audio, Game.Instance.sound_volume);
        }
        if (num_pints == sus.pints)//если выбрасывать все, то уничтожаем жестко и безвозвратно
        {
            Destroy(sus.beer.gameObject);
            Destroy(sus.gameObject);
            suslo.Remove(sus);
        }
        else//иначе просто списываем пинты
        {
            sus.pints -= num_pints;
            sus.beer.pints = sus.pints;
        }
    }

    //возвращаем число свободных в данный момент работников
    public int SetFreeEmployees()
    {
        int free_employees = 0;
        if (Game.Instance.cur_time != 0 && Game.Instance.cur_time != 24) //в полночь свободных работников нет
        {
            foreach (Employee e in employees)
            {
                if (e.cur_job == null)
                {
                    // && binds tighter than ||, so an idle employee counts if it is the human
                    // company's boss or has worked fewer than 8 hours. With work_time 8, only the
                    // boss still counts.
                    if (company.companySprite == Game.Instance.companies[0].companySprite && employees.IndexOf(e) == 0 || e.work_time < 8)
                    {
                        free_employees++;
                    }
                }
            }
        }
        return free_employees;
    }

    //считаем количество работников без текущего задания
    public int FreeEmployees()
    {
        int free_employees = 0;
        foreach (Employee e in employees)
        {
            if (e.cur_job == null)
            {
                free_employees++;
            }
        }
        return free_employees;
    }

    //число машин, пустых в данный момент
    public int EmptyCars()
    {
        int empty_cars = 0;
        foreach (Car c in cars)
        {
            if (c.CargoPints() == 0)
            {
                empty_cars++;
            }
        }
        return empty_cars;
    }

    //возвращаем число свободных в данный момент машин
    public int SetFreeCars()
    {
        int free_cars = 0;
        foreach (Car c in cars)
        {
            if (c.destination_pub == null)
            {
                free_cars++;
            }
        }
        return free_cars;
    }

    /// <summary>
    /// Counts pubs whose stock is below their storage limit of 1600 plus 400 per level of upgrade
    /// 1. At level 2 the limit is 2400.
    /// </summary>
    public int SetFreePubs()
    {
        int free_pubs = 0;
        foreach (Pub p in pubs)
        {
            if (p.OccupiedPubStock() < (1600 + 400 * p.pubups[1].current_level))
            {
                free_pubs++;
            }
        }
        return free_pubs;
    }

    /// <summary>
    /// Counts cars that are both without a destination and empty, combining EmptyCars and
    /// SetFreeCars.
    /// </summary>
    public int SetNotFullCars()
    {
        int free_cars = 0;
        foreach (Car c in cars)
        {
            if (c.destination_pub == null && c.CargoPints() == 0)
            {
                free_cars++;
            }
        }
        return free_cars;
    }

    //возвращаем число незанятых в данный момент бройлеров
    public int SetFreeBoilers()
    {
        int free_boilers = 0;
        foreach (BrewingKettle b in boilers)
        {
            if (!b._brewing && !b._cleaning)
            {
                free_boilers++;
            }
        }
        return free_boilers;
    }

    //возвращаем число незанятых в данный момент бройлеров с загрязнением
    public int SetDirtyBoilers()
    {
        int dirty_boilers = 0;
        foreach (BrewingKettle b in boilers)
        {
            if (!b._brewing && !b._cleaning && b.impurity > 0)
            {
                dirty_boilers++;
            }
        }
        return dirty_boilers;
    }

    //увеличение размера завода
    public void UpSizeBrewery()
    {
        if (company.companySprite == Game.Instance.companies[0].companySprite)//если играем сами
        {
            Game.Instance.ICText(-1500.0f);
        }
        money -= 1500; //увеличиваем на 4000 пинт за 1500 евро
        cur_day_cost_other += 1500;
        cur_week_cost_other += 1500;
        cur_month_cost_other += 1500;
        all_time_cost_other += 1500;
        brewery_size += 4000;
        if (Game.Instance.tutorialSystem._info[88])
        {
            if (!Game.Instance.tutorialSystem._info[89])
            {
                Game.Instance.tutorialSystem.cur_infotip_number = 89;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
        }
    }

    //улучшение надстроек
    public void SkillUpgrade(SkillTab tab)
    {
        expa_free--;//-1 опыт
        int n;
        if (tab.skill.skillSprite == Game.Instance.skills[0].skillSprite)//выясняем какая именно надстройка улучцшается
        {
            n = 0;
        }
        else if (tab.skill.skillSprite == Game.Instance.skills[1].skillSprite)
        {
            n = 1;
        }
        else if (tab.skill.skillSprite == Game.Instance.skills[2].skillSprite)
        {
            n = 2;
        }
        else
        {
            n = 3;
        }
        skills[n].current_level++; //повышаем ее уровень
        if (Game.Instance.tutorialSystem._info[97])
        {
            if (!Game.Instance.tutorialSystem._info[98])
            {
                Game.Instance.tutorialSystem.cur_infotip_number = 98;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
        }
    }

    //покупка улучшения паба
    public void BuyPubUpgrade(string str)
    {
        if (str == "UpgradePubButton1")
        {
            if (company.companySprite == Game.Instance.companies[0].companySprite)//если играем сами
            {
                Game.Instance.ICText(-Game.Instance.pub_upgrades[0].price);
            }
            money -= Game.Instance.pub_upgrades[0].price;//снимаем деньги
            cur_day_cost_upgrades += Game.Instance.pub_upgrades[0].price;
            cur_week_cost_upgrades += Game.Instance.pub_upgrades[0].price;
            cur_month_cost_upgrades += Game.Instance.pub_upgrades[0].price;
            all_time_cost_upgrades += Game.Instance.pub_upgrades[0].price;
        }
        else if (str == "UpgradePubButton2")
        {
            if (company.companySprite == Game.Instance.companies[0].companySprite)//если играем сами
            {
                Game.Instance.ICText(-Game.Instance.pub_upgrades[1].price);//списываем сумму в строку денег
            }

            money -= Game.Instance.pub_upgrades[1].price;
            cur_day_cost_upgrades += Game.Instance.pub_upgrades[1].price;
            cur_week_cost_upgrades += Game.Instance.pub_upgrades[1].price;
            cur_month_cost_upgrades += Game.Instance.pub_upgrades[1].price;
            all_time_cost_upgrades += Game.Instance.pub_upgrades[1].price;
        }
        else if (str == "UpgradePubButton3")
        {
            if (company.companySprite == Game.Instance.companies[0].companySprite)//если играем сами
            {
                Game.Instance.ICText(-Game.Instance.pub_upgrades[2].price);
            }
            money -= Game.Instance.pub_upgrades[2].price;
            cur_day_cost_upgrades += Game.Instance.pub_upgrades[2].price;
            cur_week_cost_upgrades += Game.Instance.pub_upgrades[2].price;
            cur_month_cost_upgrades += Game.Instance.pub_upgrades[2].price;
            all_time_cost_upgrades += Game.Instance.pub_upgrades[2].price;
        }
        else if (str == "UpgradePubButton4")
        {
            if (company.companySprite == Game.Instance.companies[0].companySprite)//если играем сами
            {
                Game.Instance.ICText(-Game.Instance.pub_upgrades[3].price);
            }
            money -= Game.Instance.pub_upgrades[3].price;
            cur_day_cost_upgrades += Game.Instance.pub_upgrades[3].price;
            cur_week_cost_upgrades += Game.Instance.pub_upgrades[3].price;
            cur_month_cost_upgrades += Game.Instance.pub_upgrades[3].price;
            all_time_cost_upgrades += Game.Instance.pub_upgrades[3].price;
        }
        if (Game.Instance.tutorialSystem._info[94])
        {
            if (!Game.Instance.tutorialSystem._info[95])
            {
                Game.Instance.tutorialSystem.cur_infotip_number = 95;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
        }
    }

    //взятка налоговикам
    public void Bribe(Pub pb, Employee emp)
    {
        if (emp.chief.companySprite == Game.Instance.companies[0].companySprite)//если играем сами
        {
            Game.Instance.ICText(-pb.district.bribe_cost);
        }
        money -= pb.district.bribe_cost;//списываем деньги
        cur_day_cost_other += pb.district.bribe_cost;
        cur_week_cost_other += pb.district.bribe_cost;
        cur_month_cost_other += pb.district.bribe_cost;
        all_time_cost_other += pb.district.bribe_cost;
        pb.cur_hour_cost += pb.district.bribe_cost;
        pb.cur_day_cost += pb.district.bribe_cost;
        pb.cur_week_cost += pb.district.bribe_cost;
        pb.cur_month_cost += pb.district.bribe_cost;
        pb.all_time_cost += pb.district.bribe_cost;
        pb.StartBribe(emp);//назначаем работника, дающего взятку
    }

    //выполнение трюка
    public void MakeAgentAction(AgentAction aa, Pub p, Employee agent)
    {
        if (agent.chief.companySprite == Game.Instance.companies[0].companySprite)//если играем сами
        {
            Game.Instance.ICText(-aa.CurrentCost(p, agent));
        }
        money -= aa.CurrentCost(p, agent);//списывем сумму с выбранных параметров за трюк
        cur_day_cost_agents += aa.CurrentCost(p, agent);
        cur_week_cost_agents += aa.CurrentCost(p, agent);
        cur_month_cost_agents += aa.CurrentCost(p, agent);
        all_time_cost_agents += aa.CurrentCost(p, agent);
    }

    //возвращение стоимости трюка
    public void ReturnAACost(AgentAction aa)
    {
        if (company.companySprite == Game.Instance.companies[0].companySprite)//если играем сами
        {
            Game.Instance.ICText(aa.cost);
        }
        money += aa.cost;//возвращаем себестоимость трюка
        cur_day_cost_agents -= aa.cost;
        cur_week_cost_agents -= aa.cost;
        cur_month_cost_agents -= aa.cost;
        all_time_cost_agents -= aa.cost;
    }

    //назначение точки на карте дистрикта
    public void ShowWaypoint(Pub p)
    {
        GameObject g = Instantiate(Game.Instance.waypointPrefab, GameObject.Find("Waypoints").transform);
        Waypoint w = g.GetComponent<Waypoint>();
        if (p.chief.companySprite == Game.Instance.companies[0].companySprite)//если играем сами
        {
            w.waypointSprite.sprite = Game.Instance.player_waypoint;
        }
        else
        {
            w.waypointSprite.sprite = Game.Instance.enemy_waypoint;
        }
        w.companyLogo.sprite = p.chief.companySprite;//логотип компании
        w.pub = p;
        p.waypoint = w;//точка со ссылкой на паб
        p.district.waypoints.Add(w);
        p.waypoint.PlaceWaypoint();
    }

    //выпадение комиссионных/гонорарных событий
    public void MoneyEvent(float mon)
    {
        if (mon > 0)
        {
            Game.Instance.ICText(mon);
            money += mon;
            cur_day_income_other += mon;
            cur_week_income_other += mon;
            cur_month_income_other += mon;
            all_time_income_other += mon;
        }
        else
        {
            Game.Instance.ICText(mon);
            money -= Mathf.Abs(mon);
            cur_day_cost_other += Mathf.Abs(mon);
            cur_week_cost_other += Mathf.Abs(mon);
            cur_month_cost_other += Mathf.Abs(mon);
            all_time_cost_other += Mathf.Abs(mon);
        }
    }

    //вспомогательный метод для проверки рецепта пива на предмет его заваренности
    public bool SortLearned(BeerSort so)
    {
        foreach (Recipe r in recipes)
        {
            if (r.sort == so)
            {
                return true;
            }
        }
        return false;
    }

    //считаем кол-во средних бройлеров
    public int MediumBoilers()
    {
        List<BrewingKettle> k = new List<BrewingKettle>();
        foreach (BrewingKettle b in boilers)
        {
            if (b.kettleSprite == Game.Instance.kettles[1].kettleSprite)
            {
                k.Add(b);
            }
        }
        return k.Count;
    }

    //считаем кол-во пабов в загородных дистриктах - для ачивки
    public int SuburbanPubs()
    {
        List<District> d = new List<District>();
        for (int i = 1; i < 4; i++)
        {
            if (Game.Instance.districts[i].playerPub != null)
            {
                d.Add(Game.Instance.districts[i]);
            }
        }
        return d.Count;
    }

    //считаем кол-во пабов без конкурентов для ачивки
    public int PubsWithoutEnemies()
    {
        List<District> d = new List<District>();
        for (int i = 4; i < 14; i++)
        {
            if (Game.Instance.districts[i].bocksPub == null && Game.Instance.districts[i].navticaPub == null && Game.Instance.districts[i].demidoffPub == null && Game.Instance.districts[i].tavernPub == null && Game.Instance.districts[i].alePub == null && Game.Instance.districts[i].pivovarPub == null && Game.Instance.districts[i].playerPub != null)
            {
                d.Add(Game.Instance.districts[i]);
            }
        }
        return d.Count;
    }

    //считаем кол-во пабов с конкурентами для ачивки
    public int PubsWithEnemies()
    {
        List<District> d = new List<District>();
        for (int i = 4; i < 14; i++)
        {
            if (Game.Instance.districts[i].bocksPub != null || Game.Instance.districts[i].navticaPub != null)
            {
                if (Game.Instance.districts[i].demidoffPub != null && Game.Instance.districts[i].tavernPub != null && Game.Instance.districts[i].alePub != null && Game.Instance.districts[i].pivovarPub != null && Game.Instance.districts[i].playerPub != null)
                {
                    d.Add(Game.Instance.districts[i]);
                }
            }
        }
        return d.Count;
    }

    //считаем кол-во популярных пабов
    public int PopularPubs()
    {
        int pops = 0;
        foreach (Pub p in pubs)
        {
            if (p.new_counter == 0 && p.popularity >= 95)
            {
                pops += 1;
            }
        }
        return pops;
    }

    //подсчет числа уже работающих пабов
    public int ActivePubs()
    {
        int act = 0;
        foreach (Pub p in pubs)
        {
            if (p.new_counter == 0)
            {
                act += 1;
            }
        }
        return act;
    }

    //пиво для фестиваля
    public int SortsForFest()
    {
        List<BeerSort> fest_beer = new List<BeerSort>();
        foreach (Recipe r in recipes)
        {
            // Index 1 of sort_alcohol is compared against 35 for the weak beer. The strong search
            // compares index 0 against 65.
            if (r.sort.sort_category == Game.Instance.categories[1] && r.sort.sort_alcohol[1] < 35)//поиск слабого
            {
                fest_beer.Add(r.sort);
                break;
            }
        }
        foreach (Recipe r in recipes)
        {
            if (r.sort.sort_category == Game.Instance.categories[1] && r.sort.sort_alcohol[0] > 65)//поиск крепкого
            {
                fest_beer.Add(r.sort);
                break;
            }
        }
        foreach (Recipe r in recipes)
        {
            if (r.sort.sort_category == Game.Instance.categories[1] && r.sort.sort_sweetness[1] < 35)//поиск горького
            {
                fest_beer.Add(r.sort);
                break;
            }
        }
        foreach (Recipe r in recipes)
        {
            if (r.sort.sort_category == Game.Instance.categories[1] && r.sort.sort_sweetness[0] > 65)//поиск сладкого
            {
                fest_beer.Add(r.sort);
                break;
            }
        }
        foreach (Recipe r in recipes)
        {
            if (r.sort.sort_category == Game.Instance.categories[1] && r.sort.sort_creativity[0] > 65)//поиск креативного
            {
                fest_beer.Add(r.sort);
                break;
            }
        }
        return fest_beer.Count;
    }

    //существует ли закрытый паб без закрытия из-за штрафа, требуемого для квеста
    public bool ClosedPubs()
    {
        foreach (Pub p in pubs)
        {
            if (!p._open && p.new_counter == 0 && !p._penalty_close)
            {
                return true;
            }
        }
        return false;
    }

    //выявить лучшего бармена
    public Employee BestBartender()
    {
        Employee best = null;
        foreach (Employee e in employees)
        {
            if (e.cur_job == null || e.cur_job.job_icon == Game.Instance.jobs[0].job_icon)
            {
                best = e;
                break;
            }
        }
        if (best != null)
        {
            foreach (Employee e in employees)
            {
                if (e.cur_job == null || e.cur_job.job_icon == Game.Instance.jobs[0].job_icon)
                {
                    if (e.xp[1] > best.xp[1])
                    {
                        best = e;
                    }
                }
            }
        }
        return best;
    }

    //выявить уборщика (работник с наименьшим средним опытом)
    public Employee BestCleaner()
    {
        Employee best = null;
        foreach (Employee e in employees)
        {
            if (e.cur_job == null || e.cur_job.job_icon == Game.Instance.jobs[0].job_icon)
            {
                best = e;
                break;
            }
        }
        if (best != null)
        {
            foreach (Employee e in employees)
            {
                if (e.cur_job == null || e.cur_job.job_icon == Game.Instance.jobs[0].job_icon)
                {
                    if ((e.xp[0] + e.xp[1] + e.xp[2] + e.xp[3] + e.xp[4] + e.xp[5]) / 6 < (best.xp[0] + best.xp[1] + best.xp[2] + best.xp[3] + best.xp[4] + best.xp[5]) / 6)
                    {
                        best = e;
                    }
                }
            }
        }
        return best;
    }

    //выявить лучшего охранника
    public Employee BestSecurity()
    {
        Employee best = null;
        foreach (Employee e in employees)
        {
            if (e.cur_job == null || e.cur_job.job_icon == Game.Instance.jobs[0].job_icon)
            {
                best = e;
                break;
            }
        }
        if (best != null)
        {
            foreach (Employee e in employees)
            {
                if (e.cur_job == null || e.cur_job.job_icon == Game.Instance.jobs[0].job_icon)
                {
                    if (e.xp[3] > best.xp[3])
                    {
                        best = e;
                    }
                }
            }
        }
        return best;
    }

    //выявить лучшего расклейщика
    public Employee BestPR()
    {
        Employee best = null;
        foreach (Employee e in employees)
        {
            if (e.cur_job == null || e.cur_job.job_icon == Game.Instance.jobs[0].job_icon)
            {
                best = e;
                break;
            }
        }
        if (best != null)
        {
            foreach (Employee e in employees)
            {
                if (e.cur_job == null || e.cur_job.job_icon == Game.Instance.jobs[0].job_icon)
                {
                    if (e.xp[2] > best.xp[2])
                    {
                        best = e;
                    }
                }
            }
        }
        return best;
    }

    //поглощение компании конкурента
    public void MergeEnemy(Player pl, int c)
    {
        // The name is saved first because the later steps strip the rival of its pub.
        string s = pl.company.company_name;
        if (pl.pubs[0].security != null)//охранник
        {
            pl.pubs[0].StopSecure();
        }
        if (pl.pubs[0].pr != null)//пиар
        {
            pl.pubs[0].StopPR();
        }
        if (pl.pubs[0].briber != null)//взятка
        {
            pl.pubs[0].StopBribe();
        }
        if (pl.pubs[0].antitax != null)//антиналог
        {
            pl.pubs[0].StopAntiTax();
        }
        if (pl.pubs[0].cleaner != null)//уборка
        {
            pl.pubs[0].StopCleaning();
        }
        if (pl.pubs[0].bartender != null)//бармен
        {
            pl.pubs[0].ClosePub();
        }
        foreach (Car c1 in pl.cars)//авто поставок
        {
            if (c1.destination_pub != null)
            {
                c1.StopTransporting();
            }
        }
        // The district slot is written here and again after the rival slots are cleared below, so
        // the district ends up with playerPub pointing at this pub and no rival entry.
        pl.pubs[0].district.playerPub = pl.pubs[0];
        pl.pubs[0].chief = Game.Instance.player.company;//ставим наш флаг в паб другого игрока
        Game.Instance.player.pubs.Add(pl.pubs[0]);//добавляем паб в pubs
        pl.pubs[0].waypoint.companyLogo.sprite = Game.Instance.companies[0].companySprite;//точка на карте
        pl.pubs[0].waypoint.waypointSprite.sprite = Game.Instance.player_waypoint;
        // _merge marks a pub obtained by takeover rather than by opening.
        pl.pubs[0]._merge = true;//паб куплен не за кассу нового игрока, а старого, а потому не интересен ИИ
        Game.Instance.tasksSystem.merged_enemies++;
        // The pub's 12 clients are set to zero, and NoClients below resets them for the new owner.
        for (int i = 0; i < 12; i++)//отнимаем клиентов
        {
            pl.pubs[0].clients[i].num = 0;
        }
        pl.pubs[0].district.alePub = null;
        pl.pubs[0].district.bocksPub = null;
        pl.pubs[0].district.tavernPub = null;
        pl.pubs[0].district.demidoffPub = null;
        pl.pubs[0].district.pivovarPub = null;
        pl.pubs[0].district.navticaPub = null;
        pl.pubs[0].district.playerPub = pl.pubs[0];
        // The rival's beer on sale is destroyed and the list is emptied, so the pub starts with no
        // stock.
        foreach (Beer p in pl.pubs[0].beer_sale)//удаляем пиво
        {
            Destroy(p.gameObject);
        }
        pl.pubs[0].beer_sale.Clear();
        // Clearing pl.pubs detaches the pub from the rival before PlayerDefeat runs.
        pl.pubs.Clear();//удаляем переданный от соперника  pubs
        Game.Instance.PlayerDefeat(pl);//проигрыш
        // The taken-over pub is the last entry in the human player's pubs, because it was added
        // just above.
        Game.Instance.player.pubs[Game.Instance.player.pubs.Count - 1].NoClients();
        newrecipe_free += 2;//новые рецепты
        Game.Instance.ICText(-c);
        money -= c;//вычитание

        cur_day_cost_other += c;
        cur_week_cost_other += c;
        cur_month_cost_other += c;
        all_time_cost_other += c;

        // The open brewery and management panels are redrawn so they show the new pub.
        Game.Instance.CheckWindows(false, false, false);
        if (Game.Instance.breweryPanel.gameObject.activeInHierarchy)
        {
            Game.Instance.breweryPanel.ShowInfoScreen(Game.Instance.cur_bpanel);
        }
        if (Game.Instance.managementPanel.gameObject.activeInHierarchy)
        {
            Game.Instance.managementPanel.ShowInfoScreen(Game.Instance.cur_mpanel);
        }
        if (Game.Instance._russian)
        {
            Game.Instance.ShowOneButtonWindow("Вы поглотитли компанию\r\n\"" + s + "\"");
        }
        else if (Game.Instance._english)
        {
            Game.Instance.ShowOneButtonWindow("You have acquired\r\n\"" + s + "\"");
        }
        else if (Game.Instance._german)
        {
            Game.Instance.ShowOneButtonWindow("Sie haben das Unternehmen\r\n\"" + s + "\" erworben");
        }
        else if (Game.Instance._french)
        {
            Game.Instance.ShowOneButtonWindow("Vous avez acquis\r\n\"" + s + "\"");
        }
        else if (Game.Instance._spanish)
        {
            Game.Instance.ShowOneButtonWindow("Usted ha adquirido la empresa\r\n\"" + s + "\"");
        }
    }

    //очистка статистики
    public void ClearStatistics()
    {
        foreach (Pub p in pubs)
        {
            p.ClearPubStatistics();
        }
        cur_day_produce_swill = 0;
        cur_day_produce_cheap = 0;
        cur_day_produce_selected = 0;
        cur_day_produce_elite = 0;
        cur_day_produce_exclusive = 0;
        cur_day_produce_qual = 0;
        cur_day_sell_swill = 0;
        cur_day_sell_cheap = 0;
        cur_day_sell_selected = 0;
        cur_day_sell_elite = 0;
        cur_day_sell_exclusive = 0;
        cur_day_sell_qual = 0;
        cur_day_income_swill = 0;
        cur_day_income_cheap = 0;
        cur_day_income_selected = 0;
        cur_day_income_elite = 0;
        cur_day_income_exclusive = 0;
        cur_day_income_other = 0;
        cur_day_cost_raw = 0;
        cur_day_cost_staff = 0;
        cur_day_cost_upgrades = 0;
        cur_day_cost_pubs = 0;
        cur_day_cost_employees = 0;
        cur_day_cost_cars = 0;
        cur_day_cost_energy = 0;
        cur_day_cost_agents = 0;
        cur_day_cost_taxes = 0;
        cur_day_cost_other = 0;
        cur_day_itog = 0;
        old_day_produce_swill = 0;
        old_day_produce_cheap = 0;
        old_day_produce_selected = 0;
        old_day_produce_elite = 0;
        old_day_produce_exclusive = 0;
        old_day_produce_qual = 0;
        old_day_sell_swill = 0;
        old_day_sell_cheap = 0;
        old_day_sell_selected = 0;
        old_day_sell_elite = 0;
        old_day_sell_exclusive = 0;
        old_day_sell_qual = 0;
        old_day_income_swill = 0;
        old_day_income_cheap = 0;
        old_day_income_selected = 0;
        old_day_income_elite = 0;
        old_day_income_exclusive = 0;
        old_day_income_other = 0;
        old_day_cost_raw = 0;
        old_day_cost_staff = 0;
        old_day_cost_upgrades = 0;
        old_day_cost_pubs = 0;
        old_day_cost_employees = 0;
        old_day_cost_cars = 0;
        old_day_cost_energy = 0;
        old_day_cost_agents = 0;
        old_day_cost_taxes = 0;
        old_day_cost_other = 0;
        old_day_itog = 0;
        cur_week_produce_swill = 0;
        cur_week_produce_cheap = 0;
        cur_week_produce_selected = 0;
        cur_week_produce_elite = 0;
        cur_week_produce_exclusive = 0;
        cur_week_produce_qual = 0;
        cur_week_sell_swill = 0;
        cur_week_sell_cheap = 0;
        cur_week_sell_selected = 0;
        cur_week_sell_elite = 0;
        cur_week_sell_exclusive = 0;
        cur_week_sell_qual = 0;
        cur_week_income_swill = 0;
        cur_week_income_cheap = 0;
        cur_week_income_selected = 0;
        cur_week_income_elite = 0;
        cur_week_income_exclusive = 0;
        cur_week_income_other = 0;
        cur_week_cost_raw = 0;
        cur_week_cost_staff = 0;
        cur_week_cost_upgrades = 0;
        cur_week_cost_pubs = 0;
        cur_week_cost_employees = 0;
        cur_week_cost_cars = 0;
        cur_week_cost_energy = 0;
        cur_week_cost_agents = 0;
        cur_week_cost_taxes = 0;
        cur_week_cost_other = 0;
        cur_week_itog = 0;
        old_week_produce_swill = 0;
        old_week_produce_cheap = 0;
        old_week_produce_selected = 0;
        old_week_produce_elite = 0;
        old_week_produce_exclusive = 0;
        old_week_produce_qual = 0;
        old_week_sell_swill = 0;
        old_week_sell_cheap = 0;
        old_week_sell_selected = 0;
        old_week_sell_elite = 0;
        old_week_sell_exclusive = 0;
        old_week_sell_qual = 0;
        old_week_income_swill = 0;
        old_week_income_cheap = 0;
        old_week_income_selected = 0;
        old_week_income_elite = 0;
        old_week_income_exclusive = 0;
        old_week_income_other = 0;
        old_week_cost_raw = 0;
        old_week_cost_staff = 0;
        old_week_cost_upgrades = 0;
        old_week_cost_pubs = 0;
        old_week_cost_employees = 0;
        old_week_cost_cars = 0;
        old_week_cost_energy = 0;
        old_week_cost_agents = 0;
        old_week_cost_taxes = 0;
        old_week_cost_other = 0;
        old_week_itog = 0;
        cur_month_produce_swill = 0;
        cur_month_produce_cheap = 0;
        cur_month_produce_selected = 0;
        cur_month_produce_elite = 0;
        cur_month_produce_exclusive = 0;
        cur_month_produce_qual = 0;
        cur_month_sell_swill = 0;
        cur_month_sell_cheap = 0;
        cur_month_sell_selected = 0;
        cur_month_sell_elite = 0;
        cur_month_sell_exclusive = 0;
        cur_month_sell_qual = 0;
        cur_month_income_swill = 0;
        cur_month_income_cheap = 0;
        cur_month_income_selected = 0;
        cur_month_income_elite = 0;
        cur_month_income_exclusive = 0;
        cur_month_income_other = 0;
        cur_month_cost_raw = 0;
        cur_month_cost_staff = 0;
        cur_month_cost_upgrades = 0;
        cur_month_cost_pubs = 0;
        cur_month_cost_employees = 0;
        cur_month_cost_cars = 0;
        cur_month_cost_energy = 0;
        cur_month_cost_agents = 0;
        cur_month_cost_taxes = 0;
        cur_month_cost_other = 0;
        cur_month_itog = 0;
        old_month_produce_swill = 0;
        old_month_produce_cheap = 0;
        old_month_produce_selected = 0;
        old_month_produce_elite = 0;
        old_month_produce_exclusive = 0;
        old_month_produce_qual = 0;
        old_month_sell_swill = 0;
        old_month_sell_cheap = 0;
        old_month_sell_selected = 0;
        old_month_sell_elite = 0;
        old_month_sell_exclusive = 0;
        old_month_sell_qual = 0;
        old_month_income_swill = 0;
        old_month_income_cheap = 0;
        old_month_income_selected = 0;
        old_month_income_elite = 0;
        old_month_income_exclusive = 0;
        old_month_income_other = 0;
        old_month_cost_raw = 0;
        old_month_cost_staff = 0;
        old_month_cost_upgrades = 0;
        old_month_cost_pubs = 0;
        old_month_cost_employees = 0;
        old_month_cost_cars = 0;
        old_month_cost_energy = 0;
        old_month_cost_agents = 0;
        old_month_cost_taxes = 0;
        old_month_cost_other = 0;
        old_month_itog = 0;
        cur_chapter_produce_swill = 0;
        cur_chapter_produce_cheap = 0;
        cur_chapter_produce_selected = 0;
        cur_chapter_produce_elite = 0;
        cur_chapter_produce_exclusive = 0;
        cur_chapter_produce_qual = 0;
        cur_chapter_sell_swill = 0;
        cur_chapter_sell_cheap = 0;
        cur_chapter_sell_selected = 0;
        cur_chapter_sell_elite = 0;
        cur_chapter_sell_exclusive = 0;
        cur_chapter_sell_qual = 0;
        cur_chapter_income_swill = 0;
        cur_chapter_income_cheap = 0;
        cur_chapter_income_selected = 0;
        cur_chapter_income_elite = 0;
        cur_chapter_income_exclusive = 0;
        cur_chapter_income_other = 0;
        cur_chapter_cost_raw = 0;
        cur_chapter_cost_staff = 0;
        cur_chapter_cost_upgrades = 0;
        cur_chapter_cost_pubs = 0;
        cur_chapter_cost_employees = 0;
        cur_chapter_cost_cars = 0;
        cur_chapter_cost_energy = 0;
        cur_chapter_cost_agents = 0;
        cur_chapter_cost_taxes = 0;
        cur_chapter_cost_other = 0;
        cur_chapter_itog = 0;
        all_time_produce_swill = 0;
        all_time_produce_cheap = 0;
        all_time_produce_selected = 0;
        all_time_produce_elite = 0;
        all_time_produce_exclusive = 0;
        all_time_produce_qual = 0;
        all_time_sell_swill = 0;
        all_time_sell_cheap = 0;
        all_time_sell_selected = 0;
        all_time_sell_elite = 0;
        all_time_sell_exclusive = 0;
        all_time_sell_qual = 0;
        all_time_income_swill = 0;
        all_time_income_cheap = 0;
        all_time_income_selected = 0;
        all_time_income_elite = 0;
        all_time_income_exclusive = 0;
        all_time_income_other = 0;
        all_time_cost_raw = 0;
        all_time_cost_staff = 0;
        all_time_cost_upgrades = 0;
        all_time_cost_pubs = 0;
        all_time_cost_employees = 0;
        all_time_cost_cars = 0;
        all_time_cost_energy = 0;
        all_time_cost_agents = 0;
        all_time_cost_taxes = 0;
        all_time_cost_other = 0;
        all_time_itog = 0;
    }

    //уничтожение паба
    public void DeletePub(Pub p)
    {
        if (company.companySprite == Game.Instance.companies[0].companySprite)//если ваша компания
        {
            foreach (Employee e in employees)
            {
                for (int i = 0; i < 15; i++)
                {
                    // Auto-tasks are shifted and wiped by pub position, as in BankruptPub. This
                    // must run before pubs.Remove changes the positions.
                    if (e.autoworks[i][1] != -1 && e.autoworks[i][1] != 1000 && e.autoworks[i][1] > pubs.IndexOf(p))//смещаем автозадания на 1 влево
                    {
                        e.autoworks[i][1]--;
                    }
                    else if (e.autoworks[i][1] != -1 && e.autoworks[i][1] != 1000 && e.autoworks[i][1] == pubs.IndexOf(p))//аннулируем задания паба
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            e.autoworks[i][j] = -1;
                        }
                    }


                }
            }
        }
        foreach (Car c in p.chief.pl.cars)//обнулим авто доставки
        {
            if (c.destination_pub != null && c.destination_pub == p)
            {
                c.StopTransporting();
            }
        }
        if (p._open)
        {
            p.ClosePub();
        }
        if (p.cleaner != null)
        {
            p.StopCleaning();
        }
        if (p.antitax != null)
        {
            p.StopAntiTax();
        }
        if (p.briber != null)
        {
            p.CancelBribe();
        }
        if (p.pr != null)
        {
            p.pr.FinishJob(p.pr.cur_job);
        }
        foreach (Beer b in p.beer_sale)//уничтожаем все бутылки на продажу в пабе
        {
            Destroy(b.gameObject);
        }
        for (int i = 0; i < 12; i++)//ликвидируем клиентов
        {
            Destroy(p.clients[i].gameObject);
        }
        foreach (PubUpgrade up in p.pubups)
        {
            if (up != null)
            {
                Destroy(up.gameObject);
            }
        }
        // Only the playerPub slot is cleared, unlike BankruptPub, which picks the slot by owner.
        p.district.playerPub = null;
        foreach (Message m in Game.Instance.active_messages.FindAll(x => x.event_district == p.district)) Destroy(m.gameObject);//сообщения о пабе уходят с ним
        Game.Instance.active_messages.RemoveAll(x => x.event_district == p.district);
        p.district.waypoints.Remove(p.waypoint);//удаляем точку с карты дистрикта
        Destroy(p.waypoint.gameObject);
        pubs.Remove(p);//удаляем в массиве                    
        Destroy(p.gameObject);//уничтожаем паб
    }

    //выполнение автозаданий в течение часа
    public void AutoWorks()
    {
        try
        {
            // Hours 23, 0 and 24 are skipped. Any other hour reads row cur_time - 8, so hour 8
            // reads row 0.
            if (Game.Instance.cur_time != 23 && Game.Instance.cur_time != 0 && Game.Instance.cur_time != 24)//ночью автоматом не работают
            {
                // Each pass first collects the matching employees whose _AutoWork() is true and
                // then runs them. Which employees act is therefore fixed before any of them
                // starts.
                List<Employee> wl = new List<Employee>();
                foreach (Employee e in employees)
                {
                    if (e.autoworks[Game.Instance.cur_time - 8][0] == 3 && e._AutoWork())//варка
                    {
                        wl.Add(e);
                    }
                }
                foreach (Employee e in wl)
                {
                    e.AutoWorks();
                }
                wl.Clear();
                foreach (Employee e in employees)
                {
                    if (e.autoworks[Game.Instance.cur_time - 8][0] == 1 && e._AutoWork())//бармен
                    {
                        wl.Add(e);
                    }
                }
                foreach (Employee e in wl)
                {
                    e.AutoWorks();
                }
                wl.Clear();
                foreach (Employee e in employees)
                {
                    if (e.autoworks[Game.Instance.cur_time - 8][0] == 4 && e._AutoWork())//охранник
                    {
                        wl.Add(e);
                    }
                }
                foreach (Employee e in wl)
                {
                    e.AutoWorks();
                }
                wl.Clear();
                foreach (Employee e in employees)
                {
                    if (e.autoworks[Game.Instance.cur_time - 8][0] == 2 && e._AutoWork())//уборщик
                    {
                        wl.Add(e);
                    }
                }
                foreach (Employee e in wl)
                {
                    e.AutoWorks();
                }
                wl.Clear();
                foreach (Employee e in employees)
                {
                    if (e.autoworks[Game.Instance.cur_time - 8][0] == 5 && e._AutoWork())
                    {
                        wl.Add(e);
                    }
                }
                foreach (Employee e in wl)
                {
                    e.AutoWorks();
                }
                wl.Clear();
                foreach (Employee e in employees)
                {
                    if (e.autoworks[Game.Instance.cur_time - 8][0] == 6 && e._AutoWork())//поездка
                    {
                        wl.Add(e);
                    }
                }
                foreach (Employee e in wl)
                {
                    e.AutoWorks();
                }
                wl.Clear();
                foreach (Employee e in employees)
                {
                    if (e.autoworks[Game.Instance.cur_time - 8][0] == 7 && e._AutoWork())//покупка сырья
                    {
                        wl.Add(e);
                    }
                }
                foreach (Employee e in wl)
                {
                    e.AutoWorks();
                }
                wl.Clear();
                foreach (Employee e in employees)
                {
                    if (e.autoworks[Game.Instance.cur_time - 8][0] == 10 && e._AutoWork())//взятка
                    {
                        wl.Add(e);
                    }
                }
                foreach (Employee e in wl)
                {
                    e.AutoWorks();
                }
                wl.Clear();
                foreach (Employee e in employees)
                {
                    if (e.autoworks[Game.Instance.cur_time - 8][0] == 8 && e._AutoWork())//трюки
                    {
                        wl.Add(e);
                    }
                }
                foreach (Employee e in wl)
                {
                    e.AutoWorks();
                }
            }
        }
        catch (Exception ex)
        {
            if (File.Exists(Application.dataPath + "/ERROR.txt"))
            {
                StreamWriter sw;
                FileInfo fi = new FileInfo(Application.dataPath + "/ERROR.txt");
                sw = fi.AppendText();
                sw.WriteLine("\r\n" + "\r\n" + ex.ToString());
                sw.Close();
            }
            Application.Quit(); //Выход из игры
        }
    }

    //максимум пинт из свободных бочек
    public int MaxFreeBoiler()
    {
        int n=0;
        foreach (BrewingKettle b in boilers)
        {
            if (!b._brewing && !b._cleaning && b.kettle_pints>n)
            {
                n = b.kettle_pints;
            }
        }
        return n;
    }

    //наличие пива на складе
    public int SortPints (Recipe rec)
    {
        int n=0;
        if (!rec._branded)
        {
            foreach (Beer b in readybeer)
            {
                if (b.sort.logoSprite==rec.sort.logoSprite)
                {
                    n += b.pints;
                }
            }
        }
        else
        {
            foreach (Beer b in readybeer)
            {
                if (b.beer_name==rec.brand)
                {
                    n += b.pints;
                }
            }
        }
        return n;
    }
}
