using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Window of one of the player's pubs. Four tabs (active_mark): 0 the pub storage (beer on sale
/// and beer in transit), 1 visitors and statistics, 2 work in the pub, 3 upgrades. ShowPubWindow
/// must run before any button works; it can be called again on the same window to redraw it.
/// Dialogs and job windows opened from here get this object as parent and act on pub.
/// </summary>
public class PubWindow : MonoBehaviour
{
	public Pub pub;
	public int active_mark;
	// Which list the storage tab shows: true the beer on sale, false the beer in transit.
	public bool _sale = true;

	public Text headText;
	public Text statusText;
	public Button closeButton;
	public Button renameButton;
	public Button deletepubButton;        // "DeletePubButton"
	public Button closepubButton;         // "ClosePubButton"

	public Image populPanel;
	public Text populText;
	public Image rentPanel;
	public Text rentText;
	public Image messPanel;
	public Text messText;

	// вкладки
	public Button clientsmarkButton;
	public Text clientsmarkText;
	public Button beermarkButton;
	public Text beermarkText;
	public Button jobmarkButton;
	public Text jobmarkText;
	public Button upmarkButton;
	public Text upmarkText;

	public RectTransform clientsPanel;
	public RectTransform beerPanel;
	public RectTransform jobPanel;
	public RectTransform upPanel;

	// посетители и статистика
	public Text[] groupTexts = new Text[12];
	public Text statheadText;
	// Rows: last hour, today, yesterday, this week, last week, this month, last month, all time.
	public Text[] statTexts = new Text[8];
	// Sold sorts of the rows from today on; index k shows DrinkText model k + 1.
	public TooltipTrigger[] drinkTips = new TooltipTrigger[7];
	// Today's reactions: went to a rival, no drink, one pint, two pints.
	public Text[] reactTexts = new Text[4];
	public TooltipTrigger[] reactTips = new TooltipTrigger[4];

	// склад паба и подвоз пива
	public Button bsButton;
	public Text bsText;
	public RectTransform bsContent;       // carries an InfoPanel
	public Button btButton;
	public Text btText;
	public RectTransform btContent;       // carries an InfoPanel

	// работа в пабе
	public Text bartenderText;
	public Button openpubButton;
	public Button stopbartenderButton;    // "StopBartenderButton"
	public Text cleanerText;
	public Button cleanButton;
	public Button stopcleanButton;        // "StopCleanPubButton"
	public Text prText;
	public Button prButton;
	public Button stopprButton;           // "StopPRButton"
	public RectTransform secureRect;
	public Text secureText;
	public Button secureButton;
	public Button stopsecureButton;       // "StopSecureButton"
	public Text antitaxText;
	public Button antitaxButton;
	public Button stopantitaxButton;      // "StopAntiTaxButton"
	public Text bribeText;
	public Button bribeButton;
	public Button stopbribeButton;        // "StopBribeButton"

	// улучшения
	public Text[] upnameTexts = new Text[4];
	public Text[] uplevelTexts = new Text[4];
	public Text[] upinfoTexts = new Text[4];
	public Button[] upgradeButtons = new Button[4];   // "UpgradePubButton1".."UpgradePubButton4"

