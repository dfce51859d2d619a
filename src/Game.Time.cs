/*
 * Runs the campaign clock and lifecycle for the Game MonoBehaviour. Start loads saved settings and
 * opens the main menu, and Update redraws the map HUD every frame. InitGame spawns the rivals and
 * shows the map, and ClearGame destroys everything a campaign created. Each SkipHour settles the
 * past hour, then runs the employees' hour and finishes due jobs, then counts down orders, then
 * calls HourWork, or EndOfDay at hour 24. The night button runs NightCor, which advances the date
 * and calls GoodMorning and HourWork. The rules section rolls beer quality and builds rival
 * festival entries and winner lists.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

public partial class Game : MonoBehaviour {

	/// <summary>
	/// Only the first Game to wake becomes instance. A later one leaves it unchanged.
	/// </summary>
	public void Awake() {
		if (instance == null) instance = this;
	}

	// Запуск: настройки из SaveSettings.xml (если есть), язык, главное меню
	public void Start() {
		// Every one of the ten slot labels starts as "---", so they have text when no settings
		// file exists. A file, if present, overwrites all ten below.
		for (int i = 0; i < 10; i++) slSystem.save_cell_name[i] = "---";
		if (File.Exists(Application.dataPath + "/SaveSettings.xml")) {
			XmlDocument sets = new XmlDocument();
			// With a null resolver, loading does not fetch external DTDs or entities.
			sets.XmlResolver = null;
			sets.Load(Application.dataPath + "/SaveSettings.xml");
			// These nodes are required. SelectSingleNode returns null for a missing node, and
			// reading InnerText then throws, unlike the flags read through SetFlag.
			sound_volume = float.Parse(sets.SelectSingleNode("SaveSets/Sound_Volume").InnerText);
			music_volume = float.Parse(sets.SelectSingleNode("SaveSets/Music_Volume").InnerText);
			// язык меняется, только если сохранённый отличается от текущего
			if (tasksSystem.NewLanguage(_russian, _english, _german, _french, _spanish)) {
				// All five language flags are overwritten together, so a language missing from the
				// file becomes false.
				_english = SetFlag(sets, "_English");
				_russian = SetFlag(sets, "_Russian");
				_german = SetFlag(sets, "_German");
				_french = SetFlag(sets, "_French");
				_spanish = SetFlag(sets, "_Spanish");
			}
			// Autopause and windowed also go through SetFlag, so a missing node means off.
			timer._autopause = SetFlag(sets, "_AutoPause");
			_windowed = SetFlag(sets, "_Windowed");
			autosave_period = int.Parse(sets.SelectSingleNode("SaveSets/AutoSave_Period").InnerText);
			// The map canvas reference resolution comes from Width and Height. WindowCanvas copies
			// it to every window canvas it creates.
			mapCanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(float.Parse(sets.SelectSingleNode("SaveSets/Width").InnerText), float.Parse(sets.SelectSingleNode("SaveSets/Height").InnerText));
			// Nodes Save1_Name to Save10_Name fill slots 0 to 9.
			for (int i = 0; i < 10; i++) slSystem.save_cell_name[i] = sets.SelectSingleNode("SaveSets/Save" + (i + 1).ToString() + "_Name").InnerText;
		}
		ShowMainMenu();
	}

	// флаг "1"/"0"; в старых файлах нет _French и _Spanish
	bool SetFlag(XmlDocument sets, string name) {
		// A missing node, or any text other than exactly "1", gives false.
		XmlNode n = sets.SelectSingleNode("SaveSets/" + name);
		return n != null && n.InnerText == "1";
	}

	/// <summary>
	/// Escape and music are handled even in menus. The HUD below is only refreshed while the map
	/// canvas is active.
	/// </summary>
	public void Update() {
		EscapeMenu();
		musicSource.volume = music_volume;
		// When the source is silent, a random track is started. The int Random.Range excludes its
		// top, so any index from 0 to Length-1 can come up. Volume is reassigned every frame, so
		// slider changes reach a playing track.
		if (!musicSource.isPlaying) musicSource.PlayOneShot(music[UnityEngine.Random.Range(0, music.Length)], 1f);
		if (!mapCanvas.gameObject.activeSelf) return;

		// Панель: деньги, склад, свободные работники, дата, время, сообщения
		moneyText.text = "$ " + Math.Round(player.money, 2).ToString();
		// Shows occupied stock over brewery size, and the count returned by SetFreeEmployees over
		// total staff.
		sizeText.text = player.OccupiedStock().ToString() + " / " + player.brewery_size.ToString();
		freemenText.text = player.SetFreeEmployees().ToString() + " / " + player.employees.Count.ToString();
		messagesNum.text = active_messages.Count.ToString();
		// The first true language flag decides the format. If none is true, date and time keep
		// their previous text.
		if (_russian) {
			dateText.text = cur_day.ToString() + "д " + cur_week.ToString() + "н " + cur_month.ToString() + "м";
			timeText.text = cur_time.ToString() + " : 00";
		} else if (_english) {
			dateText.text = cur_day.ToString() + "d " + cur_week.ToString() + "w " + cur_month.ToString() + "m";
			// Hours 8 to 12 get "am" and every other hour gets "pm". The hour number is printed
			// unchanged, so 16 shows "16 : 00 pm".
			if (cur_time <= 12 && cur_time >= 8) timeText.text = cur_time.ToString() + " : 00 am";
			else timeText.text = cur_time.ToString() + " : 00 pm";
		} else if (_german) {
			dateText.text = cur_day.ToString() + "T " + cur_week.ToString() + "W " + cur_month.ToString() + "M";
			timeText.text = cur_time.ToString() + " : 00";
		} else if (_french) {
			dateText.text = cur_day.ToString() + "j " + cur_week.ToString() + "s " + cur_month.ToString() + "m";
			timeText.text = cur_time.ToString() + " : 00";
		} else if (_spanish) {
			dateText.text = cur_day.ToString() + "d " + cur_week.ToString() + "s " + cur_month.ToString() + "m";
			timeText.text = cur_time.ToString() + " : 00";
		}
		// пабы открываются с 16:00 до полуночи
		pubtimeImage.gameObject.SetActive(cur_time >= 16 && cur_time < 24);
		// Up to three order icons are shown, one per existing order. For example, two orders show
		// zakaz1 and zakaz2.
		zakaz1.SetActive(zakazes.Count > 0);
		zakaz2.SetActive(zakazes.Count > 1);
		zakaz3.SetActive(zakazes.Count > 2);
		// отправка пива: фестиваль (объявлен после задания 4) и госзаказы (7 и 10)
		sentbeerButton.SetActive(tasksSystem.task_comlete[4] && !_endfest && fest_time > 0 || (tasksSystem.cur_task == 7 || tasksSystem.cur_task == 10) && !tasksSystem.task_comlete[tasksSystem.cur_task]);
		// в обучении кнопка времени появляется с подсказки 43
		if (tutorialSystem._tutorial && tutorialSystem._info[43] && cur_time != 24 && cur_time != 0 && !nightCanvas.gameObject.activeSelf) turnButton.SetActive(true);
	}

	// КАМПАНИЯ

	// После InitData: конкуренты, связи компаний, тексты заданий и обучения, карта
	public void InitGame() {
		// One Player per enemies slot is spawned. Rival i takes companies[i + 1] and is linked
		// both ways, so company.pl works later, as in EnemyBeerForFest. companies[0] is the
		// player's, so companies needs enemies.Length + 1 entries.
		for (int i = 0; i < enemies.Length; i++) {
			enemies[i] = Instantiate(playerPrefab).GetComponent<Player>();
			enemies[i].company = companies[i + 1];
			companies[i + 1].pl = enemies[i];
		}
		player.company = companies[0];
		tasksSystem.SetTasks();
		tutorialSystem.SetTutorial();
		// The campaign opens paused. Activating mapCanvas below is what turns on the HUD refresh
		// in Update.
		timer._pause = true;
		mainmenuCanvas.gameObject.SetActive(false);
		mainmenuCamera.gameObject.SetActive(false);
		main_menu_screen.menuPanel.gameObject.SetActive(false);
		main_menu_screen.sparks1.gameObject.SetActive(false);
		main_menu_screen.sparks2.gameObject.SetActive(false);
		main_menu_screen.sparks3.gameObject.SetActive(false);
		breweryPanel.gameObject.SetActive(false);
		managementPanel.gameObject.SetActive(false);
		mapCanvas.gameObject.SetActive(true);
		mapCamera.gameObject.SetActive(true);
	}

	// Очистка кампании перед выходом в меню или загрузкой
	public void ClearGame() {
		// Pausing and stopping this object's coroutines halts a running NightCor or ICTextCor
		// partway.
		timer._pause = true;
		StopAllCoroutines();
		foreach (Canvas c in active_canvas) {
			// BrewingCanvas is the scene canvas that ShowReadyBeerWindow reuses. It is only
			// dropped from the lists, while every other window canvas is destroyed.
			if (c.name != "BrewingCanvas") Destroy(c.gameObject);
		}
		active_canvas.Clear();
		block_canvas.Clear();
		// The infotip's aim is a separate object and is destroyed along with the tip.
		if (infotip != null) {
			if (infotip.aim != null) Destroy(infotip.aim);
			Destroy(infotip.gameObject);
		}
		if (worktip != null) Destroy(worktip.gameObject);
		kursor._blocked = false;
		nightCanvas.gameObject.SetActive(false);
		// The player object is kept and only emptied. Rivals are emptied and destroyed, because
		// InitGame spawns new ones, and null slots are skipped.
		ClearPlayer(player);
		player.ClearStatistics();
		foreach (Player e in enemies) {
			if (e != null) {
				ClearPlayer(e);
				Destroy(e.gameObject);
			}
		}
		foreach (Message m in active_messages) Destroy(m.gameObject);
		active_messages.Clear();
		foreach (Zakaz z in zakazes) Destroy(z.gameObject);
		zakazes.Clear();
		empty_groups.Clear();
		namelist.Clear();
		active_sorts.Clear();
		best_strong_beer = null;
		best_light_beer = null;
		best_sweet_beer = null;
		best_bitter_beer = null;
		best_crea_beer = null;
		_start_small_events = false;
		_start_big_events = false;
		_start_zakazes = false;
		_start_trends = false;
		// cur_task -1 means no current task. All task, achievement and tutorial flags return to
		// false.
		tasksSystem.cur_task = -1;
		for (int i = 0; i < tasksSystem.task_comlete.Length; i++) tasksSystem.task_comlete[i] = false;
		for (int i = 0; i < tasksSystem.achievements.Length; i++) tasksSystem.achievements[i] = false;
		for (int i = 0; i < tutorialSystem._info.Length; i++) tutorialSystem._info[i] = false;
	}

	// Уничтожение всего имущества компании
	void ClearPlayer(Player pl) {
		// Owned objects are destroyed first. Each wort's beer goes with it, and pub upgrade slots
		// may be null.
		foreach (Beer b in pl.readybeer) Destroy(b.gameObject);
		foreach (Suslo s in pl.suslo) {
			Destroy(s.beer.gameObject);
			Destroy(s.gameObject);
		}
		foreach (Recipe r in pl.recipes) Destroy(r.gameObject);
		foreach (Recipe r in pl.brands) Destroy(r.gameObject);
		foreach (BrewingKettle k in pl.boilers) Destroy(k.gameObject);
		foreach (Pub p in pl.pubs) {
			foreach (Beer b in p.beer_sale) Destroy(b.gameObject);
			foreach (ClientGroup g in p.clients) Destroy(g.gameObject);
			foreach (PubUpgrade u in p.pubups) {
				if (u != null) Destroy(u.gameObject);
			}
			// The waypoint is removed from its district's list before it is destroyed, so the
			// district keeps no destroyed entry.
			p.district.waypoints.Remove(p.waypoint);
			Destroy(p.waypoint.gameObject);
			Destroy(p.gameObject);
		}
		foreach (Employee e in pl.employees) {
			if (e.cur_job != null) Destroy(e.cur_job.gameObject);
			if (e.cur_aa != null) Destroy(e.cur_aa.gameObject);
			foreach (AutoTransport a in e.autotrans) Destroy(a.gameObject);
			Destroy(e.gameObject);
		}
		foreach (Car c in pl.cars) {
			foreach (Beer b in c.cargo) Destroy(b.gameObject);
			Destroy(c.gameObject);
		}
		// Lists are cleared only after every loop, since the loops enumerate these same lists.
		pl.readybeer.Clear();
		pl.suslo.Clear();
		pl.recipes.Clear();
		pl.brands.Clear();
		pl.boilers.Clear();
		pl.pubs.Clear();
		pl.employees.Clear();
		pl.cars.Clear();
		pl.fest_strong_beer = null;
		pl.fest_light_beer = null;
		pl.fest_sweet_beer = null;
		pl.fest_bitter_beer = null;
		pl.fest_crea_beer = null;
	}

	// Поражение компании: игрок - конец игры; конкурент выбывает, все разорены - победа
	public void PlayerDefeat(Player pl) {
		// _dead is set first, so Players() leaves a defeated rival out of later hours. For the
		// human player the only other effect is the losing game-over window.
		pl._dead = true;
		if (pl == player) {
			ShowGameOverWindow(false);
			return;
		}
		// Only rival employees with a running job get StopJob.
		foreach (Employee e in pl.employees.ToArray()) {
			if (e.cur_job != null) e.StopJob();
		}
		// Victory comes when the DeadEnemies count equals the number of rival slots.
		if (tasksSystem.DeadEnemies() == enemies.Length) ShowGameOverWindow(true);
	}

	// ВРЕМЯ

	// Игрок и живые конкуренты
	List<Player> Players() {
		// The player is always first and is included even if _dead. Rivals are filtered by _dead.
		List<Player> l = new List<Player>();
		l.Add(player);
		foreach (Player e in enemies) {
			if (!e._dead) l.Add(e);
		}
		return l;
	}

	// Час игры (вызывает Timer)
	public void SkipHour() {
		// The list is built once, and EndOfDay receives this same list.
		List<Player> pls = Players();
		// итоги прошедшего часа: продажи, содержание пабов и машин, сроки
		foreach (Player pl in pls) {
			// Sales run only in open pubs. Effects and the new_counter countdown run for every
			// pub, and the counter stops at 0.
			foreach (Pub p in pl.pubs.ToArray()) {
				if (p._open) p.BeerSales();
				p.EffectsInProgress();
				if (p.new_counter > 0) p.new_counter--;
			}
			foreach (Car c in pl.cars) c.CarCosts();
			pl.SrokCount();
		}
		// The hour is counted after the past hour's accounting and before the employees' work. It
		// reaches 24 at midnight.
		cur_time++;
		// работа сотрудников; автопауза, когда сотрудник игрока закончил работу
		List<Employee> busy = player.employees.FindAll(e => e.cur_job != null);
		foreach (Player pl in pls) {
			foreach (Employee e in pl.employees.ToArray()) e.EndHour();
		}
		// работы кончаются, когда час засчитан всем
		foreach (Player pl in pls) {
			foreach (Employee e in pl.employees.ToArray()) {
				if (e.cur_job != null && e.time_last <= 0) e.FinishJob(e.cur_job);
			}
		}
		if (timer._autopause && busy.Exists(e => e.cur_job == null)) timer._pause = true;
		foreach (Player pl in pls) {
			foreach (Pub p in pl.pubs.ToArray()) p.EndHour();
		}
		// Each order loses one hour and is destroyed when time runs out or delivered pints reach
		// the target. For example, time_left 1 becomes 0 and the order is removed. The loop runs
		// over a copy because zakazes is changed inside it.
		foreach (Zakaz z in zakazes.ToArray()) {
			z.time_left--;
			if (z.time_left <= 0 || z.sent_pints >= z.pints) {
				zakazes.Remove(z);
				Destroy(z.gameObject);
			}
		}
		// At 24 the day closes and HourWork is skipped, so neither the player's auto-works nor the
		// rivals act. Any other hour starts new work.
		if (cur_time == 24) EndOfDay(pls);
		else HourWork();
		DayLight();
		tasksSystem.CheckTasks();
		CheckWindows(true, true, true);
		// подсказки обучения, зависящие от времени
		if (tutorialSystem._info[55] && !tutorialSystem._info[56] && cur_time >= 16) TutorialTip(56);
		else if (tutorialSystem._info[63] && !tutorialSystem._info[64]) TutorialTip(64);
		else if (tutorialSystem._info[66] && !tutorialSystem._info[67] && cur_time >= 20 && cur_time < 24 && player.pubs[0]._open) {
			player.pubs[0].Brawl();
			TutorialTip(67);
		}
		else if (tutorialSystem._info[81] && !tutorialSystem._info[82] && player.pubs[0].antitax == null) TutorialTip(82);
	}

	void TutorialTip(int n) {
		// The number is set first, because CheckInfotips is called right after with no argument.
		tutorialSystem.cur_infotip_number = n;
		tutorialSystem.CheckInfotips();
	}

	// Начало рабочего часа: автозадания игрока и ходы конкурентов
	void HourWork() {
		// The player's auto-works run first, then each rival's AI checks in a fixed order. Every
		// enemy needs an AI component.
		player.AutoWorks();
		foreach (Player e in enemies) {
			AI ai = e.GetComponent<AI>();
			ai.CheckBartenders();
			ai.CheckBoilers();
			ai.CheckBeer();
			ai.CheckEspionage();
			ai.CheckPubs();
		}
	}

	// Полночь: итоги дня, разорение пабов, ночь
	void EndOfDay(List<Player> pls) {
		// счётчики достижений: дни подряд с пивом одного цвета (сброс в Beer), дни без ухода от налогов и шпионажа
		tasksSystem.color_counter++;
		// honest_counter resets if any player pub has antitax_koef above 0 or any employee runs an
		// agent action. Otherwise it grows by one per day.
		if (player.pubs.Exists(p => p.antitax_koef > 0) || player.employees.Exists(e => e.cur_aa != null)) tasksSystem.honest_counter = 0;
		else tasksSystem.honest_counter++;
		// Daily counts run for every player before any bankruptcy is checked.
		foreach (Player pl in pls) pl.DayCount();
		foreach (Player pl in pls) {
			bool _bankrupt = false;
			foreach (Pub p in pl.pubs.ToArray()) {
				// Each pub with rent at or below 0 is bankrupted. The list is iterated over a
				// copy.
				if (p.rent <= 0) {
					pl.BankruptPub(p);
					_bankrupt = true;
				}
			}
			// Defeat needs a pub bankrupted this midnight and none left. A company that already
			// had no pubs is not defeated here.
			if (_bankrupt && pl.pubs.Count == 0) PlayerDefeat(pl);
		}
		// The day waits at 24 until NightClick.
		turnButton.SetActive(false);
		nightButton.SetActive(true);
		if (tutorialSystem._info[66] && !tutorialSystem._info[69]) TutorialTip(69);
	}

	// Затемнение карты вечером и ночью
	public void DayLight() {
		// Alpha is 0 up to 16:00, then rises 0.05 per hour: 17 gives 0.05, 20 gives 0.2, 24 gives
		// 0.4. Hour 0 is also 0.4, and morning at 8 gives 0.
		float a = 0f;
		if (cur_time > 16) a = 0.05f * (cur_time - 16);
		if (cur_time == 0) a = 0.4f;
		lightImage.color = new Color(lightImage.color.r, lightImage.color.g, lightImage.color.b, a);
	}

	// Кнопка ночи: спать до утра
	public void NightClick() {
		MainClickAudio();
		// Any open infotip is closed and the cursor unblocked before night starts.
		if (infotip != null) {
			if (infotip.aim != null) Destroy(infotip.aim);
			kursor._blocked = false;
			Destroy(infotip.gameObject);
		}
		nightButton.SetActive(false);
		StartCoroutine(NightCor());
	}

	/// <summary>
	/// Alpha climbs by frame time, so each fade takes about one second. The date changes between
	/// the fade in and the fade out.
	/// </summary>
	IEnumerator NightCor() {
		nightCanvas.gameObject.SetActive(true);
		for (float a = 0f; a < 1f; a += Time.deltaTime) {
			nightImage.color = new Color(nightImage.color.r, nightImage.color.g, nightImage.color.b, a);
			yield return null;
		}
		cur_time = 0;
		cur_day++;
		// A week is 7 days and a month is 4 weeks. Day 7 of week 4 rolls over to day 1, week 1 of
		// the next month.
		if (cur_day > 7) {
			cur_day = 1;
			cur_week++;
			if (cur_week > 4) {
				cur_week = 1;
				cur_month++;
			}
		}
		GoodMorning();
		// HourWork follows GoodMorning, so the morning starts with auto-works and rival moves like
		// any other hour.
		HourWork();
		for (float a = 1f; a > 0f; a -= Time.deltaTime) {
			nightImage.color = new Color(nightImage.color.r, nightImage.color.g, nightImage.color.b, a);
			yield return null;
		}
		nightCanvas.gameObject.SetActive(false);
	}

	// Утро нового дня (дата уже выставлена)
	public void GoodMorning() {
		cur_time = 8;
		audioSource.PlayOneShot(morning_audio, sound_volume);
		turnButton.SetActive(true);
		nightButton.SetActive(false);
		// Client groups in every district change each morning.
		foreach (District d in districts) d.ClientGroupsChange();
		// _week is true on day 1, and _month on day 1 of week 1. Weekly and monthly counts
		// therefore run at the start of a new period.
		bool _week = cur_day == 1;
		bool _month = _week && cur_week == 1;
		foreach (Player pl in Players()) {
			pl.DayStatistics();
			if (_week) pl.WeekCount();
			if (_month) pl.MonthCount();
		}
		if (_week) {
			NewMainRaitings();
			SetMainRaitings();
		}
		// события, тренды и заказы начинаются по ходу кампании
		if (tasksSystem.task_comlete[0]) _start_big_events = true;
		if (tasksSystem.task_comlete[1]) _start_small_events = true;
		if (tasksSystem.task_comlete[2]) _start_trends = true;
		if (tasksSystem.task_comlete[3]) _start_zakazes = true;
		if (_start_trends) MarketChanges();
		// With fewer than three orders there is a 1 in 4 chance each morning, since Range(0, 4)
		// yields 0 to 3.
		if (_start_zakazes && zakazes.Count < 3 && UnityEngine.Random.Range(0, 4) == 0) NewZakaz();
		// фестиваль идёт во время задания 5; fest_time - дни до итогов
		if (tasksSystem.cur_task == 5 && !_endfest) {
			fest_time--;
			if (fest_time <= 0) {
				_endfest = true;
				tasksSystem.EndFestival();
			}
		}
		DayLight();
		tasksSystem.CheckTasks();
		// автосохранение: 1 - каждую неделю, 2 - каждые 2 недели, 3 - каждый месяц
		if (_week && (cur_week > 1 || cur_month > 1) && (autosave_period == 1 || autosave_period == 2 && cur_week % 2 == 1 || autosave_period == 3 && _month)) {
			slSystem.SaveGame(10, string.Empty);
		}
		if (tutorialSystem._info[69] && !tutorialSystem._info[70]) TutorialTip(70);
		else if (tutorialSystem._info[76] && !tutorialSystem._info[77]) TutorialTip(77);
	}

	// Налоги, цены на сырьё и тренды цвета
	void MarketChanges() {
		// MarketChanges runs once per morning once trends start, so these counters count days.
		taxes_counter++;
		prices_counter++;
		// After 28 days there is a 1 in 7 chance each day, and the counter resets only when taxes
		// change. Taxes above 0.25 always drop and taxes below 0.15 always rise. For example, 0.20
		// times 1.1 gives 0.22.
		if (taxes_counter >= 28 && UnityEngine.Random.Range(0, 7) == 0) {
			taxes_counter = 0;
			float k = UnityEngine.Random.Range(0, 2) == 0 ? 0.9f : 1.1f;
			if (taxes > 0.25f) k = 0.9f;
			if (taxes < 0.15f) k = 1.1f;
			taxes = (float)Math.Round(taxes * k, 2);
			MakeMessage(4, string.Empty, -1, -1, -1, -1, k, -1, -1, -1);
		}
		if (prices_counter >= 14 && UnityEngine.Random.Range(0, 7) == 0) {
			prices_counter = 0;
			// r picks malt, hops, yeast or additives. k is 0.8, 0.9, 1.1 or 1.2, because Range(1,
			// 3) gives 1 or 2. Index 0 of malt and additives is left untouched.
			int r = UnityEngine.Random.Range(0, 4);
			float k = 1f + 0.1f * (UnityEngine.Random.Range(0, 2) == 0 ? -UnityEngine.Random.Range(1, 3) : UnityEngine.Random.Range(1, 3));
			if (r == 0) for (int i = 1; i < malttypes.Length; i++) malttypes[i].malt_price = (float)Math.Round(malttypes[i].malt_price * k, 2);
			else if (r == 1) foreach (HopType h in hoptypes) h.hop_price = (float)Math.Round(h.hop_price * k, 2);
			else if (r == 2) foreach (YeastType y in yeasttypes) y.yeast_price = (float)Math.Round(y.yeast_price * k, 2);
			else for (int i = 1; i < additypes.Length; i++) additypes[i].addi_price = (float)Math.Round(additypes[i].addi_price * k, 2);
			MakeMessage(5, string.Empty, -1, -1, -1, r, k, -1, -1, -1);
		}
		// Every 28 days two colours are picked. An offset of 1 to Length-1 taken mod Length keeps
		// them distinct. For example, with 5 colours, index 3 plus offset 4 gives 2.
		if (colors_counter == 0) {
			ind_color1 = UnityEngine.Random.Range(0, colors.Length);
			ind_color2 = (ind_color1 + UnityEngine.Random.Range(1, colors.Length)) % colors.Length;
			MakeMessage(6, string.Empty, -1, -1, -1, -1, 1f, ind_color1, ind_color2, -1);
		}
		colors_counter++;
		if (colors_counter >= 28) colors_counter = 0;
	}

	// Новый заказ на поставку пива
	void NewZakaz() {
		Zakaz z = Instantiate(zakazPrefab).GetComponent<Zakaz>();
		// pints runs from 200 to 1000 in steps of 40, qual from 50 to 80 in steps of 5, and srok
		// from 24 to 96 hours. Each window is 30 wide with a start from 0 to 70. time_left is 72
		// to 168 hours, counted down in SkipHour.
		z.pints = UnityEngine.Random.Range(5, 26) * 40;
		z.qual = UnityEngine.Random.Range(10, 17) * 5;
		z.srok = UnityEngine.Random.Range(1, 5) * 24;
		z.alco1 = UnityEngine.Random.Range(0, 71);
		z.alco2 = z.alco1 + 30;
		z.sweet1 = UnityEngine.Random.Range(0, 71);
		z.sweet2 = z.sweet1 + 30;
		z.crea1 = UnityEngine.Random.Range(0, 71);
		z.crea2 = z.crea1 + 30;
		z.time_left = UnityEngine.Random.Range(3, 8) * 24;
		z.sent_pints = 0;
		zakazes.Add(z);
		MakeMessage(1, string.Empty, -1, -1, -1, -1, 1f, -1, -1, -1);
		if (tutorialSystem._tutorial && !tutorialSystem._info[102]) TutorialTip(102);
	}

	// ПРАВИЛА

	// Качество пива без ручной варки: шансы высокого и низкого качества как в Recipe.RandomQualityPlayer
	public int RandomQualityPlayer(int difficult, int skillav) {
		// Difficulty is clamped to 1..8, so c runs 0..7, and integer division is used. Example: c
		// 0 with skillav 27 gives high = 79 + 20 = 99 and low = 0. With easy, high becomes 129 and
		// every roll lands in 75..100.
		int c = Mathf.Min(Mathf.Max(difficult, 1), 8) - 1;
		int high = (79 - 8 * c) * skillav / 27 + 20 - 3 * c;
		int low = 9 + 13 * c - (9 + 12 * c) * skillav / 27;
		if (_easy) {
			high += 30;
			low -= 30;
		} else {
			high += 10;
			low -= 10;
		}
		int r = UnityEngine.Random.Range(0, 100);
		// high is tested first, so it wins if the two bands overlap. A roll that is in neither
		// band gives 50..74.
		if (r < high) return UnityEngine.Random.Range(75, 101);
		if (r >= 100 - low) return UnityEngine.Random.Range(25, 50);
		return UnityEngine.Random.Range(50, 75);
	}

	// Конкурсное пиво конкурента в номинации (сорт отборной категории под её требования)
	public Beer EnemyBeerForFest(BeerCompany com, string nomination) {
		// Only sorts of categories[1] are considered. The nominations need min alcohol ≥ 66, max
		// alcohol ≤ 34, min sweetness ≤ 34, max sweetness ≥ 66, or min creativity ≥ 66. If nothing
		// matches, indexing the empty list throws.
		List<BeerSort> l = new List<BeerSort>();
		foreach (BeerSort s in sorts) {
			if (s.sort_category == categories[1] && (nomination == "NominationButton1" && s.sort_alcohol[0] >= 66 || nomination == "NominationButton2" && s.sort_alcohol[1] <= 34
				|| nomination == "NominationButton3" && s.sort_sweetness[0] <= 34 || nomination == "NominationButton4" && s.sort_sweetness[1] >= 66 || nomination == "NominationButton5" && s.sort_creativity[0] >= 66)) {
				l.Add(s);
			}
		}
		BeerSort bs = l[UnityEngine.Random.Range(0, l.Count)];
		Beer b = Instantiate(beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
		b.sort = bs;
		b.beer_name = bs.sort_name;
		b.beer_note = string.Empty;
		b.author = com;
		b.pints = 40;
		// A rival entry's quality is never below 75.
		b.quality = Mathf.Max(com.pl.GetComponent<AI>().QualityRandom(), 75);
		b.current_price = bs.fix_price;
		b.current_srok = bs.fix_srok;
		// Values are uniform and inclusive within the sort's ranges. Sweetness is then clamped for
		// nominations 3 and 4, because the filter only requires the sort's range to reach the
		// threshold.
		b.beer_alcohol = UnityEngine.Random.Range(bs.sort_alcohol[0], bs.sort_alcohol[1] + 1);
		b.beer_sweetness = UnityEngine.Random.Range(bs.sort_sweetness[0], bs.sort_sweetness[1] + 1);
		b.beer_creativity = UnityEngine.Random.Range(bs.sort_creativity[0], bs.sort_creativity[1] + 1);
		if (nomination == "NominationButton3") b.beer_sweetness = Mathf.Min(b.beer_sweetness, 34);
		if (nomination == "NominationButton4") b.beer_sweetness = Mathf.Max(b.beer_sweetness, 66);
		return b;
	}

	// Призёры номинации по качеству (равные - в случайном порядке); копии, т.к. заявки уничтожаются
	public void FormingWinnerList(List<Beer> list, Beer[] winners) {
		// The copy is shuffled and then sorted by descending quality, which puts ties in random
		// order. list needs at least winners.Length entries.
		List<Beer> l = new List<Beer>(list);
		Shuffle(l);
		l.Sort((a, b) => b.quality.CompareTo(a.quality));
		for (int i = 0; i < winners.Length; i++) winners[i] = Instantiate(l[i], GameObject.Find("Beers").transform);
	}

	/// <summary>
	/// A Fisher–Yates shuffle in place: j is drawn from 0..i, and each item is swapped with it.
	/// </summary>
	public static void Shuffle<T>(List<T> list) {
		for (int i = list.Count - 1; i > 0; i--) {
			int j = UnityEngine.Random.Range(0, i + 1);
			T t = list[i];
			list[i] = list[j];
			list[j] = t;
		}
	}

}
