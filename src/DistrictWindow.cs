/*
 * Fills a district information window from a District and wires its buttons to follow-up windows.
 * ShowDistrictWindow is the entry point: it stores the district, writes every label in whichever
 * language flag on Game.Instance is found true first, switches between the player-pub and
 * rival-pub panels, and rebuilds the building icons through CheckBuildings. Most click handlers
 * first check hour, money or free employees, then create a new overlay canvas, push it onto
 * Game.Instance.active_canvas with a sortingOrder 10 above the previous top canvas, and host
 * another window prefab in it. CloseWindow removes this window's own canvas from that stack and is
 * reached from the close button, the Escape key or the pub button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Scene-side component whose public fields are assigned in the inspector; nothing here is usable
/// until ShowDistrictWindow has set the district.
/// </summary>
public class DistrictWindow : MonoBehaviour
{
	public Image buildingsPanel;
	public Text buildingsText;
	/// <summary>
	/// Icons created by CheckBuildings; the list is emptied and refilled on each call, and
	/// ShowDistrictWindow lays them out by its count.
	/// </summary>
	public List<Image> buildingsIcons = new List<Image>();

	/// <summary>
	/// District shown by this window, set at the start of ShowDistrictWindow and read later by the
	/// click handlers for bribe_cost, pub_cost and playerPub.
	/// </summary>
	public District district;

	/// <summary>
	/// Rival line created on first need and reused afterwards, so repeated ShowDistrictWindow calls
	/// keep only one instance under enemypubbackPanel.
	/// </summary>
	public EnemyLine enemyTab;


	

	public Image districtPicture;
	public Text headText;
	public Button closeButton;

	/// <summary>
	/// The twelve count labels below are filled by index from district.clientgroups 0 through 11 in
	/// the order they are declared.
	/// </summary>
	public GameObject clientsPanel;

	public Text headclientsText;
	public Text studentsnumText;
	public Text hipstersnumText;
	public Text clubbersnumText;
	public Text womennumText;
	public Text workersnumText;
	public Text officersnumText;
	public Text fansnumText;
	public Text vipsnumText;
	public Text alcoholicsnumText;
	public Text spilburgersnumText;
	public Text maylandersnumText;
	public Text haimynersnumText;

	public Image playerpubPanel;
	public Text headpubText;
	public Image playerlogoImage;
	/// <summary>
	/// Shown only for a finished pub; it is hidden and newcounterText shown instead while the pub's
	/// new_counter is above zero.
	/// </summary>
	public RectTransform yesplayerpubPanel;
	public Text newcounterText;

	public Text noplayerpubText;
	public Button newpubButton;


	public Text populText;
	public Text rentText;
	public Text messText;
	public Text beerText;
	public Text visitorsText;
	public Text statusText;

	public Button pubButton;

	/// <summary>
	/// Holds the rival line; it is hidden and the window shrunk to 485 high when the district has
	/// no rival pub.
	/// </summary>
	public RectTransform enemypubbackPanel;

	public Image noenemypubPanel;
	public Text noenemypubText;







	// Update is called once per frame
	void Update()
	{
		// Escape closes the window only while tutorial flag 38 is set, the same flag that makes
		// the close button interactable in ShowDistrictWindow.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
            if (Game.Instance.tutorialSystem._info[38])
            {
                // Closes only if this window's canvas is the last entry of active_canvas, so
                // Escape acts on the topmost stacked window and not on one beneath it.
                if (Game.Instance.active_canvas.IndexOf(gameObject.GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
                {
                    Game.Instance.SpecialClickAudio();
                    CloseWindow();
                }
                    
            }
			
		}



	}

	/// <summary>
	/// Tears the window down in a fixed order: rescue the shared info tip, drop and destroy the
	/// canvas, unblock the cursor, then destroy this object.
	/// </summary>
	public void CloseWindow()
	{

		// The shared info tip may be parented under this canvas; destroying the canvas would
		// destroy its children too, so the tip is moved back to the map canvas first.
		if (Game.Instance.infotip != null && gameObject.GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
		{
			Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
		}

		// Only an active canvas is removed from the stack; the canvas named "BrewingCanvas" is
		// kept alive and only this window object is destroyed.
		if (gameObject.GetComponentInParent<Canvas>().gameObject.activeInHierarchy == true)
		{
			Game.Instance.active_canvas.Remove(gameObject.GetComponentInParent<Canvas>());
			if (gameObject.GetComponentInParent<Canvas>().name != "BrewingCanvas")
				Destroy(gameObject.GetComponentInParent<Canvas>().gameObject);
		}
		// Re-enables the cursor whether or not the canvas branch ran.
		Game.Instance.kursor._blocked = false;
		if (gameObject != null)
		{
			Destroy(gameObject);
		}
	}


	/// <summary>
	/// The steps run in a fixed order: header and client counts, player pub panel, rival panel and
	/// window height, building icons, then button visibility. The visibility checks near the end
	/// override what earlier steps set.
	/// </summary>
	public void ShowDistrictWindow(Canvas wcanvas, District dis)
	{
		district = dis;

		//Загрузка картинки района
		districtPicture.sprite = Game.Instance.pictures[0];

		//текст шапки
		if (Game.Instance._russian == true)
		{
			// Only the Russian header adds a prefix word before the district name; the other
			// languages show the name alone. If no language flag is true, the prefab's text is
			// left unchanged.
			headText.text = "Район  " + district.district_name;
			headclientsText.text = "Количество потребителей";
		}
		else if (Game.Instance._english == true)
		{
			headText.text = district.district_name;
			headclientsText.text = "Number of consumers";
		}
		else if (Game.Instance._german == true)
		{
			headText.text = district.district_name;
			headclientsText.text = "Anzahl der Verbraucher";
		}
		else if (Game.Instance._french == true)
		{
			headText.text = district.district_name;
			headclientsText.text = "Nombre de consommateurs";
		}
		else if (Game.Instance._spanish == true)
		{
			headText.text = district.district_name;
			headclientsText.text = "Número de consumidores";
		}

		//Информация о клиентах
		studentsnumText.text = district.clientgroups[0].num.ToString();
		// Indexes 0 to 11 are read directly, so clientgroups must hold at least twelve entries or
		// this throws.
		hipstersnumText.text = district.clientgroups[1].num.ToString();
		clubbersnumText.text = district.clientgroups[2].num.ToString();
		womennumText.text = district.clientgroups[3].num.ToString();
		workersnumText.text = district.clientgroups[4].num.ToString();
		officersnumText.text = district.clientgroups[5].num.ToString();
		fansnumText.text = district.clientgroups[6].num.ToString();
		vipsnumText.text = district.clientgroups[7].num.ToString();
		alcoholicsnumText.text = district.clientgroups[8].num.ToString();
		spilburgersnumText.text = district.clientgroups[9].num.ToString();
		maylandersnumText.text = district.clientgroups[10].num.ToString();
		haimynersnumText.text = district.clientgroups[11].num.ToString();

		// Listeners are cleared before adding so calling ShowDistrictWindow again does not stack
		// duplicate handlers; the click sound is added first so it plays before the window closes.
		closeButton.onClick.RemoveAllListeners();
		closeButton.onClick.AddListener(delegate () { Game.Instance.SpecialClickAudio(); });
		closeButton.onClick.AddListener(delegate () { CloseWindow(); });

		//Информация о вашем пабе
		if (district.playerPub == null)
		{
			// No player pub here: the info panel is hidden and the opening-cost message with
			// district.pub_cost is shown instead.
			playerpubPanel.gameObject.SetActive(false);
			noplayerpubText.gameObject.SetActive(true);
			//текст

			if (Game.Instance._russian == true)
			{
				noplayerpubText.text = "В этом районе нет вашего паба\r\nЦена открытия - $ " + district.pub_cost;
			}
			else if (Game.Instance._english == true)
			{
				noplayerpubText.text = "There is no your pub in this district\r\nThe cost of opening a new pub - $ " + district.pub_cost;
			}
			else if (Game.Instance._german == true)
			{
				noplayerpubText.text = "Es gibt keine Kneipe in diesem Bezirk\r\nKosten für die Eröffnung einer neuen\r\nKneipe - $ " + district.pub_cost;
			}
			else if (Game.Instance._french == true)
			{
				noplayerpubText.text = "Il n'y a pas de pub dans la district\r\nLe coût de l'ouverture d'un nouveau pub - $ " + district.pub_cost;
			}
			else if (Game.Instance._spanish == true)
			{
				noplayerpubText.text = "No hay tu pub en el distrito\r\nEl costo de abrir un nuevo pub - $ " + district.pub_cost;
			}

			// Wires the new-pub button only in this branch; whether it is visible is decided later
			// by the task and tutorial checks.
			newpubButton.onClick.RemoveAllListeners();
			newpubButton.onClick.AddListener(delegate () { Game.Instance.SpecialClickAudio(); });
			newpubButton.onClick.AddListener(delegate () { NewPubClick(); });
		}
		else
		{
			noplayerpubText.gameObject.SetActive(false);
			playerpubPanel.gameObject.SetActive(true);

			//текст
			if (Game.Instance._russian == true)
			{
				headpubText.text = "Информация о вашем пабе";
			}
			else if (Game.Instance._english == true)
			{
				headpubText.text = "Pub information";
			}
			else if (Game.Instance._german == true)
			{
				headpubText.text = "Kneipe Informationen";
			}
			else if (Game.Instance._french == true)
			{
				headpubText.text = "Informations sur le pub";
			}
			else if (Game.Instance._spanish == true)
			{
				headpubText.text = "Información del pub";
			}

			// The player's logo comes from companies entry 0.
			playerlogoImage.sprite = Game.Instance.companies[0].companySprite;

			// A positive new_counter means the pub is not yet open, so only the remaining hours
			// are shown and the stats panel stays hidden.
			if (district.playerPub.new_counter > 0)
			{
				yesplayerpubPanel.gameObject.SetActive(false);
				newcounterText.gameObject.SetActive(true);
				//текст

				if (Game.Instance._russian == true)
				{
					newcounterText.text = "Паб будет готов к открытию через " + district.playerPub.new_counter + " ч";
				}
				else if (Game.Instance._english == true)
				{
					newcounterText.text = "The pub will be ready to open in " + district.playerPub.new_counter + " h";
				}
				else if (Game.Instance._german == true)
				{
					newcounterText.text = "Die Kneipe wird in " + district.playerPub.new_counter + " Std geöffnet sein";
				}
				else if (Game.Instance._french == true)
				{
					newcounterText.text = "Le pub sera prêt à être ouvert dans " + district.playerPub.new_counter + " h";
				}
				else if (Game.Instance._spanish == true)
				{
					newcounterText.text = "Este pub estará listo para abrir en " + district.playerPub.new_counter + " h";
				}
			}
			else
			{
				yesplayerpubPanel.gameObject.SetActive(true);
				newcounterText.gameObject.SetActive(false);

				//Показатели
				//Осталось пива и посетителей
				beerText.text = district.playerPub.OccupiedPubStock().ToString() + "/" + (1600 + 400 * district.playerPub.pubups[1].current_level).ToString();
				visitorsText.text = district.playerPub.SumClients().ToString() + "/" + district.playerPub.capacity.ToString();

				//текст
				if (Game.Instance._russian == true)
				{
					// Popularity, rent and mess are cast to int, which drops the fraction, so 7.9
					// is shown as 7.
					populText.text = "Популярность " + ((int)district.playerPub.popularity).ToString();
					rentText.text = "Рентабельность " + ((int)district.playerPub.rent).ToString();
					messText.text = "Беспорядок " + ((int)district.playerPub.mess).ToString();
					if (district.playerPub._open == true)
					{
						statusText.text = "Открыт";
					}
					else
					{
						statusText.text = "Закрыт";
					}
				}
				else if (Game.Instance._english == true)
				{
					populText.text = "Popularity " + ((int)district.playerPub.popularity).ToString();
					rentText.text = "Profitability " + ((int)district.playerPub.rent).ToString();
					messText.text = "Disorder " + ((int)district.playerPub.mess).ToString();
					if (district.playerPub._open == true)
					{
						statusText.text = "Opened";
					}
					else
					{
						statusText.text = "Closed";
					}
				}
				else if (Game.Instance._german == true)
				{
					populText.text = "Popularität " + ((int)district.playerPub.popularity).ToString();
					rentText.text = "Rentabilität " + ((int)district.playerPub.rent).ToString();
					messText.text = "Unordnung " + ((int)district.playerPub.mess).ToString();
					if (district.playerPub._open == true)
					{
						statusText.text = "Offen";
					}
					else
					{
						statusText.text = "Geschlossen";
					}
				}
				else if (Game.Instance._french == true)
				{
					populText.text = "Popularité " + ((int)district.playerPub.popularity).ToString();
					rentText.text = "Rentabilité " + ((int)district.playerPub.rent).ToString();
					messText.text = "Désordre " + ((int)district.playerPub.mess).ToString();
					if (district.playerPub._open == true)
					{
						statusText.text = "Ouvert";
					}
					else
					{
						statusText.text = "Fermé";
					}
				}
				else if (Game.Instance._spanish == true)
				{
					populText.text = "Popularidad " + ((int)district.playerPub.popularity).ToString();
					rentText.text = "Rentabilidad " + ((int)district.playerPub.rent).ToString();
					messText.text = "Desorden " + ((int)district.playerPub.mess).ToString();
					if (district.playerPub._open == true)
					{
						statusText.text = "Abierto";
					}
					else
					{
						statusText.text = "Cerrado";
					}
				}

				// Handler order matters: other windows are checked, the pub window is opened on a
				// new canvas, and only then is this window closed. If ShowPubWindow returns early
				// because of the current info tip, CloseWindow still runs.
				pubButton.onClick.RemoveAllListeners();
				pubButton.onClick.AddListener(delegate () { Game.Instance.SpecialClickAudio(); });
				pubButton.onClick.AddListener(delegate () { Game.Instance.CheckWindows(false, false,false); });
				pubButton.onClick.AddListener(delegate () { ShowPubWindow(district.playerPub); });
				pubButton.onClick.AddListener(delegate () { CloseWindow(); });
			}
		}

		//Данные ваших конкурентов

		if (district.alePub == null && district.bocksPub == null && district.demidoffPub == null && district.navticaPub == null && district.pivovarPub == null && district.tavernPub == null)
		{
			noenemypubPanel.gameObject.SetActive(true);
			//текст

			if (Game.Instance._russian == true)
			{
				noenemypubText.text = "В этом районе нет конкурентов";
			}
			else if (Game.Instance._english == true)
			{
				noenemypubText.text = "There are no competitors in this district";
			}
			else if (Game.Instance._german == true)
			{
				noenemypubText.text = "Es gibt keine Konkurrenten in diesem Bezirk";
			}
			else if (Game.Instance._french == true)
			{
				noenemypubText.text = "Il n'y a pas de concurrence dans la district";
			}
			else if (Game.Instance._spanish == true)
			{
				noenemypubText.text = "No hay competidores en este distrito";
			}

			enemypubbackPanel.gameObject.SetActive(false);
			// Without rivals the window is shrunk to 940 by 485; with them it is 940 by 690,
			// leaving room for the rival line.
			gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(940f, 485f);
		}
		else
		{
			noenemypubPanel.gameObject.SetActive(false);
			enemypubbackPanel.gameObject.SetActive(true);

			// Instantiated only when enemyTab is still null, so later refreshes reuse the same
			// EnemyLine.
			if (enemyTab == null) enemyTab = Instantiate(Game.Instance.enemyLinePrefab, enemypubbackPanel.transform).GetComponent<EnemyLine>();
			// Only the first non-null field in this order is shown, even if several rivals share
			// the district; each field maps to a fixed index of Game.Instance.enemies, for example
			// alePub to 4 and bocksPub to 0.
			if (district.alePub != null)
			{
				enemyTab.company = Game.Instance.enemies[4].company;
			}
			else if (district.bocksPub != null)
			{
				enemyTab.company = Game.Instance.enemies[0].company;
			}
			else if (district.demidoffPub != null)
			{
				enemyTab.company = Game.Instance.enemies[2].company;
			}
			else if (district.navticaPub != null)
			{
				enemyTab.company = Game.Instance.enemies[1].company;
			}
			else if (district.pivovarPub != null)
			{
				enemyTab.company = Game.Instance.enemies[5].company;
			}
			else if (district.tavernPub != null)
			{
				enemyTab.company = Game.Instance.enemies[3].company;
			}
			enemyTab.ShowEnemyLine();
			// Locals are captured by the delegates below so each handler keeps this line and
			// button even if enemyTab is later reassigned.
			EnemyLine e = enemyTab;
			Button sb = enemyTab.stopjobButton;

			enemyTab.razvedkaButton.onClick.RemoveAllListeners();
			enemyTab.razvedkaButton.onClick.AddListener(delegate () { Game.Instance.SpecialClickAudio(); });
			enemyTab.razvedkaButton.onClick.AddListener(delegate () { SendAgentClick(e); });

			enemyTab.stopjobButton.onClick.RemoveAllListeners();
			enemyTab.stopjobButton.onClick.AddListener(delegate () { Game.Instance.SpecialClickAudio(); });
			enemyTab.stopjobButton.onClick.AddListener(delegate () { StopAgentClick(e, sb); });


			


			gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(940f, 690f);

			// The agent button stays hidden until task 5 is completed.
			if (Game.Instance.tasksSystem.task_comlete[5] == false)
			{
				enemyTab.razvedkaButton.gameObject.SetActive(false);
			}
			else
			{
				enemyTab.razvedkaButton.gameObject.SetActive(true);
			}
		}



		// Icons must exist before the count-based layout below can place them.
		CheckBuildings();

		if (Game.Instance._russian == true)
		{
			buildingsText.text = "Здания";
		}
		else if (Game.Instance._english == true)
		{
			buildingsText.text = "Buildings";
		}
		else if (Game.Instance._german == true)
		{
			buildingsText.text = "Bauten";
		}
		else if (Game.Instance._french == true)
		{
			buildingsText.text = "Bâtiments";
		}
		else if (Game.Instance._spanish == true)
		{
			buildingsText.text = "Edificaciones";
		}

		// One icon is centred at x 37.5 and two are placed at 15 and 60; with three or more, the
		// positions from the prefab or panel layout are kept.
		if (buildingsIcons.Count == 1)
		{
			buildingsIcons[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(37.5f, 10f);
		}
		else if (buildingsIcons.Count == 2)
		{
			buildingsIcons[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(15f, 10f);
			buildingsIcons[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(60f, 10f);
		}


		// Before task 5 is completed the new-pub button is hidden in any district with a rival
		// pub; after it, the button is always shown at this step.
		if (Game.Instance.tasksSystem.task_comlete[5] == false)
		{
			if (dis.alePub != null || dis.bocksPub != null || dis.demidoffPub != null || dis.pivovarPub != null || dis.tavernPub != null || dis.navticaPub != null)
			{
				newpubButton.gameObject.SetActive(false);
			}
			else
			{
				newpubButton.gameObject.SetActive(true);
			}
		}
		else
		{
			newpubButton.gameObject.SetActive(true);
		}

		// The close button follows tutorial flag 38, matching the Escape check in Update.
		if (Game.Instance.tutorialSystem._info[38] == false)
        {
			closeButton.interactable = false;
        }
        else
        {
			closeButton.interactable = true;
		}

		// This tutorial check runs after the task check above. With _info[37] false the button is
		// hidden; otherwise the task check's result stays.
		if (Game.Instance.tutorialSystem._info[37] == false)
        {
			newpubButton.gameObject.SetActive(false);
        }

		// When tutorial step 34 has been seen but 35 has not, the tutorial is moved to info tip 35
		// and asked to show it.
		if (Game.Instance.tutorialSystem._info[34] == true && Game.Instance.tutorialSystem._info[35] == false)
        {
			Game.Instance.tutorialSystem.cur_infotip_number = 35;
			Game.Instance.tutorialSystem.CheckInfotips();
		}

	}

	/// <summary>
	/// Rebuilds the icon row from scratch: old icons are destroyed and the list cleared, then one
	/// icon is added per true building flag. The twelve flags map in order to buildingicons 0
	/// through 11, so icon order follows this check order.
	/// </summary>
	public void CheckBuildings()
	{
		foreach (Image i in buildingsIcons)
		{
			// Destroy is deferred to the end of the frame, but the list is cleared at once, so the
			// new icons are tracked on their own.
			Destroy(i.gameObject);
		}
		buildingsIcons.Clear();

		if (district._port == true)
		{
			Image port = Instantiate(Game.Instance.iconPrefab, buildingsPanel.transform).GetComponent<Image>();
			port.sprite = Game.Instance.buildingicons[0];
			buildingsIcons.Add(port);
		}

		if (district._vokzal == true)
		{
			Image v = Instantiate(Game.Instance.iconPrefab, buildingsPanel.transform).GetComponent<Image>();
			v.sprite = Game.Instance.buildingicons[1];
			buildingsIcons.Add(v);
		}

		if (district._air == true)
		{
			Image a = Instantiate(Game.Instance.iconPrefab, buildingsPanel.transform).GetComponent<Image>();
			a.sprite = Game.Instance.buildingicons[2];
			buildingsIcons.Add(a);
		}

		if (district._sport == true)
		{
			Image s = Instantiate(Game.Instance.iconPrefab, buildingsPanel.transform).GetComponent<Image>();
			s.sprite = Game.Instance.buildingicons[3];
			buildingsIcons.Add(s);
		}

		if (district._resort == true)
		{
			Image r = Instantiate(Game.Instance.iconPrefab, buildingsPanel.transform).GetComponent<Image>();
			r.sprite = Game.Instance.buildingicons[4];
			buildingsIcons.Add(r);
		}

		if (district._univer == true)
		{
			Image u = Instantiate(Game.Instance.iconPrefab, buildingsPanel.transform).GetComponent<Image>();
			u.sprite = Game.Instance.buildingicons[5];
			buildingsIcons.Add(u);
		}

		if (district._electro == true)
		{
			Image e = Instantiate(Game.Instance.iconPrefab, buildingsPanel.transform).GetComponent<Image>();
			e.sprite = Game.Instance.buildingicons[6];
			buildingsIcons.Add(e);
		}

		if (district._plant == true)
		{
			Image p = Instantiate(Game.Instance.iconPrefab, buildingsPanel.transform).GetComponent<Image>();
			p.sprite = Game.Instance.buildingicons[7];
			buildingsIcons.Add(p);
		}

		if (district._museum == true)
		{
			Image m = Instantiate(Game.Instance.iconPrefab, buildingsPanel.transform).GetComponent<Image>();
			m.sprite = Game.Instance.buildingicons[8];
			buildingsIcons.Add(m);
		}

		if (district._business == true)
		{
			Image b = Instantiate(Game.Instance.iconPrefab, buildingsPanel.transform).GetComponent<Image>();
			b.sprite = Game.Instance.buildingicons[9];
			buildingsIcons.Add(b);
		}

		if (district._institute == true)
		{
			Image i = Instantiate(Game.Instance.iconPrefab, buildingsPanel.transform).GetComponent<Image>();
			i.sprite = Game.Instance.buildingicons[10];
			buildingsIcons.Add(i);
		}

		if (district._mall == true)
		{
			Image mal = Instantiate(Game.Instance.iconPrefab, buildingsPanel.transform).GetComponent<Image>();
			mal.sprite = Game.Instance.buildingicons[11];
			buildingsIcons.Add(mal);
		}
	}

	/// <summary>
	/// Opens the pub window on its own canvas. While the current info tip is one of the listed
	/// numbers it returns without doing anything.
	/// </summary>
	public void ShowPubWindow(Pub pub)
	{
        if (Game.Instance.infotip != null)
        {
			if (Game.Instance.infotip.number == 40 || Game.Instance.infotip.number == 48 || Game.Instance.infotip.number == 52 || Game.Instance.infotip.number == 53 || Game.Instance.infotip.number == 54 
				|| Game.Instance.infotip.number == 57 || Game.Instance.infotip.number == 58 || Game.Instance.infotip.number == 59 || Game.Instance.infotip.number == 60 || Game.Instance.infotip.number == 61 
				|| Game.Instance.infotip.number == 65 || Game.Instance.infotip.number == 68 || Game.Instance.infotip.number == 39)
            {
				return;
            }
        }

		// The camera is taken from the first active one of map, main menu and brewing; if none is
		// active, worldCamera keeps the prefab's value.
		Canvas wCanvas = Instantiate(Game.Instance.wCanvas);
		wCanvas.renderMode = RenderMode.ScreenSpaceCamera;
		if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
		{
			wCanvas.worldCamera = Game.Instance.mapCamera;
		}
		else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
		{
			wCanvas.worldCamera = Game.Instance.mainmenuCamera;
		}
		else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
		{
			wCanvas.worldCamera = Game.Instance.brewingCamera;
		}

		wCanvas.planeDistance = 1;

		// Added to the stack before the order is computed, so Count - 2 is the canvas that was on
		// top; for example, over a canvas at 210 this one gets 220, and a canvas alone in the
		// stack gets 210.
		Game.Instance.active_canvas.Add(wCanvas);
		if (Game.Instance.active_canvas.Count > 1)
		{
			wCanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
		}
		else
		{
			wCanvas.sortingOrder = 210;
		}

		// Scales like the map canvas: same reference resolution, and a match value of 1 means
		// scaling follows screen height.
		wCanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		wCanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
		wCanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;

		wCanvas.gameObject.SetActive(true);

		// Unlike the job and dialog windows, this canvas goes into active_canvas only, not
		// block_canvas.
		GameObject gwindow = Instantiate(Game.Instance.pubWindowPrefab, wCanvas.transform);
		PubWindow window = gwindow.GetComponent<PubWindow>();
		wCanvas.gameObject.SetActive(true);
		window.ShowPubWindow(pub, 1);
	}

	/// <summary>
	/// Checks run in a fixed order and only the first failing one shows its message: hour 23 or 0,
	/// then money below bribe_cost, then no free employees. For example, at hour 0 the too-late
	/// message appears even with enough money.
	/// </summary>
	public void BribeClick()
	{
		if (Game.Instance.cur_time == 23 || Game.Instance.cur_time == 0)
		{
			if (Game.Instance._russian == true)
			{
				Game.Instance.ShowOneButtonWindow("Слишком поздно для начала новой работы\r\nПодождите до завтра");
			}
			else if (Game.Instance._english == true)
			{
				Game.Instance.ShowOneButtonWindow("Too late to start a new work\r\nWait till tomorrow");
			}
			else if (Game.Instance._german == true)
			{
				Game.Instance.ShowOneButtonWindow("Zu spät, um eine neue Aufgabe zu starten\r\nWarten Sie, bis morgen");
			}
			else if (Game.Instance._french == true)
			{
				Game.Instance.ShowOneButtonWindow("Trop tard pour commencer un nouvel travail\r\nAttendre jusqu'à demain");
			}
			else if (Game.Instance._spanish == true)
			{
				Game.Instance.ShowOneButtonWindow("Demasiado tarde para empezar un nuevo trabajo\r\nEsperar hasta mañana");
			}
		}
		else if (Game.Instance.player.money < district.bribe_cost)
		{
			if (Game.Instance._russian == true)
			{
				Game.Instance.ShowOneButtonWindow("Недостаточно денег");
			}
			else if (Game.Instance._english == true)
			{
				Game.Instance.ShowOneButtonWindow("Not enough money");
			}
			else if (Game.Instance._german == true)
			{
				Game.Instance.ShowOneButtonWindow("Nicht genug Geld");
			}
			else if (Game.Instance._french == true)
			{
				Game.Instance.ShowOneButtonWindow("Pas assez d'argent");
			}
			else if (Game.Instance._spanish == true)
			{
				Game.Instance.ShowOneButtonWindow("No hay suficiente dinero");
			}
		}
		else if (Game.Instance.player.FreeEmployees() == 0)
		{
			if (Game.Instance._russian == true)
			{
				Game.Instance.ShowOneButtonWindow("Нет свободных рук");
			}
			else if (Game.Instance._english == true)
			{
				Game.Instance.ShowOneButtonWindow("There are no free employees");
			}
			else if (Game.Instance._german == true)
			{
				Game.Instance.ShowOneButtonWindow("Es gibt keine freien Mitarbeiter");
			}
			else if (Game.Instance._french == true)
			{
				Game.Instance.ShowOneButtonWindow("Il n'y a pas de libre employés");
			}
			else if (Game.Instance._spanish == true)
			{
				Game.Instance.ShowOneButtonWindow("No hay empleados libres");
			}
		}
		else
		{
			Canvas wCanvas1 = Instantiate(Game.Instance.wCanvas);
			wCanvas1.renderMode = RenderMode.ScreenSpaceCamera;
			if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
			{
				wCanvas1.worldCamera = Game.Instance.mapCamera;
			}
			else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
			{
				wCanvas1.worldCamera = Game.Instance.mainmenuCamera;
			}
			else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
			{
				wCanvas1.worldCamera = Game.Instance.brewingCamera;
			}

			wCanvas1.planeDistance = 1;

			// The canvas is registered in both active_canvas and block_canvas before its
			// sortingOrder is derived from the previous top.
			Game.Instance.active_canvas.Add(wCanvas1);
			Game.Instance.block_canvas.Add(wCanvas1);
			if (Game.Instance.active_canvas.Count > 1)
			{
				wCanvas1.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
			}
			else
			{
				wCanvas1.sortingOrder = 210;
			}

			wCanvas1.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
			wCanvas1.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
			wCanvas1.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;

			GameObject gwindow = Instantiate(Game.Instance.choisejobWindowPrefab, wCanvas1.transform);
			ChoiseJobWindow window = gwindow.GetComponent<ChoiseJobWindow>();

			// The job window gets this window object both as parent and as the first argument; job
			// entry 7 is opened for the district's player pub, which may be null.
			window.parent = gameObject;
			wCanvas1.gameObject.SetActive(true);

			window.ShowChoiseJobWindow(gameObject, null, null, district.playerPub, Game.Instance.jobs[7]);
		}
	}

	/// <summary>
	/// The only check is money against pub_cost; with enough money a naming window is opened for
	/// this district.
	/// </summary>
	public void NewPubClick()
	{
		if (Game.Instance.player.money < district.pub_cost)
		{
			if (Game.Instance._russian == true)
			{
				Game.Instance.ShowOneButtonWindow("Недостаточно денег");
			}
			else if (Game.Instance._english == true)
			{
				Game.Instance.ShowOneButtonWindow("Not enough money");
			}
			else if (Game.Instance._german == true)
			{
				Game.Instance.ShowOneButtonWindow("Nicht genug Geld");
			}
			else if (Game.Instance._french == true)
			{
				Game.Instance.ShowOneButtonWindow("Pas assez d'argent");
			}
			else if (Game.Instance._spanish == true)
			{
				Game.Instance.ShowOneButtonWindow("No hay suficiente dinero");
			}
		}
		else
		{
			Canvas wCanvas1 = Instantiate(Game.Instance.wCanvas);
			wCanvas1.renderMode = RenderMode.ScreenSpaceCamera;
			// This canvas always uses the map camera, unlike the other handlers, which pick the
			// first active camera.
			wCanvas1.worldCamera = Game.Instance.mapCamera;
			wCanvas1.planeDistance = 1;

			Game.Instance.active_canvas.Add(wCanvas1);
			Game.Instance.block_canvas.Add(wCanvas1);
			if (Game.Instance.active_canvas.Count > 1)
			{
				wCanvas1.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
			}
			else
			{
				wCanvas1.sortingOrder = 210;
			}

			wCanvas1.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
			wCanvas1.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
			wCanvas1.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;

			GameObject gwindow = Instantiate(Game.Instance.pubnameWindowPrefab, wCanvas1.transform);
			PubNameWindow window = gwindow.GetComponent<PubNameWindow>();
			wCanvas1.gameObject.SetActive(true);
			window.distr = district;
			window.parent = gameObject;
			// The district and parent are set before ShowPubNameWindow is called with -1.
			window.ShowPubNameWindow(-1);
		}
	}

	/// <summary>
	/// Targets the first pub of the rival's player, pubs[0], which must exist. The pub must be open
	/// and a free employee available; otherwise a message is shown and no window opens.
	/// </summary>
	public void SendAgentClick(EnemyLine enl)
	{
		if (enl.company.pl.pubs[0]._open == false)
		{
			if (Game.Instance._russian == true)
			{
				Game.Instance.ShowOneButtonWindow("Отправить агента можно только в открытый для посетителей паб");
			}
			else if (Game.Instance._english == true)
			{
				Game.Instance.ShowOneButtonWindow("Agents can only be sent to open pubs");
			}
			else if (Game.Instance._german == true)
			{
				Game.Instance.ShowOneButtonWindow("Agenten können nur in offene Kneipen geschickt werden");
			}
			else if (Game.Instance._french == true)
			{
				Game.Instance.ShowOneButtonWindow("Les agents ne peuvent être envoyés que dans des pubs ouverts");
			}
			else if (Game.Instance._spanish == true)
			{
				Game.Instance.ShowOneButtonWindow("Los agentes sólo pueden ser enviados a pubs abiertos");
			}
		}
		else if (Game.Instance.player.FreeEmployees() == 0)
		{
			if (Game.Instance._russian == true)
			{
				Game.Instance.ShowOneButtonWindow("Нет свободных рук");
			}
			else if (Game.Instance._english == true)
			{
				Game.Instance.ShowOneButtonWindow("There are no free employees");
			}
			else if (Game.Instance._german == true)
			{
				Game.Instance.ShowOneButtonWindow("Es gibt keine freien Mitarbeiter");
			}
			else if (Game.Instance._french == true)
			{
				Game.Instance.ShowOneButtonWindow("Il n'y a pas de libre employés");
			}
			else if (Game.Instance._spanish == true)
			{
				Game.Instance.ShowOneButtonWindow("No hay empleados libres");
			}
		}
		else
		{
			Canvas wCanvas1 = Instantiate(Game.Instance.wCanvas);
			wCanvas1.renderMode = RenderMode.ScreenSpaceCamera;
			if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
			{
				wCanvas1.worldCamera = Game.Instance.mapCamera;
			}
			else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
			{
				wCanvas1.worldCamera = Game.Instance.mainmenuCamera;
			}
			else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
			{
				wCanvas1.worldCamera = Game.Instance.brewingCamera;
			}

			wCanvas1.planeDistance = 1;

			Game.Instance.active_canvas.Add(wCanvas1);
			Game.Instance.block_canvas.Add(wCanvas1);
			if (Game.Instance.active_canvas.Count > 1)
			{
				wCanvas1.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
			}
			else
			{
				wCanvas1.sortingOrder = 210;
			}

			wCanvas1.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
			wCanvas1.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
			wCanvas1.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;

			GameObject gwindow = Instantiate(Game.Instance.choisejobWindowPrefab, wCanvas1.transform);
			ChoiseJobWindow window = gwindow.GetComponent<ChoiseJobWindow>();

			window.parent = gameObject;
			wCanvas1.gameObject.SetActive(true);

			// Opens job entry 9 aimed at the rival's first pub, with this window as owner and
			// parent.
			window.ShowChoiseJobWindow(gameObject, null, null, enl.company.pl.pubs[0], Game.Instance.jobs[9]);
		}
	}

	/// <summary>
	/// Runs no checks; it always opens a dialog on a new stacked canvas and passes it the canvas,
	/// this window and the line's stop button.
	/// </summary>
	public void StopAgentClick(EnemyLine eline, Button but)
	{
		Canvas wCanvas1 = Instantiate(Game.Instance.wCanvas);
		wCanvas1.renderMode = RenderMode.ScreenSpaceCamera;
		if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
		{
			wCanvas1.worldCamera = Game.Instance.mapCamera;
		}
		else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
		{
			wCanvas1.worldCamera = Game.Instance.mainmenuCamera;
		}
		else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
		{
			wCanvas1.worldCamera = Game.Instance.brewingCamera;
		}
		wCanvas1.planeDistance = 1;

		Game.Instance.active_canvas.Add(wCanvas1);
		Game.Instance.block_canvas.Add(wCanvas1);
		if (Game.Instance.active_canvas.Count > 1)
		{
			wCanvas1.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
		}
		else
		{
			wCanvas1.sortingOrder = 210;
		}

		wCanvas1.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		wCanvas1.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
		wCanvas1.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;

		// The dialog gets its own canvas so it can stack and close independently of this window.
		GameObject gwindow = Instantiate(Game.Instance.dialogWindowPrefab, wCanvas1.transform);
		DialogWindow window = gwindow.GetComponent<DialogWindow>();
		wCanvas1.gameObject.SetActive(true);

		window.ShowDialogWindow(wCanvas1, gameObject, null, but);
	}
}