	void Update()
	{
		// Escape closes only the topmost window.
		if (Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
		{
			Game.Instance.SpecialClickAudio();
			CloseWindow(gameObject, GetComponentInParent<Canvas>());
		}
	}

	public void CloseWindow(GameObject window, Canvas canvas)
	{
		// The shared infotip is moved back to the map canvas so that it is not destroyed with this
		// canvas.
		if (Game.Instance.infotip != null && canvas.gameObject.GetComponentInChildren<InfoTip>() != null)
		{
			Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
		}
		if (canvas.gameObject.activeInHierarchy)
		{
			Game.Instance.active_canvas.Remove(canvas);
			Game.Instance.block_canvas.Remove(canvas);
			if (canvas.name != "BrewingCanvas")
			{
				Destroy(canvas.gameObject);
			}
		}
		Game.Instance.kursor._blocked = false;
		if (window != null)
		{
			Destroy(window);
		}
	}

	/// <summary>
	/// Fills the header and the tab given by mark: 0 storage, 1 visitors, 2 work, 3 upgrades.
	/// </summary>
	public void ShowPubWindow(Pub p, int mark)
	{
		pub = p;
		active_mark = mark;

		headText.text = L("Паб \"", "Pub \"", "Kneipe \"", "Pub \"", "Pub \"") + pub.pub_name + "\"";
		if (pub.new_counter > 0)
		{
			statusText.text = L("Паб будет готов к открытию через ", "The pub will be ready to open in ", "Die Kneipe wird geöffnet sein in ", "Le pub sera prêt à être ouvert dans ", "Este pub estará listo para abrir en ") + pub.new_counter + H();
		}
		else if (pub._open)
		{
			statusText.text = L("Открыт", "Opened", "Offen", "Ouvert", "Abierto");
		}
		else
		{
			statusText.text = L("Закрыт", "Closed", "Geschlossen", "Fermé", "Cerrado");
		}
		// Fractions are cut off, as in the district window.
		populText.text = L("Популярность ", "Popularity ", "Popularität ", "Popularité ", "Popularidad ") + ((int)pub.popularity).ToString();
		rentText.text = L("Рентабельность ", "Profitability ", "Rentabilität ", "Rentabilité ", "Rentabilidad ") + ((int)pub.rent).ToString();
		messText.text = L("Беспорядок ", "Disorder ", "Unordnung ", "Désordre ", "Desorden ") + ((int)pub.mess).ToString();

		clientsmarkText.text = L("Посетители ", "Visitors ", "Besucher ", "Visiteurs ", "Visitantes ") + pub.SumClients() + "/" + pub.capacity;
		beermarkText.text = L("Склад паба ", "Pub storage ", "Lager der Kneipe ", "Stockage du pub ", "Almacén del pub ") + pub.OccupiedPubStock() + "/" + (1600 + 400 * pub.pubups[1].current_level);
		jobmarkText.text = L("Работа в пабе", "Work in the pub", "Arbeit im Kneipe", "Travailler dans un pub", "Trabajo en el pub");
		upmarkText.text = L("Улучшение паба", "Improvements", "Verbesserung", "Améliorer le pub", "Mejoras del pub");

		Wire(closeButton, delegate () { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });
		Wire(renameButton, delegate () { RenameClick(); });
		Wire(deletepubButton, delegate () { ShowDialogWindow(null, deletepubButton); });
		Wire(closepubButton, delegate () { ClosePubClick(closepubButton); });
		Wire(stopbartenderButton, delegate () { ClosePubClick(stopbartenderButton); });
		Wire(clientsmarkButton, delegate () { ShowPubWindow(pub, 1); });
		Wire(beermarkButton, delegate () { ShowPubWindow(pub, 0); });
		Wire(jobmarkButton, delegate () { ShowPubWindow(pub, 2); });
		Wire(upmarkButton, delegate () { ShowPubWindow(pub, 3); });
		closepubButton.gameObject.SetActive(pub._open);

		// Parts the tutorial has not introduced yet stay hidden; TutorialSystem reveals them at
		// these steps.
		TutorialSystem ts = Game.Instance.tutorialSystem;
		rentPanel.gameObject.SetActive(ts._info[40]);
		populPanel.gameObject.SetActive(ts._info[52]);
		jobmarkButton.gameObject.SetActive(ts._info[53]);
		messPanel.gameObject.SetActive(ts._info[65]);
		upmarkButton.gameObject.SetActive(ts._info[94]);
		// The bartender is kept at work through the first evening, as in the staff panel.
		closepubButton.interactable = !(ts._info[58] && !ts._info[69]);

		beerPanel.gameObject.SetActive(mark == 0);
		clientsPanel.gameObject.SetActive(mark == 1);
		jobPanel.gameObject.SetActive(mark == 2);
		upPanel.gameObject.SetActive(mark == 3);
		if (mark == 0)
		{
			ShowBeerPanel(_sale);
		}
		else if (mark == 1)
		{
			ShowClientsPanel();
		}
		else if (mark == 2)
		{
			ShowJobPanel();
		}
		else if (mark == 3)
		{
			ShowUpgradePanel();
		}

		// продвижение по инфо-советам: the pub is selected, the work tab or the storage tab opened
		if (ts._info[38] && !ts._info[39])
		{
			ts.cur_infotip_number = 39;
			ts.CheckInfotips();
		}
		else if (mark == 2 && ts._info[53] && !ts._info[54])
		{
			ts.cur_infotip_number = 54;
			ts.CheckInfotips();
		}
		else if (mark == 0 && ts._info[60] && !ts._info[61])
		{
			ts.cur_infotip_number = 61;
			ts.CheckInfotips();
		}
	}

	/// <summary>
	/// Rebuilds both beer lists of the storage tab and shows the one asked for: sale true for the
	/// beer on sale, false for the beer in transit.
	/// </summary>
	public void ShowBeerPanel(bool sale)
	{
		_sale = sale;
		// Both lists are built while shown (a tab under a hidden list finds no TabIncrease); one is hidden below.
		bsContent.gameObject.SetActive(true);
		btContent.gameObject.SetActive(true);
		bsText.text = L("Пиво в продаже ", "Beer in selling ", "Bier im Verkauf ", "Bière en vente ", "Cerveza en la venta ") + pub.PubStock();
		btText.text = L("Подвоз пива ", "Beer in transit ", "Zufuhr von Bier ", "Bière en transit ", "Cerveza en tránsito ") + pub.PubTrans();
		Wire(bsButton, delegate () { ShowBeerPanel(true); });
		Wire(btButton, delegate () { ShowBeerPanel(false); });

		InfoPanel sp = bsContent.GetComponent<InfoPanel>();
		sp.OldtabsClear();
		foreach (Beer b in pub.beer_sale)
		{
			BeerTab bt = Instantiate(Game.Instance.beerTabPrefab, bsContent.transform).GetComponent<BeerTab>();
			sp.alltabs1.Add(bt);
			bt.ShowBeerTab(b);
			bt.backImage._choise = false;
			bt.arriveText.gameObject.SetActive(false);
			bt.stoptransButton.gameObject.SetActive(false);
			Wire(bt.priceButton, delegate () { ShowDialogWindow(bt, bt.priceButton); });
			Wire(bt.pourButton, delegate () { ShowDialogWindow(bt, bt.pourButton); });
			// Pouring stays hidden until tutorial step 70, as in the brewery storage.
			bt.pourButton.gameObject.SetActive(Game.Instance.tutorialSystem._info[70]);
			bt.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		}
		sp.FormingPanel(sp.alltabs1, 0f);

		InfoPanel tp = btContent.GetComponent<InfoPanel>();
		tp.OldtabsClear();
		foreach (Beer b in pub.beer_trans)
		{
			BeerTab bt = Instantiate(Game.Instance.beerTabPrefab, btContent.transform).GetComponent<BeerTab>();
			tp.alltabs1.Add(bt);
			bt.ShowBeerTab(b);
			bt.backImage._choise = false;
			bt.priceButton.gameObject.SetActive(false);
			bt.pourButton.gameObject.SetActive(false);
			bt.arriveText.text = L("Прибудет через ", "Arrives in ", "Ankunft in ", "Arrive dans ", "Llega en ") + CarWithBeer(b).driver.time_last + H();
			Wire(bt.stoptransButton, delegate () { ShowDialogWindow(bt, bt.stoptransButton); });
			// While the first delivery runs in the tutorial it cannot be stopped, as in the car list.
			bt.stoptransButton.gameObject.SetActive(!(Game.Instance.tutorialSystem._info[48] && !Game.Instance.tutorialSystem._info[51]));
			bt.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
		}
		tp.FormingPanel(tp.alltabs1, 0f);

		bsContent.gameObject.SetActive(sale);
		btContent.gameObject.SetActive(!sale);
	}

	/// <summary>
	/// Visitors by group, the statistics of every period and today's reactions of the visitors.
	/// </summary>
	public void ShowClientsPanel()
	{
		for (int i = 0; i < 12; i++)
		{
			groupTexts[i].text = pub.clients[i].num.ToString();
		}

		statheadText.text = L("Посетители / Пинты / Качество / Доход / Расходы", "Visitors / Pints / Quality / Income / Costs", "Besucher / Pints / Qualität / Einnahmen / Ausgaben", "Visiteurs / Pintes / Qualité / Revenus / Dépenses", "Visitantes / Pintas / Calidad / Ingresos / Gastos");
		string[] per = L("Прошлый час|Сегодня|Вчера|Эта неделя|Прошлая неделя|Этот месяц|Прошлый месяц|Всё время",
			"Last hour|Today|Yesterday|This week|Last week|This month|Last month|All time",
			"Letzte Stunde|Heute|Gestern|Diese Woche|Letzte Woche|Dieser Monat|Letzter Monat|Gesamt",
			"Dernière heure|Aujourd'hui|Hier|Cette semaine|Semaine dernière|Ce mois|Mois dernier|Tout le temps",
			"Última hora|Hoy|Ayer|Esta semana|Semana pasada|Este mes|Mes pasado|Todo el tiempo").Split('|');
		int[] cl = { pub.old_hour_clients, pub.cur_day_clients, pub.old_day_clients, pub.cur_week_clients, pub.old_week_clients, pub.cur_month_clients, pub.old_month_clients, pub.all_time_clients };
		int[] be = { pub.old_hour_beer, pub.cur_day_beer, pub.old_day_beer, pub.cur_week_beer, pub.old_week_beer, pub.cur_month_beer, pub.old_month_beer, pub.all_time_beer };
		float[] qu = { pub.old_hour_qual, pub.cur_day_qual, pub.old_day_qual, pub.cur_week_qual, pub.old_week_qual, pub.cur_month_qual, pub.old_month_qual, pub.all_time_qual };
		float[] inc = { pub.old_hour_income, pub.cur_day_income, pub.old_day_income, pub.cur_week_income, pub.old_week_income, pub.cur_month_income, pub.old_month_income, pub.all_time_income };
		float[] cost = { pub.old_hour_cost, pub.cur_day_cost, pub.old_day_cost, pub.cur_week_cost, pub.old_week_cost, pub.cur_month_cost, pub.old_month_cost, pub.all_time_cost };
		for (int i = 0; i < 8; i++)
		{
			// Quality is summed per pint sold, so the average is the sum over the pints.
			int q = be[i] > 0 ? (int)(qu[i] / be[i]) : 0;
			statTexts[i].text = per[i] + "   " + cl[i] + "   " + be[i] + "   " + q + " %   $ " + (int)inc[i] + "   $ " + (int)cost[i];
			if (i > 0)
			{
				drinkTips[i - 1].txt = drinkTips[i - 1].DrinkText(pub, i);
			}
		}

		string[] rea = L("Ушли к конкурентам|Ушли без пива|Выпили 1 пинту|Выпили 2 пинты",
			"Went to competitors|Left without beer|Drank 1 pint|Drank 2 pints",
			"Zu Konkurrenten gegangen|Ohne Bier gegangen|1 Pint getrunken|2 Pints getrunken",
			"Partis chez les concurrents|Partis sans bière|Ont bu 1 pinte|Ont bu 2 pintes",
			"Se fueron a competidores|Se fueron sin cerveza|Bebieron 1 pinta|Bebieron 2 pintas").Split('|');
		int[][] cnt = { pub.client_escape, pub.client_no_drink, pub.client_one_drink, pub.client_two_drink };
		for (int i = 0; i < 4; i++)
		{
			int s = 0;
			foreach (int n in cnt[i])
			{
				s += n;
			}
			reactTexts[i].text = rea[i] + "  " + s;
			// ReactionText takes -1 for the walk-outs, 0, 1 and 2 for the drinks.
			reactTips[i].txt = rea[i] + reactTips[i].ReactionText(pub, i - 1);
		}
	}

	/// <summary>
	/// One row per job in the pub: who does it and how many hours are left, a start button while
	/// nobody does it and a stop button while somebody does.
	/// </summary>
	public void ShowJobPanel()
	{
		JobRow(bartenderText, L("Бармен", "Bartender", "Barmen", "Barman", "Barman"), pub.bartender, openpubButton, stopbartenderButton);
		JobRow(cleanerText, L("Уборка", "Pub cleaning", "Reinigung", "Nettoyage", "Limpieza"), pub.cleaner, cleanButton, stopcleanButton);
		JobRow(prText, L("Реклама", "Advertising", "Werbung", "Publicité", "Publicidad"), pub.pr, prButton, stopprButton);
		JobRow(secureText, L("Охрана", "Guarding", "Bewachung", "Gardien", "Guardia"), pub.security, secureButton, stopsecureButton);
		JobRow(antitaxText, L("Уход от налогов", "Tax evasion", "Steuerhinterziehung", "Fraude fiscale", "Evasión fiscal"), pub.antitax, antitaxButton, stopantitaxButton);
		JobRow(bribeText, L("Подкуп", "Bribe", "Bestechung", "Corruption", "Soborno"), pub.briber, bribeButton, stopbribeButton);
		// A finished bribe keeps the inspections away for free_time hours.
		if (pub.briber == null && pub.free_time > 0)
		{
			bribeText.text += L("   без проверок ", "   no inspections for ", "   keine Kontrollen für ", "   pas d'inspection pendant ", "   sin inspecciones por ") + pub.free_time + H();
		}

		Wire(openpubButton, delegate () { OpenPubClick(); });
		Wire(cleanButton, delegate () { StartJobClick(Game.Instance.jobs[4]); });
		Wire(prButton, delegate () { StartJobClick(Game.Instance.jobs[5]); });
		Wire(secureButton, delegate () { StartJobClick(Game.Instance.jobs[6]); });
		Wire(antitaxButton, delegate () { StartJobClick(Game.Instance.jobs[10]); });
		Wire(bribeButton, delegate () { StartJobClick(Game.Instance.jobs[7]); });
		Wire(stopcleanButton, delegate () { ShowDialogWindow(null, stopcleanButton); });
		Wire(stopprButton, delegate () { ShowDialogWindow(null, stopprButton); });
		Wire(stopsecureButton, delegate () { ShowDialogWindow(null, stopsecureButton); });
		Wire(stopantitaxButton, delegate () { ShowDialogWindow(null, stopantitaxButton); });
		Wire(stopbribeButton, delegate () { ShowDialogWindow(null, stopbribeButton); });

		// Tutorial locks, as for the stop buttons of the staff panel.
		TutorialSystem ts = Game.Instance.tutorialSystem;
		secureRect.gameObject.SetActive(ts._info[68]);
		stopprButton.interactable = !(ts._info[54] && !ts._info[57]);
		stopantitaxButton.interactable = !(ts._info[80] && !ts._info[82]);
		// The bartender stops through the same check as the close button.
		stopbartenderButton.interactable = closepubButton.interactable;
	}

	public void ShowUpgradePanel()
	{
		for (int i = 0; i < 4; i++)
		{
			// Names, texts and prices come from the templates, which follow the chosen language.
			PubUpgrade up = Game.Instance.pub_upgrades[i];
			upnameTexts[i].text = up.pubupgrade_name;
			upinfoTexts[i].text = up.info;
			uplevelTexts[i].text = L("Уровень ", "Level ", "Stufe ", "Niveau ", "Nivel ") + pub.pubups[i].current_level + "/3   $ " + up.price;
			Button b = upgradeButtons[i];
			Wire(b, delegate () { UpgradeClick(b, up); });
			// Three levels at most, as the rivals buy them.
			b.gameObject.SetActive(pub.pubups[i].current_level < 3);
		}
	}

	/// <summary>
	/// Finds the player's car that carries b to a pub; null when no car carries it.
	/// </summary>
	public Car CarWithBeer(Beer b)
	{
		foreach (Car c in pub.chief.pl.cars)
		{
			if (c.cargo.Contains(b))
			{
				return c;
			}
		}
		return null;
	}

	/// <summary>
	/// Opening the pub means appointing a bartender; the checks follow the pubs panel.
	/// </summary>
	public void OpenPubClick()
	{
		if (pub._penalty_close)
		{
			Msg("Паб закрыт до следующего дня по требованию властей", "This pub is closed until tomorrow at the requirement of the district administration", "Diese Kneipe ist bis morgen auf Wunsch der Kreisverwaltung geschlossen", "Ce pub est fermé jusqu'à demain à la demande de l'administration du district", "Este pub está cerrado hasta mañana a petición de la administración del distrito");
		}
		else if (Game.Instance.cur_time >= 0 && Game.Instance.cur_time < 16)
		{
			Msg("Нельзя открывать паб раньше 16:00 или позже полуночи", "You can't open your pubs before 4:00 pm or after midnight", "Sie können den Kneipe nicht vor 16:00 oder nach Mitternacht öffnen", "Vous ne pouvez pas ouvrir le pub avant 16:00 ou après minuit", "No se puede abrir un pub antes de las 16:00 o después de la medianoche");
		}
		else if (Game.Instance.player.FreeEmployees() == 0)
		{
			NoFreeMsg();
		}
		else if (pub._justclose)
		{
			Msg("Нельзя открывать только что закрытый паб\r\nПодождите до завтра", "You can't open just closed pub\r\nWait until tomorrow", "Du kannst nicht einfach eine geschlossene Kneipe öffnen\r\nWarten Sie bis morgen", "Vous ne pouvez pas ouvrir un pub juste fermé\r\nAttendez jusqu'à demain", "No puedes abrir un pub cerrado\r\nEspere hasta mañana");
		}
		else if (pub.new_counter > 0)
		{
			NotReadyMsg();
		}
		else if (pub.cleaner != null)
		{
			Msg("Нельзя открывать паб во время уборки", "You can't open your pub during cleaning", "Sie können Ihre Kneipe während der Reinigung nicht öffnen", "Ne pas ouvrir le pub pendant le nettoyage", "No puedes abrir tu pub durante la limpieza");
		}
		else
		{
			ShowChoiseJobWindow(Game.Instance.jobs[2]);
		}
	}

	/// <summary>
	/// A pub cannot be closed within an hour of opening; otherwise the dialog of the button asks.
	/// </summary>
	public void ClosePubClick(Button but)
	{
		if (pub._justopen)
		{
			Msg("Нельзя закрывать паб сразу же после открытия\r\nПодождите час", "You can't close your pub immediately after opening\r\nWait an hour", "Sie können Ihre Kneipe nicht sofort nach der Eröffnung schließen\r\nWarte eine Stunde", "Vous ne pouvez pas fermer le pub immédiatement après l'ouverture\r\nAttendez une heure", "No puedes cerrar tu pub inmediatamente después de la apertura\r\nEsperar una hora");
		}
		else
		{
			ShowDialogWindow(null, but);
		}
	}

	/// <summary>
	/// Checks one of the other pub jobs (cleaning, advertising, guard, tax evasion, bribe) and
	/// opens the job window with this pub chosen. The first failing check is shown.
	/// </summary>
	public void StartJobClick(Job j)
	{
		int late = j == Game.Instance.jobs[10] ? 20 : 22;
		if (pub.new_counter > 0)
		{
			NotReadyMsg();
		}
		// Advertising and guarding have no hour limit; tax evasion ends earlier than the rest.
		else if (j != Game.Instance.jobs[5] && j != Game.Instance.jobs[6] && (Game.Instance.cur_time > late || Game.Instance.cur_time == 0))
		{
			Msg("Слишком поздно для начала новой работы\r\nПодождите до завтра", "Too late to start a new work\r\nWait until tomorrow", "Zu spät, um eine neue Aufgabe zu starten\r\nWarten Sie, bis morgen", "Trop tard pour commencer un nouvel travail\r\nAttendre jusqu'à demain", "Demasiado tarde para empezar un nuevo trabajo\r\nEsperar hasta mañana");
		}
		else if (j == Game.Instance.jobs[4] && pub._open)
		{
			Msg("Нельзя убирать паб, пока он открыт", "You can't clean your pub while it is open", "Sie können Ihre Kneipe nicht reinigen, während sie geöffnet ist", "Vous ne pouvez pas nettoyer le pub pendant qu'il est ouvert", "No puedes limpiar tu pub mientras está abierto");
		}
		else if (j == Game.Instance.jobs[4] && pub.mess <= 0f)
		{
			Msg("Паб чист", "This pub is clean", "Die Kneipe ist sauber", "Ce pub est propre", "El pub está limpio");
		}
		else if (j == Game.Instance.jobs[5] && pub._open)
		{
			Msg("Рекламировать можно только закрытый паб", "You can advertise your pub only while it is closed", "Werbung ist nur möglich, wenn die Kneipe geschlossen ist", "La publicité n'est possible que lorsque le pub est fermé", "Solo puedes hacer publicidad mientras el pub está cerrado");
		}
		else if (j == Game.Instance.jobs[6] && !pub._open)
		{
			Msg("Охранник работает только в открытом пабе", "A security guard works only when the pub is open", "Ein Wachmann arbeitet nur, wenn die Kneipe geöffnet ist", "Le gardien ne travaille que lorsque le pub est ouvert", "El guardia trabaja solo cuando el pub está abierto");
		}
		else if (j == Game.Instance.jobs[7] && pub.free_time >= 3)
		{
			Msg("Чиновники в этом районе уже подкуплены", "The district administration is already bribed", "Die Bezirksverwaltung ist bereits bestochen", "L'administration du district est déjà soudoyée", "La administración del distrito ya está sobornada");
		}
		else if (j == Game.Instance.jobs[7] && Game.Instance.player.money < pub.district.bribe_cost)
		{
			NoMoneyMsg();
		}
		else if (Game.Instance.player.FreeEmployees() == 0)
		{
			NoFreeMsg();
		}
		else
		{
			ShowChoiseJobWindow(j);
		}
	}

	public void UpgradeClick(Button but, PubUpgrade up)
	{
		if (Game.Instance.player.money < up.price)
		{
			NoMoneyMsg();
		}
		else
		{
			ShowDialogWindow(null, but);
		}
	}

	/// <summary>
	/// Opens the name window; with this window as parent it renames the pub.
	/// </summary>
	public void RenameClick()
	{
		Canvas c = Game.Instance.WindowCanvas(true);
		PubNameWindow w = Instantiate(Game.Instance.pubnameWindowPrefab, c.transform).GetComponent<PubNameWindow>();
		c.gameObject.SetActive(true);
		w.distr = pub.district;
		w.parent = gameObject;
		w.ShowPubNameWindow(-1);
	}

	public void ShowChoiseJobWindow(Job j)
	{
		Canvas c = Game.Instance.WindowCanvas(true);
		ChoiseJobWindow w = Instantiate(Game.Instance.choisejobWindowPrefab, c.transform).GetComponent<ChoiseJobWindow>();
		w.parent = gameObject;
		c.gameObject.SetActive(true);
		w.ShowChoiseJobWindow(gameObject, null, null, pub, j);
	}

	/// <summary>
	/// The dialog picks its case by the button's name and acts on this window's pub.
	/// </summary>
	public void ShowDialogWindow(InfoTab infotab, Button but)
	{
		Canvas c = Game.Instance.WindowCanvas(true);
		DialogWindow w = Instantiate(Game.Instance.dialogWindowPrefab, c.transform).GetComponent<DialogWindow>();
		c.gameObject.SetActive(true);
		w.ShowDialogWindow(c, gameObject, infotab, but);
	}


	void JobRow(Text t, string label, Employee e, Button start, Button stop)
	{
		if (e != null)
		{
			t.text = label + ":  " + e.emp_name + " (" + e.time_last + H() + ")";
		}
		else
		{
			t.text = label + ":  —";
		}
		start.gameObject.SetActive(e == null);
		stop.gameObject.SetActive(e != null);
	}

	// Listeners are cleared first so that repeated calls do not stack them.
	static void Wire(Button b, UnityAction a)
	{
		b.onClick.RemoveAllListeners();
		b.onClick.AddListener(delegate () { Game.Instance.SpecialClickAudio(); });
		b.onClick.AddListener(a);
	}

	// The text of the chosen language; null when no language flag is set.
	static string L(string ru, string en, string de, string fr, string es)
	{
		if (Game.Instance._russian)
		{
			return ru;
		}
		else if (Game.Instance._english)
		{
			return en;
		}
		else if (Game.Instance._german)
		{
			return de;
		}
		else if (Game.Instance._french)
		{
			return fr;
		}
		else if (Game.Instance._spanish)
		{
			return es;
		}
		return null;
	}

	static string H()
	{
		return L(" ч", " h", " Std", " h", " h");
	}

	static void Msg(string ru, string en, string de, string fr, string es)
	{
		Game.Instance.ShowOneButtonWindow(L(ru, en, de, fr, es));
	}

	static void NoFreeMsg()
	{
		Msg("Нет свободных рук", "There are no free employees", "Es gibt keine freien Mitarbeiter", "Il n'y a pas de libre employés", "No hay empleados libres");
	}

	static void NoMoneyMsg()
	{
		Msg("Недостаточно денег", "Not enough money", "Nicht genug Geld", "Pas assez d'argent", "No hay suficiente dinero");
	}

	static void NotReadyMsg()
	{
		Msg("Новый паб еще не готов к открытию", "This pub is not ready to open yet", "Diese Kneipe ist noch nicht fertig", "Ce pub n'est pas encore prêt à ouvrir", "El nuevo pub aún no está listo para abrir");
	}
}
