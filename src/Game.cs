/*
 * Sets up the game's fixed catalogue and its scene references on one MonoBehaviour. The catalogue
 * is a set of static fields that their initializers create when the class is first used. It covers
 * breweries, colours, categories, malt, hop, yeast and additive types, beer sorts built from
 * those, skills, pub upgrades, kettles, districts, jobs and agent actions. Below it, public fields
 * hold sprites, prefabs, audio clips, cameras, canvases, panels and texts, which Unity serializes
 * so they can be set in the Inspector. The last fields hold running state: calendar counters,
 * festival results, settings, language flags and counters.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Xml.Serialization;
using System.Threading;

public partial class Game : MonoBehaviour {

	// Данные игры...

	// Пивоваренные компании

	private static BeerCompany gamer = new BeerCompany("Геймер");
	/// <summary>
	/// Every static field here belongs to the type, not to a Game component. All Game instances
	/// therefore share the same objects, and Unity neither serializes these fields nor shows them
	/// in the Inspector. The brewery list has seven entries: gamer above, this one and the five
	/// below.
	/// </summary>
	private static BeerCompany bocks = new BeerCompany("Пиваса");
	private static BeerCompany navtica = new BeerCompany("Навтика");
	private static BeerCompany demidoff = new BeerCompany("Демидофф");
	private static BeerCompany oldtavern = new BeerCompany("Олд Таверн");
	private static BeerCompany ale = new BeerCompany("Эль Люкс");
	private static BeerCompany pivovar = new BeerCompany("Пивовар");

	// Цвета

	private static BeerColor pale = new BeerColor("Светлый");
	/// <summary>
	/// The sorts below take one of these three colour instances as their fourth argument. A sort
	/// can use only a colour created here.
	/// </summary>
	private static BeerColor dark = new BeerColor("Тёмный");
	private static BeerColor other = new BeerColor("Иной");

	// Категории товаров

	private static BeerCategory cheap_beer = new BeerCategory("Эконом");
	/// <summary>
	/// Each BeerSort takes one of these four category objects as its last argument.
	/// </summary>
	private static BeerCategory selected_beer = new BeerCategory("Селект");
	private static BeerCategory elite_beer = new BeerCategory("Экстра");
	private static BeerCategory exclusive_beer = new BeerCategory("Лимитед");

	// Типы солода

	private static MaltType barley = new MaltType("Ячменный", 22.0f, 35.0f);
	/// <summary>
	/// Malt, hop and yeast types are each built from a name and two floats. Additive types take a
	/// name and three floats.
	/// </summary>
	private static MaltType corn = new MaltType("Кукурузный", 65.0f, 25.0f);
	private static MaltType wheat = new MaltType("Пшеничный", 45.0f, 35.0f);
	private static MaltType rye = new MaltType("Ржаной", 42.0f, 35.0f);
	private static MaltType rice = new MaltType("Рисовый", 50.0f, 40.0f);
	private static MaltType none_malt = new MaltType("Без Солода", 100.0f, 20.0f);

	// Типы хмеля

	private static HopType cheap_hop = new HopType("Эконом", 20.0f, 20.0f);
	private static HopType selected_hop = new HopType("Селект", 15.0f, 30.0f);
	private static HopType elite_hop = new HopType("Экстра", 10.0f, 40.0f);

	// Типы дрожжей

	private static YeastType cheap_yeast = new YeastType("Эконом", 22.0f, 20.0f);
	private static YeastType selected_yeast = new YeastType("Селект", 16.0f, 30.0f);
	private static YeastType elite_yeast = new YeastType("Экстра", 11.0f, 40.0f);

	// Типы добавок

	private static AddiType sugar = new AddiType("Сахар", 22.0f, 0.0f, 20.0f);
	/// <summary>
	/// The additives sit after the hop and yeast types but before the sorts, so they are already
	/// built when the sort initializers run.
	/// </summary>
	private static AddiType fruits = new AddiType("Фрукты", 0.0f, 8.0f, 25.0f);
	private static AddiType spices = new AddiType("Пряности", 0.0f, 4.0f, 32.0f);
	private static AddiType none_addi = new AddiType("Без Добавок", 100.0f, 7.0f, 14.0f);

	// СОРТА ПИВА

	// Без солода

	private static BeerSort barley_liqueur = new BeerSort("Ячменный Ликёр", -120.0f, 107, pale, none_malt, 1.248f, cheap_hop, 1, cheap_yeast, 60, cheap_beer);

	// Лагеры

	private static BeerSort pale_lager = new BeerSort("Светлый Лагер", 12.0f, 36, pale, barley, 1.048f, elite_hop, 2, selected_yeast, 60, cheap_beer);
	/// <summary>
	/// Static field initializers in one declaration run in textual order. Each BeerSort must
	/// therefore stay below the colour, malt, hop, yeast and category fields it passes. If a sort
	/// were moved above one of them, it would receive that field's unset default value. Across
	/// separate partial declarations of Game this order is not defined, so these dependencies have
	/// to stay within this one declaration.
	/// </summary>
	private static BeerSort Spilburg_export_lager = new BeerSort("Экспорт Спильбурга", 12.0f, 36, pale, barley, 1.048f, elite_hop, 2, selected_yeast, 120, selected_beer);
	/// <summary>
	/// wheat_ale differs from pale_lager only in its name, malt (wheat instead of barley), tenth
	/// argument (180 instead of 60) and category. All other arguments are the same shared field
	/// values.
	/// </summary>
	private static BeerSort wheat_ale = new BeerSort("Пшеничный Эль", 12.0f, 36, pale, wheat, 1.048f, elite_hop, 2, selected_yeast, 180, elite_beer);
	private static BeerSort pils = new BeerSort("Пилс", 18.0f, 42, pale, barley, 1.056f, elite_hop, 2, selected_yeast, 60, cheap_beer);
	/// <summary>
	/// Argument slots are fixed: name, a float, an int, colour, malt type, a float, hop type, an
	/// int, yeast type, an int, category. The compiler checks only the object-typed slots. Swapping
	/// two of the int arguments therefore compiles without error.
	/// </summary>
	private static BeerSort Novoprimorsk_pale_ale = new BeerSort("Новоприморский Светлый Эль", 16.0f, 48, pale, barley, 1.064f, elite_hop, 2, selected_yeast, 120, selected_beer);
	private static BeerSort tart_ale = new BeerSort("Терпкий Эль", 12.0f, 36, pale, wheat, 1.048f, elite_hop, 2, selected_yeast, 60, selected_beer);

	// Светлые Эли

	private static BeerSort bitter_ale = new BeerSort("Горький Эль", 18.0f, 36, pale, barley, 1.048f, selected_hop, 2, selected_yeast, 60, cheap_beer);
	private static BeerSort Mayland_pale_lager = new BeerSort("Светлый Лагер Мейлунда", 22.0f, 46, pale, barley, 1.054f, selected_hop, 2, selected_yeast, 120, selected_beer);
	private static BeerSort special_bitter_ale = new BeerSort("Особый Горький Эль", 18.0f, 42, pale, barley, 1.048f, selected_hop, 2, selected_yeast, 120, elite_beer);
	private static BeerSort Spilburg_helles = new BeerSort("Хеллес Спильбурга", 16.0f, 38, pale, barley, 1.048f, selected_hop, 2, selected_yeast, 60, cheap_beer);
	private static BeerSort keller = new BeerSort("Келлернибир", 20.0f, 48, pale, barley, 1.048f, selected_hop, 2, selected_yeast, 120, selected_beer);
	private static BeerSort season_lager = new BeerSort("Сезонный Лагер", 22.0f, 46, pale, barley, 1.048f, selected_hop, 2, selected_yeast, 180, selected_beer);
	private static BeerSort monastery_beer = new BeerSort("Монастырское Пиво", 20.0f, 48, pale, barley, 1.064f, selected_hop, 2, selected_yeast, 120, elite_beer);
	/// <summary>
	/// Several sorts have a negative second argument, from -20.0f down to -160.0f (homemade_beer
	/// and swill). Code that reads this value must not assume it is non-negative.
	/// </summary>
	private static BeerSort special_rice_beer = new BeerSort("Особое Рисовое Пиво", -50.0f, 38, pale, rice, 1.032f, selected_hop, 2, selected_yeast, 240, exclusive_beer);
	private static BeerSort Haimyn_pale_ale = new BeerSort("Светлый Эль Хаймина", 14.0f, 38, pale, barley, 1.056f, selected_hop, 2, selected_yeast, 120, selected_beer);
	/// <summary>
	/// Only four sorts are built on none_malt: this one, barley_liqueur, medos and
	/// Novoprimorsk_hooch.
	/// </summary>
	private static BeerSort homemade_beer = new BeerSort("Пиво Собственного Варения", -160.0f, 44, pale, none_malt, 1.184f, selected_hop, 2, elite_yeast, 120, cheap_beer);
	private static BeerSort gold_ale = new BeerSort("Золотой Эль", 20.0f, 42, pale, barley, 1.048f, selected_hop, 2, selected_yeast, 60, cheap_beer);
	private static BeerSort Haimyn_sparkling_beer = new BeerSort("Игристое Пиво Хаймина", 16.0f, 48, pale, barley, 1.064f, selected_hop, 2, selected_yeast, 180, selected_beer);

	// Прочие светлые сорта

	private static BeerSort white_ale = new BeerSort("Светлый Эль", 18.0f, 42, pale, barley, 1.064f, cheap_hop, 2, cheap_yeast, 180, cheap_beer);
	/// <summary>
	/// The category is chosen independently of the ingredients. kolsch uses cheap_hop and
	/// cheap_yeast yet gets exclusive_beer, so a sort's category cannot be derived from its
	/// ingredient grades.
	/// </summary>
	private static BeerSort kolsch = new BeerSort("Кёльш", 18.0f, 37, pale, barley, 1.064f, cheap_hop, 2, cheap_yeast, 180, exclusive_beer);
	private static BeerSort Spilburg_pure_ale = new BeerSort("Ясный Эль Спильбурга", 14.0f, 48, pale, barley, 1.064f, cheap_hop, 2, cheap_yeast, 120, cheap_beer);

	// Тёмные сорта

	private static BeerSort ambrosia = new BeerSort("Амброзия", 20.0f, 45, dark, barley, 1.048f, elite_hop, 3, selected_yeast, 180, selected_beer);
	/// <summary>
	/// The eighth argument is a plain int, from 1 (barley_liqueur) up to 11 (cherry_beer). Most
	/// sorts in the dark groups use 3, and because it is not an enum, any integer compiles.
	/// </summary>
	private static BeerSort dark_lager = new BeerSort("Тёмный Лагер", 22.0f, 47, dark, barley, 1.064f, elite_hop, 3, selected_yeast, 240, elite_beer);
	private static BeerSort Mayland_dark_ale = new BeerSort("Мейлундский Эль", 16.0f, 44, dark, barley, 1.064f, elite_hop, 3, selected_yeast, 180, elite_beer);
	private static BeerSort Mayland_strong_ale = new BeerSort("Мейлундский Сильный Эль", 28.0f, 52, dark, barley, 1.072f, elite_hop, 3, selected_yeast, 180, selected_beer);
	private static BeerSort dry_stout = new BeerSort("Сухой Стаут", 18.0f, 48, dark, barley, 1.064f, elite_hop, 3, selected_yeast, 180, selected_beer);
	private static BeerSort sweet_stout = new BeerSort("Сладкий Стаут", 22.0f, 48, dark, barley, 1.064f, selected_hop, 3, selected_yeast, 180, selected_beer);

	// Бок

	private static BeerSort light_porter = new BeerSort("Лёгкий Портер", 20.0f, 46, dark, barley, 1.024f, selected_hop, 3, selected_yeast, 180, cheap_beer);
	private static BeerSort Mayland_dark_lager = new BeerSort("Тёмный Лагер Мейлунда", 16.0f, 44, dark, barley, 1.056f, selected_hop, 3, selected_yeast, 120, selected_beer);
	private static BeerSort bock = new BeerSort("Бок", 18.0f, 48, dark, barley, 1.056f, selected_hop, 3, selected_yeast, 120, selected_beer);
	/// <summary>
	/// The group headings are only comments. coffee_stout sits under a dark heading but gets other
	/// as its colour. Where a line sits in the source decides nothing about a sort.
	/// </summary>
	private static BeerSort coffee_stout = new BeerSort("Кофейный Стаут", 16.0f, 46, other, barley, 1.048f, selected_hop, 3, selected_yeast, 120, selected_beer);
	private static BeerSort traditional_porter = new BeerSort("Традиционный Портер", 14.0f, 48, dark, barley, 1.048f, selected_hop, 3, selected_yeast, 120, elite_beer);

	// Пиво с добавлением ржаного солода

	private static BeerSort strong_rye_ale = new BeerSort("Сильный Ржаной Эль", 18.0f, 38, dark, rye, 1.064f, selected_hop, 3, elite_yeast, 180, elite_beer);

	// Прочие тёмные сорта

	private static BeerSort north_dark_ale = new BeerSort("Тёмный Эль с Севера", 18.0f, 46, dark, barley, 1.048f, cheap_hop, 3, cheap_yeast, 180, cheap_beer);
	private static BeerSort south_dark_ale = new BeerSort("Тёмный Эль с Юга", 10.0f, 46, dark, barley, 1.072f, cheap_hop, 3, cheap_yeast, 180, cheap_beer);
	private static BeerSort black_lager = new BeerSort("Чёрный Лагер", 14.0f, 42, dark, barley, 1.048f, cheap_hop, 3, cheap_yeast, 180, cheap_beer);
	private static BeerSort double_bock = new BeerSort("Двойной Бок", 22.0f, 46, dark, barley, 1.048f, cheap_hop, 3, cheap_yeast, 240, selected_beer);
	/// <summary>
	/// alt breaks the pattern of its neighbours: it uses selected_hop and selected_yeast where the
	/// other sorts in this group use cheap_hop and cheap_yeast.
	/// </summary>
	private static BeerSort alt = new BeerSort("Старый Эль", 24.0f, 38, dark, barley, 1.024f, selected_hop, 4, selected_yeast, 180, elite_beer);

	// Отложенное брожение

	private static BeerSort ice_bock = new BeerSort("Айс Бок", 20.0f, 38, other, barley, 1.048f, cheap_hop, 5, cheap_yeast, 240, selected_beer);
	private static BeerSort mild_dark_ale = new BeerSort("Мягкий Тёмный Эль", 22.0f, 38, other, barley, 1.048f, cheap_hop, 5, cheap_yeast, 240, elite_beer);

	// Особые сорта

	private static BeerSort holiday_ale = new BeerSort("Праздничный Эль", 16.0f, 46, other, barley, 1.064f, selected_hop, 6, selected_yeast, 120, selected_beer);
	private static BeerSort herbal_beer = new BeerSort("Пиво с травами", 16.0f, 40, other, barley, 1.064f, selected_hop, 6, selected_yeast, 180, elite_beer);
	/// <summary>
	/// Novoprimorsk_steam_beer pairs elite_hop with cheap_yeast. Hop and yeast grades are set
	/// separately, and nothing here keeps them matched.
	/// </summary>
	private static BeerSort Novoprimorsk_steam_beer = new BeerSort("Новоприморское Паровое Пиво", 12.0f, 48, other, barley, 1.040f, elite_hop, 4, cheap_yeast, 180, cheap_beer);
	private static BeerSort smoked_beer = new BeerSort("Копчёное Пиво", 16.0f, 48, other, barley, 1.064f, selected_hop, 6, selected_yeast, 180, elite_beer);
	private static BeerSort medos = new BeerSort("Медос", -50.0f, 38, pale, none_malt, 1.016f, elite_hop, 7, selected_yeast, 180, selected_beer);
	/// <summary>
	/// Novoprimorsk_hooch and homemade_beer are the only sorts that use none_malt together with
	/// elite_yeast.
	/// </summary>
	private static BeerSort Novoprimorsk_hooch = new BeerSort("Новоприморсий Самогон", -130.0f, 84, pale, none_malt, 1.200f, elite_hop, 7, elite_yeast, 120, selected_beer);
	private static BeerSort Spilburg_syrup_lager = new BeerSort("Сиропный Лагер Спильбурга", 20.0f, 42, dark, barley, 1.056f, elite_hop, 7, elite_yeast, 180, elite_beer);
	private static BeerSort Novoprimorsk_rye_beer = new BeerSort("Новоприморское Ржаное Пиво", 18.0f, 42, dark, rye, 1.048f, selected_hop, 7, cheap_yeast, 240, cheap_beer);
	private static BeerSort Haimyn_lager = new BeerSort("Сливовое Пиво Хаймина", 22.0f, 38, dark, barley, 1.048f, elite_hop, 7, selected_yeast, 180, cheap_beer);
	private static BeerSort red_ale = new BeerSort("Красное Пиво", 18.0f, 36, other, barley, 1.048f, elite_hop, 7, selected_yeast, 120, cheap_beer);
	private static BeerSort grain_ale = new BeerSort("Зерновое Пиво", 18.0f, 38, dark, barley, 1.064f, selected_hop, 7, selected_yeast, 120, elite_beer);
	private static BeerSort sweet_amber_lager = new BeerSort("Сладкий Янтарный Лагер", 16.0f, 40, other, barley, 1.040f, selected_hop, 7, selected_yeast, 180, selected_beer);
	private static BeerSort bitter_amber_lager = new BeerSort("Горький Янтарный Лагер", 16.0f, 40, other, barley, 1.048f, selected_hop, 7, selected_yeast, 180, selected_beer);

	private static BeerSort fruit_stout = new BeerSort("Фруктовый Стаут", 18.0f, 42, dark, barley, 1.048f, selected_hop, 8, selected_yeast, 300, selected_beer);
	private static BeerSort citrus_ale = new BeerSort("Цитрусовый Эль", -80.0f, 48, pale, barley, 1.064f, selected_hop, 8, selected_yeast, 180, cheap_beer);
	private static BeerSort classic_lambic = new BeerSort("Классический Ламбик", 10.0f, 34, pale, wheat, 1.040f, cheap_hop, 9, cheap_yeast, 240, elite_beer);
	/// <summary>
	/// The tenth argument is always a multiple of 60, from 60 up to 360. Here sweet_aged_ale, like
	/// strong_chokolate_ale and strong_brown_ale, takes the largest value, 360.
	/// </summary>
	private static BeerSort sweet_aged_ale = new BeerSort("Сладкий Выдержанный Эль", 16.0f, 42, dark, barley, 1.048f, selected_hop, 9, elite_yeast, 360, cheap_beer);
	private static BeerSort strong_chokolate_ale = new BeerSort("Крепкий Шоколадный Эль", 24.0f, 38, dark, barley, 1.064f, selected_hop, 10, elite_yeast, 360, selected_beer);
	private static BeerSort cherry_beer = new BeerSort("Вишнёвое Пиво", -60.0f, 48, dark, barley, 1.048f, elite_hop, 11, elite_yeast, 300, elite_beer);

	// Кислые сорта

	private static BeerSort fruit_lambic = new BeerSort("Фруктовый Ламбик", -60.0f, 36, pale, wheat, 1.040f, elite_hop, 9, cheap_yeast, 180, cheap_beer);
	private static BeerSort mixed_lambic = new BeerSort("Микст", -20.0f, 46, dark, barley, 1.048f, selected_hop, 9, elite_yeast, 180, cheap_beer);
	/// <summary>
	/// Of the three sorts under the sour heading, only fruit_lambic uses wheat, and all three have
	/// a negative second argument.
	/// </summary>
	private static BeerSort sweet_lambic = new BeerSort("Сладкий Ламбик", -40.0f, 36, dark, barley, 1.040f, selected_hop, 9, selected_yeast, 240, selected_beer);

	// Смешанное брожение

	private static BeerSort strong_brown_ale = new BeerSort("Сильный Коричневый Эль", 20.0f, 38, other, barley, 1.048f, selected_hop, 9, cheap_yeast, 360, selected_beer);

	// Особые сорта

	private static BeerSort cream_beer = new BeerSort("Сливочное Пиво", 14.0f, 38, pale, barley, 1.072f, selected_hop, 8, cheap_yeast, 180, selected_beer);
	private static BeerSort Haimyn_wheat_beer = new BeerSort("Пшеничное Пиво Хаймина", 22.0f, 46, dark, wheat, 1.048f, selected_hop, 7, cheap_yeast, 240, selected_beer);
	/// <summary>
	/// north_spicy_beer has a negative second argument (-80.0f), but its other slots are in the
	/// same range as those of its neighbours.
	/// </summary>
	private static BeerSort north_spicy_beer = new BeerSort("Пряное Пиво с Севера", -80.0f, 44, dark, barley, 1.048f, selected_hop, 7, cheap_yeast, 180, elite_beer);

	// Тройные эли

	private static BeerSort selected_triple_ale = new BeerSort("Селект Тройной Эль", -20.0f, 34, pale, barley, 1.064f, elite_hop, 7, elite_yeast, 180, selected_beer);
	private static BeerSort nectar = new BeerSort("Нектар", -100.0f, 104, pale, rice, 1.304f, selected_hop, 10, elite_yeast, 300, selected_beer);
	/// <summary>
	/// The sixth float argument ranges from 1.016f (medos) to 1.384f (swill). nectar and swill, at
	/// the top of that range, also have the largest third arguments after barley_liqueur's 107.
	/// </summary>
	private static BeerSort swill = new BeerSort("Бурда", -160.0f, 128, pale, rice, 1.384f, selected_hop, 10, elite_yeast, 180, cheap_beer);

	// Навыки

	private static Skill nastr = new Skill("Настройка", "Уменьшает вероятность образования сивухи и неверного вкуса");
	/// <summary>
	/// Each skill is built from two strings: a name and a longer text.
	/// </summary>
	private static Skill thermo = new Skill("Термоконтроль", "Увеличивает выход крепкого пива и квашенных напитков");
	private static Skill filters = new Skill("Фильтры", "Увеличивает выход лёгкого пива");
	private static Skill water = new Skill("Подготовка Воды", "Позволяет контролировать вкус пива");

	// Улучшения пивной

	private static PubUpgrade snacks = new PubUpgrade("Снэки", 15000.0f);
	/// <summary>
	/// Each pub upgrade takes a name and one float. Across the four upgrades that float runs from
	/// 15000 to 25000.
	/// </summary>
	private static PubUpgrade capacity = new PubUpgrade("Расширение", 25000.0f);
	private static PubUpgrade security = new PubUpgrade("Охрана", 20000.0f);
	private static PubUpgrade entourage = new PubUpgrade("Интерьер", 22000.0f);

	// ЧАНЫ

	private static BrewingKettle small_kettle = new BrewingKettle("Малый", 7, 40, 50, 35, 300);
	/// <summary>
	/// The kettles take a name and five ints, and each int grows from small_kettle to huge_kettle.
	/// The second one doubles at each step, from 40 through 80 and 160 to 320. The last one goes
	/// from 300 to 50000.
	/// </summary>
	private static BrewingKettle medium_kettle = new BrewingKettle("Средний", 10, 80, 90, 45, 1000);
	private static BrewingKettle big_kettle = new BrewingKettle("Большой", 14, 160, 170, 65, 10000);
	private static BrewingKettle huge_kettle = new BrewingKettle("Колоссаль", 20, 320, 320, 85, 50000);

	// Территории

	private static District boduny = new District("Бодуны");
	/// <summary>
	/// There are fifteen districts, each built from a name only. No other district data is given at
	/// construction.
	/// </summary>
	private static District naliv = new District("Налив");
	private static District sinevo = new District("Синево");
	private static District pennoe = new District("Пенное");
	private static District central = new District("Центральный");
	private static District kurort = new District("Курортный");
	private static District east = new District("Восточный");
	private static District sunny = new District("Солнечный");
	private static District air = new District("Воздушный");
	private static District sport = new District("Спортивный");
	private static District west = new District("Западный");
	private static District energo = new District("Энерго");
	private static District vokzal = new District("Вокзальный");
	private static District port = new District("Портовый");
	private static District academ = new District("Академа");

	// Должности

	private static Job none_job = new NoneJob();
	/// <summary>
	/// Each job field is declared as Job but gets its own subclass instance. Code that uses these
	/// fields sees only what Job exposes, and the behaviour differs by subclass.
	/// </summary>
	private static Job brew = new BrewJob();
	private static Job bar = new BarJob();
	private static Job clean_boiler = new CleanerJob();
	private static Job clean_pub = new WaitJob();
	private static Job pr = new PRJob();
	private static Job secure = new GuardJob();
	private static Job bribe = new InspectorJob();
	private static Job tax = new TaxJob();
	private static Job drive = new DriveJob();
	/// <summary>
	/// agent is the same class as bar, built with a name argument. A runtime type check cannot tell
	/// agent from bar; only the object reference or what the constructor set can.
	/// </summary>
	private static Job agent = new BarJob("Шпион");

	// Действия агентов

	private static AgentAction none_action = new NoneAction();
	/// <summary>
	/// As with the jobs, each action is a separate AgentAction subclass instance. There are seven
	/// of them, including none_action.
	/// </summary>
	private static AgentAction razvedka = new RazvedkaAction();
	private static AgentAction stealing = new StealingAction();
	private static AgentAction prdeb = new PRAction();
	private static AgentAction prprov = new PRProvAction();
	private static AgentAction antipr = new AntiPRAction();
	private static AgentAction spoiling = new SPoilingAction();

	/// <summary>
	/// From here on, public fields are serialized by Unity and can be assigned in the Inspector. A
	/// reference left unassigned stays null at runtime and fails only when it is used.
	/// </summary>
	public Sprite player_waypoint;

	public Sprite enemy_waypoint;

	public Sprite lang_button;

	public Sprite lang_button_press;

	public Sprite susloSprite;

	public Sprite chiefSprite;

	public Sprite employeeSprite;

	public Sprite freeemployeeSprite;

	// префабс объеткта пиво в списке товаров в таблице фабрики ( «СКЛАД» )

	public GameObject companyPrefab;

	/// <summary>
	/// The private GameObject fields paired with prefab fields are not serialized by Unity. They
	/// start empty on each new component and hold only what code assigns at runtime.
	/// </summary>
	private GameObject company;

	public GameObject sortPrefab;

	private GameObject sort;

	public GameObject colorPrefab;

	private GameObject color;

	public GameObject categoryPrefab;

	private GameObject category;

	public GameObject malttypePrefab;

	private GameObject malttype;

	public GameObject hoptypePrefab;

	private GameObject hoptype;

	public GameObject yeasttypePrefab;

	private GameObject yeasttype;

	public GameObject additypePrefab;

	private GameObject additype;

	// префабс объеткта сегмента целевой аудитории ( «КЛИЕНТЫ» )

	public GameObject clientgroupPrefab;

	private GameObject clientgroup; // сегмент клиентов

	// префабс объеткта улучшения производства ( «ПРОИЗВОДСТВО» )

	public GameObject skillPrefab;

	private GameObject skill;

	public GameObject kettlePrefab;

	private GameObject kettle;

	public GameObject pubupgradePrefab;

	private GameObject pubupgrade;

	// префабс объеткта улучшения производства ( «ТЕРРИТОРИИ» )

	private GameObject district;

	public GameObject districtPrefab;

	// префабс объеткта работника

	private GameObject job;

	public GameObject jobPrefab;

	private GameObject aaction;

	public GameObject aactionPrefab;

	public GameObject sortTabPrefab;

	public GameObject recipePrefab;

	public GameObject beerPrefab;

	public GameObject employeePrefab;

	public GameObject pubPrefab;

	public GameObject carPrefab;

	public GameObject susloPrefab;

	public GameObject playerPrefab;

	public GameObject beerTabPrefab;

	public GameObject addiTabPrefab;

	public GameObject carLinePrefab;

	public GameObject districtLinePrefab;

	public GameObject employeeLinePrefab;

	public GameObject financeTabPrefab;

	public GameObject hopTabPrefab;

	public GameObject kettleTabPrefab;

	public GameObject maltTabPrefab;

	public GameObject recipeTabPrefab;

	public GameObject susloTabPrefab;

	public GameObject skillTabPrefab;

	public GameObject yeastTabPrefab;

	public GameObject enemyLinePrefab;

	public GameObject dialogWindowPrefab;

	public GameObject choisecarWindowPrefab;

	public GameObject carminiLinePrefab;

	public GameObject pubminiLinePrefab;

	public GameObject choisepubWindowPrefab;

	public GameObject choiserecipeWindowPrefab;

	public GameObject readybeerWindowPrefab;

	public GameObject districtWindowPrefab;

	public GameObject pubWindowPrefab;

	public GameObject enemypubWindowPrefab;

	public GameObject choisejobWindowPrefab;

	public GameObject employeemicroTabPrefab;

	public GameObject makebrandWindowPrefab;

	public GameObject eventWindowPrefab;

	public GameObject dayitogWindowPrefab;

	public GameObject picturePrefab;

	public GameObject iconPrefab;

	public GameObject messagePrefab;

	public GameObject waypointPrefab;

	public GameObject nominationsWindowPrefab;

	public GameObject choisebeerWindowPrefab;

	public GameObject festitogWindowPrefab;

	public GameObject brewerynameWindowPrefab;

	public GameObject loadgameWindowPrefab;

	public GameObject settingsWindowPrefab;

	public GameObject moneymapPrefab;

	public GameObject menuWindowPrefab;

	public GameObject zakazPrefab;

	public GameObject zakazWindowPrefab;

	public GameObject icTextPrefab;

	public GameObject gameoverWindowPrefab;

	public GameObject tutorialPanelPrefab;

	public GameObject taskWindowPrefab;

	public GameObject choiseboilerWindowPrefab;

	public GameObject choisesortWindowPrefab;

	public GameObject choiseemployeeWindowPrefab;

	public GameObject choisedistrictWindowPrefab;

	public GameObject choiseautoWindowPrefab;

	public GameObject enemyminiLinePrefab;

	public GameObject messageWindowPrefab;

	public GameObject infotipPrefab;

	public GameObject aimrectPrefab;

	public GameObject aimobjPrefab;

	public GameObject clientsmapPrefab;

	public GameObject worktipPrefab;

	public GameObject finalWindowPrefab;

	public GameObject schedulePrefab;

	public GameObject scheduleLinePrefab;

	/// <summary>
	/// autoworkWindow has no Prefab suffix, unlike the window fields around it, but it is declared
	/// and serialized the same way.
	/// </summary>
	public GameObject autoworkWindow;

	public GameObject autotransportPrefab;

	public GameObject autocargoLinePrefab;

	public GameObject pubnameWindowPrefab;

	public AudioClip start_game_audio;

	public AudioClip click_main_audio;

	public AudioClip click_normal_audio;

	public AudioClip click_special_audio;

	public AudioClip throw_away_audio;

	public AudioClip morning_audio;

	public AudioClip go_to_brewery_audio;

	public AudioClip beer_time_audio;

	public AudioClip timer_audio;

	public AudioClip boiling_start_audio;

	public AudioClip boiling_loop_audio;

	public AudioClip boiling_end_audio;

	public AudioClip start_transporting_audio;

	public AudioClip end_transporting_audio;

	public AudioClip message_audio;

	public AudioClip event_1_audio;

	public AudioClip event_2_audio;

	public AudioClip brawl_audio;

	public AudioClip proverka_audio;

	public AudioClip close_pub_audio;

	public AudioClip open_pub_audio;

	public AudioClip open_new_pub_audio;

	public AudioClip pub_work_audio;

	public AudioClip kassa_audio;

	public AudioClip champ_audio;

	public AudioClip end_fest_audio;

	public AudioClip fest_audio;

	public AudioClip zvonok_audio;

	/// <summary>
	/// These three AudioSource components are separate from audioSource, so pub opening, pub
	/// closing and festival sounds can be started or stopped without touching that source.
	/// </summary>
	public AudioSource openpub_audioSource;

	public AudioSource closepub_audioSource;

	public AudioSource fest_audioSource;

	/// <summary>
	/// Being static, this single slot is shared by every Game component and keeps its value until
	/// it is overwritten.
	/// </summary>
	private static Game instance;

	/// <summary>
	/// This field's type is named Timer. With System.Threading imported, which Timer is meant
	/// depends on name resolution in this project, not on this declaration.
	/// </summary>
	public Timer timer;

	public AudioSource musicSource;

	public AudioSource audioSource;

	/// <summary>
	/// slSystem and tutorialSystem are scene components referenced here. Assigning them in the
	/// Inspector is the only way the shown code sets them.
	/// </summary>
	public SaveLoadSystem slSystem;

	public TutorialSystem tutorialSystem;

	public Canvas wCanvas;

	public EventSystem eventSystem;

	/// <summary>
	/// Three cameras and three matching canvases are kept as separate fields: map, brewing and main
	/// menu. Each screen has its own camera and canvas.
	/// </summary>
	public Camera mapCamera;

	public Camera brewingCamera;

	public Camera mainmenuCamera;

	public BrewingScreen brewing_screen;

	public MainMenuScreen main_menu_screen;

	public InfoScreen breweryPanel;

	public InfoScreen managementPanel;

	public Player player;

	public Canvas brewingCanvas;

	public Canvas mapCanvas;

	public Canvas mainmenuCanvas;

	public Image lightImage;

	public Canvas nightCanvas;

	public Image nightImage;

	public Kursor kursor;

	/// <summary>
	/// A public bool set from the Inspector or by code. Its default value is false.
	/// </summary>
	public bool _defaultKursor;

	public Canvas blockCanvas;

	public Canvas tooltipCanvas;

	public Canvas worktipCanvas;

	public Tasks tasksSystem;

	public GameObject map1;

	public GameObject map2;

	public GameObject doptaskButton;

	public GameObject maintaskButton;

	public GameObject sentbeerButton;

	public GameObject turnButton;

	public GameObject nightButton;

	public Image pubtimeImage;

	/// <summary>
	/// These Text fields are the UI labels for money, size, free staff, date, time and message
	/// count. Their content is whatever code last wrote to them.
	/// </summary>
	public Text moneyText;

	public Text sizeText;

	public Text freemenText;

	public Text dateText;

	public Text timeText;

	public Text messagesNum;

	public GameObject stockButton;

	public GameObject recipesButton;

	public GameObject rawButton;

	public GameObject equipButton;

	public GameObject pubsButton;

	public GameObject employeesButton;

	public GameObject financeButton;

	public GameObject enemiesButton;

	public GameObject tutorialButton;

	public GameObject zakaz1;

	public GameObject zakaz2;

	public GameObject zakaz3;

	public GameObject freemenPanel;

	public GameObject stockPanel;

	public GameObject postButton;

	public GameObject scheduleButton;

	/// <summary>
	/// Unity's StartCoroutine returns this kind of handle. Keeping the handle makes it possible to
	/// stop one specific routine with StopCoroutine. It is null until assigned.
	/// </summary>
	public Coroutine pmCor;

	public Coroutine postCor;

	public string player_company_name;

	public string boss_name;

	public int cur_time; // 0,1,2,3,4,5

	public int cur_day; // 0,...,27

	/// <summary>
	/// By their trailing comments, the calendar counters cover six time slots, 28 days, 4 weeks and
	/// 12 months. Since 28 = 4 × 7, the day range fits four weeks of seven days.
	/// </summary>
	public int cur_week; // 0,1,2,3

	public int cur_month; // 0,...,11

	public float taxes;

	/// <summary>
	/// fest_time and _endfest are plain fields with no checks. Any relation between them is kept
	/// only by the code that writes them.
	/// </summary>
	public int fest_time;

	public bool _endfest;

	/// <summary>
	/// There are five separate best-beer slots, one for each kind named in the field. Each is
	/// assigned independently.
	/// </summary>
	public Beer best_strong_beer;

	public Beer best_light_beer;

	public Beer best_sweet_beer;

	public Beer best_bitter_beer;

	public Beer best_crea_beer;

	public int zakaz_ind;

	public InfoTip infotip;

	public WorkTip worktip;

	public bool _windowed;

	public bool _easy;

	public float sound_volume;

	public float music_volume;

	/// <summary>
	/// There are five independent bools, one per language. Nothing in their types links them, so
	/// the code that sets them must keep the intended combination.
	/// </summary>
	public bool _english;

	public bool _russian;

	public bool _german;

	public bool _french;

	public bool _spanish;

	public bool _loading;

	/// <summary>
	/// cur_bpanel and cur_mpanel are plain ints. Their valid range is set only by the code that
	/// reads them.
	/// </summary>
	public int cur_bpanel;

	public int cur_mpanel;

	public int autosave_period;

	public bool _start_small_events;

	public bool _start_big_events;

	public bool _start_zakazes;

	public bool _start_trends;

	/// <summary>
	/// The taxes, prices and colours counters are public ints that start at zero. Unity serializes
	/// them, so a value saved in the scene replaces that start value.
	/// </summary>
	public int taxes_counter;

	public int prices_counter;

	public int colors_counter;

	/// <summary>
	/// ind_color1 and ind_color2 are public ints saved with the component like the other public
	/// fields.
	/// </summary>
	public int ind_color1;

	public int ind_color2;

}
