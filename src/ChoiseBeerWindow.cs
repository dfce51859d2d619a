/*
 * Lists the player's beers in a pop-up so one can be picked to send, then opens a confirmation
 * dialog for that beer on a fresh overlay canvas. ShowChoiseBeerWindow fills the list with beer
 * tabs. ShowDiaWindow builds the dialog for one beer, choosing its contents by whether an order
 * (Zakaz) is given and by the current task number. The dialog's confirm button runs AcceptZakaz,
 * AcceptNomination or AcceptGosZakaz, then closes the dialog and this window. All shared state
 * lives on Game.Instance: the active_canvas and block_canvas lists that ShowDiaWindow adds to and
 * CloseWindow removes from, the player's beer stock and money, and the task counters.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChoiseBeerWindow : MonoBehaviour
{

	/// <summary>
	/// Object that opened this window; AcceptZakaz reads its ZakazWindow and AcceptNomination its
	/// parent NominationsWindow, so it must be assigned before those confirm buttons can be
	/// clicked.
	/// </summary>
	public GameObject call;
	public Text headText;
	/// <summary>
	/// Canvas holding the beer list; ShowChoiseBeerWindow sets its sorting order two above the
	/// parent canvas so the list draws over it.
	/// </summary>
	public Canvas beerCanvas;
	/// <summary>
	/// Parent for the instantiated beer tabs; it must carry an InfoPanel, which keeps the tab list
	/// and lays it out.
	/// </summary>
	public RectTransform cbContent;
	public Button noButton;

	/// <summary>
	/// Each sort button only forwards its click to the RightClickSorting component on the same
	/// button.
	/// </summary>
	public Button alcosortButton;
	public Button sweetsortButton;
	public Button creasortButton;
	public Button sroksortButton;
	public Button qualsortButton;
	public Button pintssortButton;
	public Button pricesortButton;
	public Button categsortButton;
	public Button colorsortButton;


	public void Update()
	{
		// Escape closes the window only when its canvas is last in active_canvas, i.e. on top; a
		// dialog from ShowDiaWindow is appended after it, so Escape reaches the dialog first. If
		// the canvas is absent, IndexOf gives -1, which matches Count - 1 only when the list is
		// empty.
		if (Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
		{
			Game.Instance.SpecialClickAudio();
			CloseWindow(gameObject, GetComponentInParent<Canvas>());
		}
	}


	/// <summary>
	/// Shared close routine used by Escape, the no button and the dialog confirm buttons; it hands
	/// back the shared tooltip, redraws open panels, unregisters and destroys the canvas, unblocks
	/// the cursor and destroys the window, in that order.
	/// </summary>
	public void CloseWindow(GameObject window, Canvas canvas)  //закрытие окна
	{

		// If the shared InfoTip currently sits under this window's canvas it is moved back under
		// mapCanvas first, because destroying the canvas below would otherwise destroy the tip
		// along with it.
		if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
		{
			Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
		}

		// An open brewery or management panel is redrawn on its stored screen (cur_bpanel /
		// cur_mpanel), so it reflects anything changed while this window was up.
		if (Game.Instance.breweryPanel.gameObject.activeInHierarchy)
		{
			Game.Instance.breweryPanel.ShowInfoScreen(Game.Instance.cur_bpanel);
		}

		if (Game.Instance.managementPanel.gameObject.activeInHierarchy)
		{
			Game.Instance.managementPanel.ShowInfoScreen(Game.Instance.cur_mpanel);
		}



		// The canvas leaves both lists only while it is active; a canvas named BrewingCanvas is
		// unregistered but kept alive, while any other canvas is destroyed with its children.
		if (canvas.gameObject.activeInHierarchy)
		{
			Game.Instance.active_canvas.Remove(canvas);
			Game.Instance.block_canvas.Remove(canvas);
			if (canvas.name != "BrewingCanvas")
			{
				Destroy(canvas.gameObject);
			}
		}
		// Cleared here so clicks reach the world again once the window is gone.
		Game.Instance.kursor._blocked = false;
		if (window != null)
		{

			Destroy(window);
		}


	}


	/// <summary>
	/// Builds the choice list; with an empty list or an order already filled (e.g. 100 of 100 pints
	/// sent) the window closes at once instead of showing.
	/// </summary>
	public void ShowChoiseBeerWindow(List<Beer> beerlist, Zakaz zaka) //показ окна выбора пива
	{


		if (beerlist.Count == 0 || (zaka != null && zaka.sent_pints >= zaka.pints))
		{
			CloseWindow(gameObject, GetComponentInParent<Canvas>());
			return;
		}
		else
		{
			// The Window component's special panel is hidden while the beer list is shown.
			GetComponent<Window>().specialpanel.gameObject.SetActive(false);
			if (Game.Instance._russian)
			{
				headText.text = "Выберите пиво для отправки";
			}
			else if (Game.Instance._english)
			{
				headText.text = "Choose the beer";
			}
			else if (Game.Instance._german)
			{
				headText.text = "Wählen Sie ein Bier";
			}
			else if (Game.Instance._french)
			{
				headText.text = "Choisissez la bière";
			}
			else if (Game.Instance._spanish)
			{
				headText.text = "Elige la cerveza";
			}
			beerCanvas.sortingOrder = 2 + GetComponentInParent<Canvas>().sortingOrder;
			// Listeners are cleared before adding so calling this method again on the same window
			// does not stack duplicate handlers.
			noButton.onClick.RemoveAllListeners();
			noButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
			noButton.onClick.AddListener(delegate { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });

			alcosortButton.onClick.RemoveAllListeners();
			alcosortButton.onClick.AddListener(delegate { alcosortButton.GetComponent<RightClickSorting>().SortingClick(); });

			sweetsortButton.onClick.RemoveAllListeners();
			sweetsortButton.onClick.AddListener(delegate { sweetsortButton.GetComponent<RightClickSorting>().SortingClick(); });

			creasortButton.onClick.RemoveAllListeners();
			creasortButton.onClick.AddListener(delegate { creasortButton.GetComponent<RightClickSorting>().SortingClick(); });

			sroksortButton.onClick.RemoveAllListeners();
			sroksortButton.onClick.AddListener(delegate { sroksortButton.GetComponent<RightClickSorting>().SortingClick(); });

			qualsortButton.onClick.RemoveAllListeners();
			qualsortButton.onClick.AddListener(delegate { qualsortButton.GetComponent<RightClickSorting>().SortingClick(); });

			pintssortButton.onClick.RemoveAllListeners();
			pintssortButton.onClick.AddListener(delegate { pintssortButton.GetComponent<RightClickSorting>().SortingClick(); });

			pricesortButton.onClick.RemoveAllListeners();
			pricesortButton.onClick.AddListener(delegate { pricesortButton.GetComponent<RightClickSorting>().SortingClick(); });

			categsortButton.onClick.RemoveAllListeners();
			categsortButton.onClick.AddListener(delegate { categsortButton.GetComponent<RightClickSorting>().SortingClick(); });

			colorsortButton.onClick.RemoveAllListeners();
			colorsortButton.onClick.AddListener(delegate { colorsortButton.GetComponent<RightClickSorting>().SortingClick(); });



			// Old tabs are cleared, then one tab per beer is created in beerlist order and added
			// to alltabs1, which FormingPanel then lays out.
			cbContent.GetComponent<InfoPanel>().OldtabsClear();
			BeerTab[] bt = new BeerTab[beerlist.Count];

			for (int i = 0; i < bt.Length; i++)
			{
				GameObject go = Instantiate(Game.Instance.beerTabPrefab, cbContent.transform);
				bt[i] = go.GetComponent<BeerTab>();
				cbContent.GetComponent<InfoPanel>().alltabs1.Add(bt[i]);
				bt[i].beer = beerlist[i];
				Beer sb = bt[i].beer;
				bt[i].ShowBeerTab(sb);
				// Tabs are reused from the general beer-tab prefab, so pour, price and arrival
				// elements are hidden and the back image is put into choice mode via _choise.
				bt[i].pourButton.gameObject.SetActive(false);
				bt[i].priceButton.gameObject.SetActive(false);
				bt[i].arriveText.gameObject.SetActive(false);
				// Forces unit scale on each new tab whatever scale it picked up from the prefab or
				// parent.
				bt[i].GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
				bt[i].backImage._choise = true;
			}
			cbContent.GetComponent<InfoPanel>().FormingPanel(cbContent.GetComponent<InfoPanel>().alltabs1, 0);
		}
	}

	/// <summary>
	/// Opens the confirmation dialog for one beer; branches are tried in order: order given, task 5
	/// contest, task 7, then every other task.
	/// </summary>
	public void ShowDiaWindow(Beer be, Zakaz zaka)
	{
		// Contest guard applies only without an order; with 39 pints in task 5 the player gets a
		// one-button message and no dialog is built.
		if (zaka == null && Game.Instance.tasksSystem.cur_task == 5 && be.pints < 40)
		{
			if (Game.Instance._russian)
			{
				Game.Instance.ShowOneButtonWindow("Для отправки на конкурс требуется 40 пинт пива");
			}
			else if (Game.Instance._english)
			{
				Game.Instance.ShowOneButtonWindow("You need 40 pints of beer to enter a contest");
			}
			else if (Game.Instance._german)
			{
				Game.Instance.ShowOneButtonWindow("Sie benötigen 40 pints Bier, um einen Wettbewerb zu betreten");
			}
			else if (Game.Instance._french)
			{
				Game.Instance.ShowOneButtonWindow("Il te faut 40 pintes de bière pour participer à un concours");
			}
			else if (Game.Instance._spanish)
			{
				Game.Instance.ShowOneButtonWindow("Necesitas 40 pintas de cerveza para participar en un concurso");
			}
			return;
		}

		// Each dialog gets its own canvas; the camera is the first active one of map, main menu
		// and brewing, and if none is active the instantiated canvas keeps whatever worldCamera it
		// already had.
		var wcanvas = Instantiate(Game.Instance.wCanvas);
		wcanvas.renderMode = RenderMode.ScreenSpaceCamera;
		if(Game.Instance.mapCamera.gameObject.activeInHierarchy)
		{
			wcanvas.worldCamera = Game.Instance.mapCamera;
		}
		else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
		{
			wcanvas.worldCamera = Game.Instance.mainmenuCamera;
		}
		else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
		{
			wcanvas.worldCamera = Game.Instance.brewingCamera;
		}
		

		wcanvas.planeDistance = 1;
		// Registering in both lists makes this canvas the top one, which the Escape check and
		// sorting below rely on.
		Game.Instance.active_canvas.Add(wcanvas);
		Game.Instance.block_canvas.Add(wcanvas);


		// Sorting order is 10 above the canvas just below it, e.g. 212 becomes 222; when the
		// dialog is the only active canvas it gets 210.
		if (Game.Instance.active_canvas.Count > 1)
		{
			wcanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
		}
		else
		{
			wcanvas.sortingOrder = 210;
		}

		// The scaler copies mapCanvas's reference resolution and matches height, so the dialog is
		// sized like the map UI.
		wcanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;//фиксирование канваса
		wcanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
		wcanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;

		if (zaka != null)
		{
			GameObject diawin = Instantiate(Game.Instance.dialogWindowPrefab, wcanvas.transform);
			DialogWindow diawindow = diawin.GetComponent<DialogWindow>();
			wcanvas.gameObject.SetActive(true);
			// Amount is capped by both stock and what the order still needs, e.g. 50 pints in
			// stock with 100 of 120 sent gives 20.
			diawindow.pints = Mathf.Min(be.pints, zaka.pints - zaka.sent_pints);
			if (Game.Instance._russian)
			{
				diawindow.txt.text = "Отправить\r\n" + be.beer_name + "?";
			}
			else if (Game.Instance._english)
			{
				diawindow.txt.text = "Send\r\n" + be.beer_name + "?";
			}
			else if (Game.Instance._german)
			{
				diawindow.txt.text = be.beer_name + "\r\nschicken?";
			}
			else if (Game.Instance._french)
			{
				diawindow.txt.text = "Envoyer\r\n" + be.beer_name + "?";
			}
			else if (Game.Instance._spanish)
			{
				diawindow.txt.text = "Enviar\r\n" + be.beer_name + "?";
			}

			diawindow.cupImage.sprite = Game.Instance.miniicons[0];
			diawindow.pintsText.text = diawindow.pints.ToString();
			Beer bbb = be;
			diawindow.button2.onClick.RemoveAllListeners();
			diawindow.button2.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
			diawindow.button2.onClick.AddListener(delegate { diawindow.CloseWindow(diawindow.gameObject, wcanvas); });

			diawindow.button1.onClick.RemoveAllListeners();
			// The amount is parsed from pintsText at click time, so adjustments made with the step
			// buttons are what gets sent; the dialog and this window close afterwards.
			diawindow.button1.onClick.AddListener(delegate { AcceptZakaz(bbb, int.Parse(diawindow.pintsText.text)); });
			diawindow.button1.onClick.AddListener(delegate { diawindow.CloseWindow(diawindow.gameObject, wcanvas); });
			diawindow.button1.onClick.AddListener(delegate { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });

			diawindow.alloutButton.onClick.RemoveAllListeners();
			// Each step button calls InOutClick with step 20, which picks its action by the
			// button's GameObject name; pints is read from the dialog when clicked.
			diawindow.alloutButton.onClick.AddListener(delegate { InOutClick(diawindow.alloutButton, 20, diawindow.pints, diawindow.pintsText); });

			diawindow.oneoutButton.onClick.RemoveAllListeners();
			diawindow.oneoutButton.onClick.AddListener(delegate { InOutClick(diawindow.oneoutButton, 20, diawindow.pints, diawindow.pintsText); });

			diawindow.oneinButton.onClick.RemoveAllListeners();
			diawindow.oneinButton.onClick.AddListener(delegate { InOutClick(diawindow.oneinButton, 20, diawindow.pints, diawindow.pintsText); });

			diawindow.allinButton.onClick.RemoveAllListeners();
			diawindow.allinButton.onClick.AddListener(delegate { InOutClick(diawindow.allinButton, 20, diawindow.pints, diawindow.pintsText); });
		}
		else if (Game.Instance.tasksSystem.cur_task == 5)
		{
			// Contest branch always offers a fixed 40 pints, so the cup panel and step buttons are
			// hidden and confirming calls AcceptNomination.
			GameObject diawin = Instantiate(Game.Instance.dialogWindowPrefab, wcanvas.transform);
			DialogWindow diawindow = diawin.GetComponent<DialogWindow>();
			wcanvas.gameObject.SetActive(true);
			if (Game.Instance._russian)
			{
				diawindow.txt.text = "Отправить 40 пинт\r\n" + be.beer_name + "?";
			}
			else if (Game.Instance._english)
			{
				diawindow.txt.text = "Send 40 pints of\r\n" + be.beer_name + "?";
			}
			else if (Game.Instance._german)
			{
				diawindow.txt.text = "40 Pints " + be.beer_name + "\r\nschicken?";
			}
			else if (Game.Instance._french)
			{
				diawindow.txt.text = "Envoyer 40 pintes de\r\n" + be.beer_name + "?";
			}
			else if (Game.Instance._spanish)
			{
				diawindow.txt.text = "Enviar 40 pintas de\r\n" + be.beer_name + "?";
			}
			diawindow.cupPanel.gameObject.SetActive(false);
			diawindow.allinButton.gameObject.SetActive(false);
			diawindow.alloutButton.gameObject.SetActive(false);
			diawindow.oneinButton.gameObject.SetActive(false);
			diawindow.oneoutButton.gameObject.SetActive(false);
			Beer bbb = be;
			diawindow.button2.onClick.RemoveAllListeners();
			diawindow.button2.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
			diawindow.button2.onClick.AddListener(delegate { diawindow.CloseWindow(diawindow.gameObject, wcanvas); });

			diawindow.button1.onClick.RemoveAllListeners();
			diawindow.button1.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
			diawindow.button1.onClick.AddListener(delegate { AcceptNomination(bbb); });
			diawindow.button1.onClick.AddListener(delegate { diawindow.CloseWindow(diawindow.gameObject, wcanvas); });
			diawindow.button1.onClick.AddListener(delegate { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });
		}
		else if (Game.Instance.tasksSystem.cur_task == 7)
		{
			GameObject diawin = Instantiate(Game.Instance.dialogWindowPrefab, wcanvas.transform);
			DialogWindow diawindow = diawin.GetComponent<DialogWindow>();
			wcanvas.gameObject.SetActive(true);
			// Cap is stock or the remainder up to 3000 in gospints8, e.g. 2900 already sent with
			// 250 in stock gives 100.
			diawindow.pints = Mathf.Min(be.pints, 3000 - Game.Instance.player.gospints8);
			if (Game.Instance._russian)
			{
				diawindow.txt.text = "Отправить\r\n" + be.beer_name + "?";
			}
			else if (Game.Instance._english)
			{
				diawindow.txt.text = "Send\r\n" + be.beer_name + "?";
			}
			else if (Game.Instance._german)
			{
				diawindow.txt.text = be.beer_name + "\r\nschicken?";
			}
			else if (Game.Instance._french)
			{
				diawindow.txt.text = "Envoyer\r\n" + be.beer_name + "?";
			}
			else if (Game.Instance._spanish)
			{
				diawindow.txt.text = "Enviar\r\n" + be.beer_name + "?";
			}

			diawindow.cupImage.sprite = Game.Instance.miniicons[0];
			diawindow.pintsText.text = diawindow.pints.ToString();
			Beer bbb = be;
			diawindow.button2.onClick.RemoveAllListeners();
			diawindow.button2.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
			diawindow.button2.onClick.AddListener(delegate { diawindow.CloseWindow(diawindow.gameObject, wcanvas); });

			diawindow.button1.onClick.RemoveAllListeners();
			diawindow.button1.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
			diawindow.button1.onClick.AddListener(delegate { AcceptGosZakaz(bbb, int.Parse(diawindow.pintsText.text)); });
			diawindow.button1.onClick.AddListener(delegate { diawindow.CloseWindow(diawindow.gameObject, wcanvas); });
			diawindow.button1.onClick.AddListener(delegate { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });

			diawindow.alloutButton.onClick.RemoveAllListeners();
			diawindow.alloutButton.onClick.AddListener(delegate { InOutClick(diawindow.alloutButton, 20, diawindow.pints, diawindow.pintsText); });

			diawindow.oneoutButton.onClick.RemoveAllListeners();
			diawindow.oneoutButton.onClick.AddListener(delegate { InOutClick(diawindow.oneoutButton, 20, diawindow.pints, diawindow.pintsText); });

			diawindow.oneinButton.onClick.RemoveAllListeners();
			diawindow.oneinButton.onClick.AddListener(delegate { InOutClick(diawindow.oneinButton, 20, diawindow.pints, diawindow.pintsText); });

			diawindow.allinButton.onClick.RemoveAllListeners();
			diawindow.allinButton.onClick.AddListener(delegate { InOutClick(diawindow.allinButton, 20, diawindow.pints, diawindow.pintsText); });
		}
		else
		{
			GameObject diawin = Instantiate(Game.Instance.dialogWindowPrefab, wcanvas.transform);
			DialogWindow diawindow = diawin.GetComponent<DialogWindow>();
			wcanvas.gameObject.SetActive(true);
			// Same as the task 7 branch but counted against 2000 in gospints10, e.g. 1990 sent
			// with 50 in stock gives 10.
			diawindow.pints = Mathf.Min(be.pints, 2000 - Game.Instance.player.gospints10);
			if (Game.Instance._russian)
			{
				diawindow.txt.text = "Отправить\r\n" + be.beer_name + "?";
			}
			else if (Game.Instance._english)
			{
				diawindow.txt.text = "Send\r\n" + be.beer_name + "?";
			}
			else if (Game.Instance._german)
			{
				diawindow.txt.text = be.beer_name + "\r\nschicken?";
			}
			else if (Game.Instance._french)
			{
				diawindow.txt.text = "Envoyer\r\n" + be.beer_name + "?";
			}
			else if (Game.Instance._spanish)
			{
				diawindow.txt.text = "Enviar\r\n" + be.beer_name + "?";
			}

			diawindow.cupImage.sprite = Game.Instance.miniicons[0];
			diawindow.pintsText.text = diawindow.pints.ToString();
			Beer bbb = be;
			diawindow.button2.onClick.RemoveAllListeners();
			diawindow.button2.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
			diawindow.button2.onClick.AddListener(delegate { diawindow.CloseWindow(diawindow.gameObject, wcanvas); });

			diawindow.button1.onClick.RemoveAllListeners();
			diawindow.button1.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
			diawindow.button1.onClick.AddListener(delegate { AcceptGosZakaz(bbb, int.Parse(diawindow.pintsText.text)); });
			diawindow.button1.onClick.AddListener(delegate { diawindow.CloseWindow(diawindow.gameObject, wcanvas); });
			diawindow.button1.onClick.AddListener(delegate { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });

			diawindow.alloutButton.onClick.RemoveAllListeners();
			diawindow.alloutButton.onClick.AddListener(delegate { InOutClick(diawindow.alloutButton, 20, diawindow.pints, diawindow.pintsText); });

			diawindow.oneoutButton.onClick.RemoveAllListeners();
			diawindow.oneoutButton.onClick.AddListener(delegate { InOutClick(diawindow.oneoutButton, 20, diawindow.pints, diawindow.pintsText); });

			diawindow.oneinButton.onClick.RemoveAllListeners();
			diawindow.oneinButton.onClick.AddListener(delegate { InOutClick(diawindow.oneinButton, 20, diawindow.pints, diawindow.pintsText); });

			diawindow.allinButton.onClick.RemoveAllListeners();
			diawindow.allinButton.onClick.AddListener(delegate { InOutClick(diawindow.allinButton, 20, diawindow.pints, diawindow.pintsText); });
		}
	}

	/// <summary>
	/// Steps the number shown in numText within 0..max: AllOut sets 0, OneOut subtracts delta
	/// stopping at 0, OneIn adds delta stopping at max, AllIn sets max. With max 50 and delta 20,
	/// 40 plus one gives 50 and 10 minus one gives 0. A button with any other name changes nothing
	/// beyond playing the click sound.
	/// </summary>
	public void InOutClick(Button button, int delta, int max, Text numText)
	{
		Game.Instance.NormalClickAudio();
		int cur = int.Parse(numText.text);
		if (button.name == "AllOutButton")
		{
			numText.text = 0.ToString();
		}
		else if (button.name == "OneOutButton")
		{
			if (cur >= delta)
			{
				cur = cur - delta;
			}
			else
			{
				cur = 0;
			}
			numText.text = cur.ToString();
		}
		else if (button.name == "OneInButton")
		{
			if (cur <= max - delta)
			{
				cur = cur + delta;
			}
			else
			{
				cur = max;
			}
			numText.text = cur.ToString();
		}
		else if (button.name == "AllInButton")
		{
			numText.text = max.ToString();
		}
	}

	/// <summary>
	/// Counts pints sent for the current task into gospints8 for task 7 and into gospints10 for any
	/// other task, removes that beer from stock and completes the task once its target is reached.
	/// </summary>
	public void AcceptGosZakaz(Beer ber, int pi)
	{
		if (Game.Instance.tasksSystem.cur_task == 7)
		{
			Game.Instance.player.gospints8 += pi;
		}
		else
		{
			Game.Instance.player.gospints10 += pi;
		}


		Game.Instance.player.RemoveBeer(ber, pi);
		// Because && binds tighter than ||, this reads as (task 7 and gospints8 ≥ 3000) or (task
		// 10 and gospints10 ≥ 2000); pints counted under another task number never complete a task
		// here.
		if (Game.Instance.tasksSystem.cur_task == 7 && Game.Instance.player.gospints8 >= 3000 || Game.Instance.tasksSystem.cur_task == 10 && Game.Instance.player.gospints10 >= 2000)
		{
			Game.Instance.tasksSystem.TaskComplete();
		}


	}

	/// <summary>
	/// Pays for pi pints at (1 - taxes) × fix_price × 2 per pint, e.g. taxes 0.2, fix_price 3 and
	/// 20 pints give 96, added to money and to the day, week, month and all-time other-income
	/// totals.
	/// </summary>
	public void AcceptZakaz(Beer ber, int pi)
	{
		Game.Instance.audioSource.PlayOneShot(Game.Instance.kassa_audio, Game.Instance.sound_volume * 0.7f);
		float all = (1.0f - Game.Instance.taxes) * ber.sort.fix_price * 2 * pi;
		Game.Instance.ICText(all);
		Game.Instance.player.money += all;
		Game.Instance.player.cur_day_income_other += all;
		Game.Instance.player.cur_week_income_other += all;
		Game.Instance.player.cur_month_income_other += all;
		Game.Instance.player.all_time_income_other += all;

		// sent_pints is raised before ShowZakazWindow so the redrawn order window shows the new
		// total.
		call.GetComponent<ZakazWindow>().zakaz.sent_pints += pi;
		Game.Instance.player.RemoveBeer(ber, pi);
		call.GetComponent<ZakazWindow>().ShowZakazWindow();

	}

	/// <summary>
	/// Passes the chosen beer and the calling object to tasksSystem.SentBeer, then redraws the
	/// NominationsWindow found above the caller so its state is current.
	/// </summary>
	public void AcceptNomination(Beer b)
	{
		Game.Instance.tasksSystem.SentBeer(b, call);
		call.GetComponentInParent<NominationsWindow>().ShowNominationsWindow();

	}



}
