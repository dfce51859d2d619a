using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Окно паба конкурента: что о нем известно (цифры открывает только разведка, pub._razvedka),
/// выбор агента и шесть действий агента aactions[1..6] с шансом и ценой для выбранного агента.
/// Запуск и остановку действия подтверждает DialogWindow.ShowDialogWindow2 по имени нажатой
/// кнопки, после чего окно перерисовывается через ShowEnemyPubWindow(pub, agent, 0).
/// </summary>
public class EnemyPubWindow : MonoBehaviour
{
	public Pub pub;
	public Employee agent;
	public int auto;

	public Text headText;
	public Button closeButton;
	public Image companyLogo;
	public Text companynameText;
	public Text districtText;
	public Text statusText;
	public Text populText;
	public Text rentText;
	public Text messText;
	public Text beerText;
	public Text visitorsText;

	public Text headagentText;
	public Text agentText;
	public Button agentButton;

	//строки действий по порядку aactions[1..6]: разведка, кража, дебош, проверка, черный пиар, порча пива
	public Text[] aanameTexts = new Text[6];
	public Text[] aainfoTexts = new Text[6];
	//объекты кнопок в префабе названы RazButton, StealButton, BprovokeButton, PprovokeButton,
	//AntiPRButton, SpoilButton и StopRazButton ... StopSpoilButton: по этим именам выбирает DialogWindow
	public Button razButton;
	public Button stealButton;
	public Button bprovokeButton;
	public Button pprovokeButton;
	public Button antiPRButton;
	public Button spoilButton;
	public Button stopRazButton;
	public Button stopStealButton;
	public Button stopBprovokeButton;
	public Button stopPprovokeButton;
	public Button stopAntiPRButton;
	public Button stopSpoilButton;
	//покупка паба конкурента (поглощение компании)
	public Button mergeButton;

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
		if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
			Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);

		if (canvas.gameObject.activeInHierarchy)
		{
			Game.Instance.active_canvas.Remove(canvas);
			Game.Instance.block_canvas.Remove(canvas);
			if (canvas.name != "BrewingCanvas")
				Destroy(canvas.gameObject);
		}

		Game.Instance.kursor._blocked = false;

		if (window != null) Destroy(window);
	}

	/// <summary>
	/// Fills the window for p. emp is the chosen agent (null until one is chosen); nn is the mode
	/// of the employee picker opened by agentButton (0 lists only free staff). Can be called again
	/// on the same window: listeners are cleared before they are added.
	/// </summary>
	public void ShowEnemyPubWindow(Pub p, Employee emp, int nn)
	{
		pub = p;
		agent = emp;
		auto = nn;

		string[] t = null;
		if (Game.Instance._russian == true)
			t = new string[] { "Паб конкурента", "Район  ", "Открыт", "Закрыт", "Популярность ", "Рентабельность ", "Беспорядок ", "Ваш агент", "Агент не выбран", "Шанс ", " ч" };
		else if (Game.Instance._english == true)
			t = new string[] { "Rival pub", "", "Opened", "Closed", "Popularity ", "Profitability ", "Disorder ", "Your agent", "No agent chosen", "Chance ", " h" };
		else if (Game.Instance._german == true)
			t = new string[] { "Kneipe des Konkurrenten", "", "Offen", "Geschlossen", "Popularität ", "Rentabilität ", "Unordnung ", "Ihr Agent", "Kein Agent gewählt", "Chance ", " Std" };
		else if (Game.Instance._french == true)
			t = new string[] { "Pub du concurrent", "", "Ouvert", "Fermé", "Popularité ", "Rentabilité ", "Désordre ", "Votre agent", "Aucun agent choisi", "Chance ", " h" };
		else if (Game.Instance._spanish == true)
			t = new string[] { "Pub del competidor", "", "Abierto", "Cerrado", "Popularidad ", "Rentabilidad ", "Desorden ", "Tu agente", "No hay agente elegido", "Posibilidad ", " h" };

		headText.text = t[0];
		companyLogo.sprite = pub.chief.companySprite;
		companynameText.text = pub.chief.company_name;
		districtText.text = t[1] + pub.district.district_name;
		statusText.text = pub._open ? t[2] : t[3];

		// Only scouting reveals the numbers, as on the rival lines and the waypoint.
		if (pub._razvedka)
		{
			populText.text = t[4] + ((int)pub.popularity).ToString();
			rentText.text = t[5] + ((int)pub.rent).ToString();
			messText.text = t[6] + ((int)pub.mess).ToString();
			beerText.text = pub.OccupiedPubStock().ToString() + "/" + (1600 + 400 * pub.pubups[1].current_level).ToString();
			visitorsText.text = pub.SumClients().ToString() + "/" + pub.capacity.ToString();
		}
		else
		{
			populText.text = t[4] + "?";
			rentText.text = t[5] + "?";
			messText.text = t[6] + "?";
			beerText.text = "?";
			visitorsText.text = "?";
		}

		closeButton.onClick.RemoveAllListeners();
		closeButton.onClick.AddListener(delegate () { Game.Instance.SpecialClickAudio(); });
		closeButton.onClick.AddListener(delegate () { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });

		headagentText.text = t[7];
		agentText.text = agent != null ? agent.emp_name : t[8];
		// Only one agent works in a pub at a time, as ChoiseJobWindow.ShowPubs and the AI assume.
		agentButton.gameObject.SetActive(pub.ActiveAgent() == null);
		agentButton.onClick.RemoveAllListeners();
		agentButton.onClick.AddListener(delegate () { Game.Instance.SpecialClickAudio(); });
		agentButton.onClick.AddListener(delegate () { AgentClick(); });

		// As a new pub beside a rival, a rival is bought only after task 5; MergeEnemy makes the bought
		// pub the district's player pub, so only where the player has none.
		mergeButton.gameObject.SetActive(Game.Instance.tasksSystem.task_comlete[5] && pub.district.playerPub == null);
		mergeButton.onClick.RemoveAllListeners();
		mergeButton.onClick.AddListener(delegate () { Game.Instance.SpecialClickAudio(); });
		mergeButton.onClick.AddListener(delegate () { MergeClick(); });

		bool free = agent != null && agent.cur_job == null;
		Button[] starts = { razButton, stealButton, bprovokeButton, pprovokeButton, antiPRButton, spoilButton };
		Button[] stops = { stopRazButton, stopStealButton, stopBprovokeButton, stopPprovokeButton, stopAntiPRButton, stopSpoilButton };
		Employee[] workers = { pub.scout, pub.thief, pub.bprovoker, pub.pprovoker, pub.antipr, pub.spoiler };
		for (int i = 0; i < 6; i++)
		{
			AgentAction aa = Game.Instance.aactions[i + 1];
			Button sb = starts[i];
			Button st = stops[i];
			Employee w = workers[i];
			aanameTexts[i].text = aa.aa_name;
			if (w != null)
				aainfoTexts[i].text = w.emp_name + "  " + w.time_last.ToString() + t[10];
			else if (free)
				aainfoTexts[i].text = t[9] + aa.CurrentChance(pub, agent).ToString() + "%  $ " + aa.CurrentCost(pub, agent).ToString();
			else
				aainfoTexts[i].text = "?";

			sb.gameObject.SetActive(free && pub.ActiveAgent() == null);
			st.gameObject.SetActive(w != null);
			sb.onClick.RemoveAllListeners();
			sb.onClick.AddListener(delegate () { Game.Instance.SpecialClickAudio(); });
			sb.onClick.AddListener(delegate () { ActionClick(aa, sb); });
			st.onClick.RemoveAllListeners();
			st.onClick.AddListener(delegate () { Game.Instance.SpecialClickAudio(); });
			st.onClick.AddListener(delegate () { ShowDialog(w, st); });
		}
	}

	/// <summary>
	/// Checks the pub and the money, then asks for confirmation; the dialog starts the action.
	/// </summary>
	public void ActionClick(AgentAction aa, Button but)
	{
		if (pub._open == false)
			Say("Отправить агента можно только в открытый для посетителей паб", "Agents can only be sent to open pubs", "Agenten können nur in offene Kneipen geschickt werden",
				"Les agents ne peuvent être envoyés que dans des pubs ouverts", "Los agentes sólo pueden ser enviados a pubs abiertos");
		else if (Game.Instance.player.money < aa.CurrentCost(pub, agent))
			Say("Недостаточно денег", "Not enough money", "Nicht genug Geld", "Pas assez d'argent", "No hay suficiente dinero");
		else
			ShowDialog(agent, but);
	}

	/// <summary>
	/// Offers to buy the rival: the price is what the company owns, its pub at the district's price
	/// with the upgrades bought and its cash.
	/// </summary>
	public void MergeClick()
	{
		float cost = pub.district.pub_cost + pub.chief.pl.money;
		for (int i = 0; i < 4; i++)
			cost += pub.pubups[i].current_level * Game.Instance.pub_upgrades[i].price;
		if (Game.Instance.player.money < (int)cost)
		{
			Say("Недостаточно денег", "Not enough money", "Nicht genug Geld", "Pas assez d'argent", "No hay suficiente dinero");
			return;
		}
		Canvas c = Game.Instance.WindowCanvas(true);
		DialogWindow window = Instantiate(Game.Instance.dialogWindowPrefab, c.transform).GetComponent<DialogWindow>();
		c.gameObject.SetActive(true);
		window.ShowMergeDialog(pub.chief.pl, (int)cost);
	}

	/// <summary>
	/// Opens the employee picker; the picked employee comes back through TabIncrease as the agent.
	/// </summary>
	public void AgentClick()
	{
		if (Game.Instance.player.FreeEmployees() == 0)
		{
			Say("Нет свободных рук", "There are no free employees", "Es gibt keine freien Mitarbeiter", "Il n'y a pas de libre employés", "No hay empleados libres");
			return;
		}
		Canvas c = Game.Instance.WindowCanvas(true);
		ChoiseEmployeeWindow w = Instantiate(Game.Instance.choiseemployeeWindowPrefab, c.transform).GetComponent<ChoiseEmployeeWindow>();
		c.gameObject.SetActive(true);
		w.parent = gameObject;
		w.ShowChoiseEmployeeWindow(auto);
	}

	public void ShowDialog(Employee emp, Button but)
	{
		Canvas c = Game.Instance.WindowCanvas(true);
		DialogWindow window = Instantiate(Game.Instance.dialogWindowPrefab, c.transform).GetComponent<DialogWindow>();
		c.gameObject.SetActive(true);
		window.ShowDialogWindow2(gameObject, emp, but);
	}

	void Say(string ru, string en, string de, string fr, string es)
	{
		if (Game.Instance._russian == true) Game.Instance.ShowOneButtonWindow(ru);
		else if (Game.Instance._english == true) Game.Instance.ShowOneButtonWindow(en);
		else if (Game.Instance._german == true) Game.Instance.ShowOneButtonWindow(de);
		else if (Game.Instance._french == true) Game.Instance.ShowOneButtonWindow(fr);
		else if (Game.Instance._spanish == true) Game.Instance.ShowOneButtonWindow(es);
	}

}
