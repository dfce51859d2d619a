/*
 * Runs the loading and unloading window that moves beer between a chosen car's cargo and the
 * player's brewery storage. ShowChoiseCarWindow sets up the window: it localises the texts, wires
 * the sort and cancel buttons, builds the storage tab list and attaches a CarMiniLine for the car.
 * Clicking a beer starts BeerToStock or BeerToCar. Each opens a quantity dialog on a new canvas,
 * and its confirm button calls AddBeerStock or AddBeerCar, then redraws both lists. The component
 * shares the open-canvas stack (Game.Instance.active_canvas) with other windows, and tutorial tips
 * 46 and 47 control when the window may be closed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// классовый компонент для машинки и склада
public class ChoiseCarWindow : MonoBehaviour {
	public Button cancelcargoButton;
	public Image blockImage;
	public Text infoText;
	public Text headText;

	//STOCK
	public Canvas stockCanvas;
	public ScrollRect stockscrollView;
	public Scrollbar stockscrollBar;
	public RectTransform sContent;
	public Text stockText;
	//CARMINILINE
	public CarMiniLine cmline;

	//SORT BUTTONS
	public Button alcosortButton;
	public Button sweetsortButton;
	public Button creasortButton;
	public Button sroksortButton;
	public Button qualsortButton;
	public Button pintssortButton;
	public Button pricesortButton;
	public Button categsortButton;
	public Button colorsortButton;

	/// <summary>
	/// Sets the cancel button every frame, so it overrides any interactable value set elsewhere in
	/// this class. While tutorial tip 47 is unseen and the storage holds any beer, the button stays
	/// disabled. Escape closes the window only when its parent canvas is the last entry in
	/// active_canvas, so only the topmost window reacts to the key.
	/// </summary>
	public void Update()
	{
		if (!Game.Instance.tutorialSystem._info [47] && Game.Instance.player.readybeer.Count > 0) {
			cancelcargoButton.interactable = false;
		}
		else {
			cancelcargoButton.interactable = true;
		}
		
		if (Input.GetKeyDown (KeyCode.Escape) && Game.Instance.active_canvas.IndexOf (GetComponentInParent<Canvas> ()) == (Game.Instance.active_canvas.Count -1)) {
			Game.Instance.SpecialClickAudio ();
			CloseWindow (gameObject, GetComponentInParent<Canvas> ());
		}
	}

	/// <summary>
	/// Closes the window and its canvas and moves the tutorial forward. Both Update and the cancel
	/// button's listener call it.
	/// </summary>
	public void CloseWindow(GameObject window, Canvas canvas)
	{
		// Uses the same condition that disables the cancel button, so neither Escape nor the
		// button can close the window until tip 47 is seen or the storage is empty.
		if (!Game.Instance.tutorialSystem._info [47] && Game.Instance.player.readybeer.Count > 0) {
			return;
		}
		
		if (Game.Instance.breweryPanel.gameObject.activeInHierarchy) {
			Game.Instance.breweryPanel.ShowInfoScreen (4);
		}
		
		// The canvas leaves both stacks so that later windows compute their sorting order and
		// Escape checks against the correct top. The brewing canvas is kept alive and is not
		// destroyed.
		if (canvas.gameObject.activeInHierarchy) {
			Game.Instance.active_canvas.Remove (canvas);
			Game.Instance.block_canvas.Remove(canvas);

			if (canvas.name != "BrewingCanvas") {
				Destroy (canvas.gameObject);
			}
		}
		
		Game.Instance.kursor._blocked = false;
		
		if (window != null) {
			Destroy (window);
		}
		// продвижение по инфо-советам
		if (Game.Instance.tutorialSystem._info [46] && !Game.Instance.tutorialSystem._info [47]) {
			Game.Instance.breweryPanel.ShowInfoScreen (4);
			Game.Instance.tutorialSystem.cur_infotip_number = 47;
			Game.Instance.tutorialSystem.CheckInfotips ();
		}
	}

	/// <summary>
	/// Fills the window for car c. It must run before any beer is clicked, because BeerToCar,
	/// AddBeerStock and AddBeerCar all reach the car through the cmline created here.
	/// </summary>
	public void ShowChoiseCarWindow(Car c)
	{
		PubWindow pw = null;

		// Searches every open canvas for a PubWindow. If several have one, the last in stack order
		// is kept, and that pub window is redrawn when the window is cancelled.
		foreach (Canvas canva in Game.Instance.active_canvas) {
			if (canva.GetComponentInChildren<PubWindow> () != null) {
				pw = canva.GetComponentInChildren<PubWindow> ();
			}
		}
		
		if (Game.Instance._russian) {
			headText.text = "Погрузка и выгрузка";
			infoText.text = "Чтобы погрузить пиво в машину или выгрузить на склад, нажмите на табличку с информацией о пиве";
		}
		else if (Game.Instance._english) {
			headText.text = "Loading and unloading";
			infoText.text = "To load beer into a car or unload it into the storage, click on the beer’s information tab";
		}
		else if (Game.Instance._german) {
			headText.text = "Beladen und Entladen";
			infoText.text = "Um das Laden und Entladen von Bier auf dem Fahrzeug vorzunehmen, klicken Sie mit der Maus auf das Schild mit der Information über Bier";
		}
		else if (Game.Instance._french) {
			headText.text = "Le chargement et le déchargement";
			infoText.text = "Pour charger la bière dans la voiture ou décharger dans l'entrepôt, cliquez sur le panneau d'informations sur la bière";
		}
		else if (Game.Instance._spanish) {
			headText.text = "Carga y descarga";
			infoText.text = "Para cargar la cerveza en el coche o descargarla en el almacén, oprime la tabla de información de la cerveza";
		}
		
		//SORT BUTTONS
		alcosortButton.onClick.RemoveAllListeners ();
		alcosortButton.onClick.AddListener (()=> {alcosortButton.GetComponent<RightClickSorting>().SortingClick();});
		
		sweetsortButton.onClick.RemoveAllListeners ();
		sweetsortButton.onClick.AddListener (()=> {sweetsortButton.GetComponent<RightClickSorting>().SortingClick();});
		
		creasortButton.onClick.RemoveAllListeners ();
		creasortButton.onClick.AddListener (()=> {creasortButton.GetComponent<RightClickSorting>().SortingClick();});
		
		sroksortButton.onClick.RemoveAllListeners ();
		sroksortButton.onClick.AddListener (()=> {sroksortButton.GetComponent<RightClickSorting>().SortingClick();});
		
		qualsortButton.onClick.RemoveAllListeners ();
		qualsortButton.onClick.AddListener (()=> {qualsortButton.GetComponent<RightClickSorting>().SortingClick();});
		
		pintssortButton.onClick.RemoveAllListeners ();
		pintssortButton.onClick.AddListener (()=> {pintssortButton.GetComponent<RightClickSorting>().SortingClick();});
		
		pricesortButton.onClick.RemoveAllListeners ();
		pricesortButton.onClick.AddListener (()=> {pricesortButton.GetComponent<RightClickSorting>().SortingClick();});
		
		categsortButton.onClick.RemoveAllListeners ();
		categsortButton.onClick.AddListener (()=> {categsortButton.GetComponent<RightClickSorting>().SortingClick();});
		
		colorsortButton.onClick.RemoveAllListeners ();
		colorsortButton.onClick.AddListener (()=> {colorsortButton.GetComponent<RightClickSorting>().SortingClick();});
		
		// Cancel runs its listeners in order: click sound, CloseWindow, then a redraw of whichever
		// brewery panel, management panel or pub window was open when this window appeared. That
		// choice is fixed now, not checked at click time.
		cancelcargoButton.onClick.RemoveAllListeners ();
		cancelcargoButton.onClick.AddListener (()=> { Game.Instance.SpecialClickAudio();});
		cancelcargoButton.onClick.AddListener (()=> { CloseWindow (gameObject, GetComponentInParent<Canvas>());});
		
		if (Game.Instance.breweryPanel.gameObject.activeInHierarchy) {
			cancelcargoButton.onClick.AddListener (()=> {Game.Instance.breweryPanel.ShowInfoScreen(Game.Instance.cur_bpanel);});
		}
		
		if (Game.Instance.managementPanel.gameObject.activeInHierarchy) {
			cancelcargoButton.onClick.AddListener (()=> {Game.Instance.managementPanel.ShowInfoScreen(Game.Instance.cur_mpanel);});
		}
		
		if (pw != null) {
			cancelcargoButton.onClick.AddListener (()=> { pw.ShowPubWindow (pw.pub, pw.active_mark);});
		}
		
		// Draws the storage list one sorting step above the window's own canvas, so the list
		// renders over it.
		stockCanvas.sortingOrder = 1 + GetComponentInParent<Canvas> ().sortingOrder;
		
		ShowStockMini();
		
		if (Game.Instance._russian) {
			stockText.text = "Склад пивоварни";
		}
		else if (Game.Instance._english) {
			stockText.text = "Brewery storage";
		}
		else if (Game.Instance._german) {
			stockText.text = "Brauerei Lagerung";
		}
		else if (Game.Instance._french) {
			stockText.text = "Stockage de brasserie";
		}
		else if (Game.Instance._spanish) {
			stockText.text = "Almacén de la cervecería";
		}
		
		// Adds a fresh mini line as a child of this window at a fixed offset. The cmline field
		// then points to it for all later cargo operations.
		cmline = Instantiate (Game.Instance.carminiLinePrefab, gameObject.transform).GetComponent<CarMiniLine>();
		cmline.car = c;
		cmline.GetComponent<RectTransform>().anchoredPosition = new Vector2(-15f, 15f);
		ShowCarMiniLine (c);
		
		// The first time the window opens, it disables cancel and shows tip 46. Update sets the
		// button again on the next frame.
		if (!Game.Instance.tutorialSystem._info [46]) {
			cancelcargoButton.interactable = false;
			Game.Instance.tutorialSystem.cur_infotip_number = 46;
			Game.Instance.tutorialSystem.CheckInfotips ();
		}
	}

	/// <summary>
	/// Shows the car's position in the player's car list as a 1-based number, then redraws its
	/// cargo. A car at index 2 is shown as "#3". A car that is not in the list gives IndexOf -1,
	/// which is shown as "#0".
	/// </summary>
	public void ShowCarMiniLine(Car c)
	{
		cmline.carNum.text = "#" + (Game.Instance.player.cars.IndexOf(c) + 1).ToString();
		
		cmline.ShowCargo ();
	}

	/// <summary>
	/// Rebuilds the storage list from scratch. The old tabs are destroyed and alltabs1 is emptied
	/// first, so repeated calls after each transfer do not leave stale or duplicate tabs.
	/// </summary>
	public void ShowStockMini()
	{
		foreach (BeerTab s in sContent.GetComponent<InfoPanel>().alltabs1) {
			Destroy (s.gameObject);
		}
		
		sContent.GetComponent<InfoPanel>().alltabs1.Clear ();
		
		// Creates one tab for each storage entry, in readybeer order. The pour, arrival and price
		// controls are hidden, and backImage._choise is set on every tab. All tabs start at the
		// same anchored position, and FormingPanel then lays out the whole alltabs1 list.
		BeerTab[] stock = new BeerTab[Game.Instance.player.readybeer.Count];
		
		for (int i = 0; i < stock.Length; i++) {
			stock[i] = Instantiate (Game.Instance.beerTabPrefab, sContent.transform).GetComponent<BeerTab>();
			stock [i].ShowBeerTab(Game.Instance.player.readybeer[i]);
			stock [i].GetComponent<RectTransform> ().anchoredPosition = new Vector2(55f, 60f);
			stock [i].pourButton.gameObject.SetActive (false);
			stock [i].arriveText.gameObject.SetActive (false);
			stock [i].priceButton.gameObject.SetActive (false);
			stock[i].backImage._choise = true;
			sContent.GetComponent<InfoPanel>().alltabs1.Add (stock [i]);
		}

		sContent.GetComponent<InfoPanel> ().FormingPanel (sContent.GetComponent<InfoPanel> ().alltabs1, 0f);

		// Resets the storage scroll bar to value 1 after each rebuild.
		if (stockscrollBar != null) {
			stockscrollBar.value = 1f;	
		}
		
		// Both branches enable the button whenever tip 47 is unseen, whatever the storage count.
		if (!Game.Instance.tutorialSystem._info [47]) {
			if (Game.Instance.player.readybeer.Count == 0) {
				cancelcargoButton.interactable = true;
			}
			else {
				cancelcargoButton.interactable = true;
			}
		}
	}

	/// <summary>
	/// Starts unloading batch b from the car into storage through a quantity dialog. Nothing moves
	/// until the dialog's confirm button is pressed.
	/// </summary>
	public void BeerToStock(Beer b)
	{
		// While tip 47 is unseen and the storage is empty, the method exits without opening a
		// dialog.
		if (!Game.Instance.tutorialSystem._info [47] && Game.Instance.player.readybeer.Count == 0) {
			return;
		}
		
		// Less than 20 pints of free storage counts as full. 20 is also the step passed to
		// InOutClick below. With brewery_size 500 and 485 occupied, the 15 free pints trigger the
		// full message.
		if (Game.Instance.player.brewery_size - Game.Instance.player.OccupiedStock () < 20) {
			
			if (Game.Instance._russian) {
				Game.Instance.ShowOneButtonWindow ("Склад пивоварни заполнен");
			}
			else if (Game.Instance._english) {
				Game.Instance.ShowOneButtonWindow ("The brewery storage is full");
			}
			else if (Game.Instance._german) {
				Game.Instance.ShowOneButtonWindow("Das Brauerei-Lager ist voll");
			}
			else if (Game.Instance._french) {
				Game.Instance.ShowOneButtonWindow("La brasserie de stockage est plein");
			}
			else if (Game.Instance._spanish) {
				Game.Instance.ShowOneButtonWindow("El almacén de la cervecería está lleno");
			}
			
			return;
		}
		
		// новый канвас
		Canvas wanvas = Instantiate (Game.Instance.wCanvas);
		wanvas.renderMode = RenderMode.ScreenSpaceCamera;
		
		if (Game.Instance.mapCamera.gameObject.activeInHierarchy) {
			wanvas.worldCamera = Game.Instance.mapCamera;
		}
		else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy) {
			wanvas.worldCamera = Game.Instance.mainmenuCamera;
		}
		else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy) {
			wanvas.worldCamera = Game.Instance.brewingCamera;
		}
		
		wanvas.planeDistance = 1;
		// The canvas is pushed onto active_canvas first, so it becomes the top entry that Escape
		// handling checks. Its sorting order is then 10 above the canvas before it. If the
		// previous top is at 220, this one gets 230. If the stack holds only this canvas, it gets
		// 210.
		Game.Instance.active_canvas.Add (wanvas);
		if (Game.Instance.active_canvas.Count > 1) {
			wanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
		}
		else {
			wanvas.sortingOrder = 210;
		}
		
		// Scales the dialog with screen size, using the map canvas's reference resolution and
		// matching fully on height, so it is sized the same way as the map UI.
		wanvas.GetComponent<CanvasScaler> ().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		wanvas.GetComponent<CanvasScaler> ().referenceResolution = new Vector2 (Game.Instance.mapCanvas.GetComponent<CanvasScaler> ().referenceResolution.x,
			Game.Instance.mapCanvas.GetComponent<CanvasScaler> ().referenceResolution.y);
		wanvas.GetComponent<CanvasScaler> ().matchWidthOrHeight = 1f;
		
		GameObject window = Instantiate (Game.Instance.dialogWindowPrefab, wanvas.transform);
		DialogWindow diawindow = window.GetComponent<DialogWindow>();
		wanvas.gameObject.SetActive (true);
		diawindow.cupPanel.gameObject.SetActive (true);
		diawindow.allinButton.gameObject.SetActive (true);
		diawindow.alloutButton.gameObject.SetActive (true);
		diawindow.oneinButton.gameObject.SetActive (true);
		diawindow.oneoutButton.gameObject.SetActive (true);
		
		if (Game.Instance._russian) {
			diawindow.txt.text = "Выгрузить из машины";
		}
		else if (Game.Instance._english) {
			diawindow.txt.text = "Unload into the storage";
		}
		else if (Game.Instance._german) {
			diawindow.txt.text = "Entladen in den Lager";
		}
		else if (Game.Instance._french) {
			diawindow.txt.text = "Décharger dans le stockage";
		}
		else if (Game.Instance._spanish) {
			diawindow.txt.text = "Descarga en el almacén";
		}
		
		diawindow.cupImage.sprite = Game.Instance.miniicons [0];
		
		// The starting amount is capped by free storage. With b.pints 100, brewery_size 500 and
		// 460 occupied, it starts at 40. That value is passed to InOutClick as its limit.
		diawindow.pints = Mathf.Min (b.pints, Game.Instance.player.brewery_size - Game.Instance.player.OccupiedStock ());
		diawindow.pintsText.text = diawindow.pints.ToString ();
		
		// All four adjust buttons call InOutClick with step 20, the cap and the text field. The
		// lambdas read diawindow.pints when clicked, not when added.
		diawindow.alloutButton.onClick.RemoveAllListeners ();
		diawindow.alloutButton.onClick.AddListener (()=> { diawindow.InOutClick (diawindow.alloutButton, 20, diawindow.pints, diawindow.pintsText);});
		diawindow.oneoutButton.onClick.RemoveAllListeners ();
		diawindow.oneoutButton.onClick.AddListener (()=> { diawindow.InOutClick (diawindow.oneoutButton, 20, diawindow.pints, diawindow.pintsText);});
		
		diawindow.oneinButton.onClick.RemoveAllListeners ();
		diawindow.oneinButton.onClick.AddListener (()=> { diawindow.InOutClick (diawindow.oneinButton, 20, diawindow.pints, diawindow.pintsText);});
		diawindow.allinButton.onClick.RemoveAllListeners ();
		diawindow.allinButton.onClick.AddListener (()=> { diawindow.InOutClick (diawindow.allinButton, 20, diawindow.pints, diawindow.pintsText);});
		
		diawindow.button2.onClick.RemoveAllListeners ();
		diawindow.button2.onClick.AddListener (()=> { Game.Instance.SpecialClickAudio();});
		diawindow.button2.onClick.AddListener (()=> { diawindow.CloseWindow (diawindow.gameObject, diawindow.GetComponentInParent<Canvas>());});
		
		// Confirm reads the amount back from pintsText, not from diawindow.pints, so the transfer
		// uses what the adjust buttons left on screen. The transfer runs before the dialog closes
		// and before both lists are redrawn, so the redraws show the new amounts.
		diawindow.button1.onClick.RemoveAllListeners ();
		diawindow.button1.onClick.AddListener (()=> { Game.Instance.SpecialClickAudio();});
		diawindow.button1.onClick.AddListener (()=> { AddBeerStock (b, int.Parse(diawindow.pintsText.text));});
		diawindow.button1.onClick.AddListener (()=> { diawindow.CloseWindow (diawindow.gameObject, diawindow.GetComponentInParent<Canvas>());});
		diawindow.button1.onClick.AddListener (()=> { ShowStockMini ();});
		diawindow.button1.onClick.AddListener (()=> { cmline.ShowCargo ();});
	}

	/// <summary>
	/// Moves p pints of car batch b into storage. A zero amount changes nothing.
	/// </summary>
	public void AddBeerStock(Beer b, int p)
	{
		if (p == 0) {
			return;
		}

		// Looks for a storage batch with the same sort, name, srok, quality, alcohol, sweetness
		// and creativity. The first match absorbs the pints and keeps its own price, author and
		// note.
		foreach (Beer s in Game.Instance.player.readybeer) {
			// если найдено в списке имеющегося
			if (s.sort == b.sort && s.beer_name == b.beer_name && s.current_srok == b.current_srok &&
			    s.quality == b.quality && s.beer_alcohol == b.beer_alcohol && s.beer_sweetness == b.beer_sweetness &&
			    s.beer_creativity == b.beer_creativity) {
				s.pints += p;
				// If every pint moved, the batch leaves the car's cargo and its object is
				// destroyed. Otherwise it keeps the rest. If b has 100 pints and p is 40, the car
				// keeps 60.
				if (p == b.pints) {
					cmline.car.cargo.Remove (b);
					Destroy (b.gameObject);
				} else {
					b.pints -= p;
				}
				return;
			}
		}

		// With no matching batch, a new Beer is created under the scene object named "Beers". It
		// copies b's fields except pints, which is set to p, and is appended to storage.
		Beer nbeer = Instantiate (Game.Instance.beerPrefab, GameObject.Find ("Beers").transform).GetComponent<Beer>();
		nbeer.sort = b.sort;
		nbeer.beer_name = b.beer_name;
		nbeer.current_price = b.current_price;
		nbeer.current_srok = b.current_srok;
		nbeer.quality = b.quality;
		nbeer.author = b.author;
		nbeer.beer_alcohol = b.beer_alcohol;
		nbeer.beer_creativity = b.beer_creativity;
		nbeer.beer_sweetness = b.beer_sweetness;
		nbeer.pints = p;
		nbeer.beer_note = b.beer_note;

		Game.Instance.player.readybeer.Add (nbeer);
		
		if (p == b.pints) {
			cmline.car.cargo.Remove (b);
			Destroy (b.gameObject);
		} else {
			b.pints -= p;
		}
	}

	/// <summary>
	/// Starts loading storage batch b into the car through a quantity dialog, like BeerToStock.
	/// Here the car holds up to 800 pints.
	/// </summary>
	public void BeerToCar(Beer b)
	{
		// A car with less than 20 pints free, for example 790 of 800 used, counts as full, and no
		// dialog opens.
		if (800 - cmline.car.CargoPints () < 20) {
			if (Game.Instance._russian) {
				Game.Instance.ShowOneButtonWindow ("Машина заполнена");
			}
			else if (Game.Instance._english) {
				Game.Instance.ShowOneButtonWindow ("The car is full");
			}
			else if (Game.Instance._german) {
				Game.Instance.ShowOneButtonWindow ("Das Auto ist voll");
			}
			else if (Game.Instance._french) {
				Game.Instance.ShowOneButtonWindow ("La voiture est pleine");
			}
			else if (Game.Instance._spanish) {
				Game.Instance.ShowOneButtonWindow ("El coche está lleno");
			}
			return;
		}

		// новый канвас
		Canvas wanvas = Instantiate (Game.Instance.wCanvas);
		wanvas.renderMode = RenderMode.ScreenSpaceCamera;
		
		if (Game.Instance.mapCamera.gameObject.activeInHierarchy) {
			wanvas.worldCamera = Game.Instance.mapCamera;
		}
		else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy) {
			wanvas.worldCamera = Game.Instance.mainmenuCamera;
		}
		else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy) {
			wanvas.worldCamera = Game.Instance.brewingCamera;
		}
		
		wanvas.planeDistance = 1;
		Game.Instance.active_canvas.Add (wanvas);
		if (Game.Instance.active_canvas.Count > 1) {
			wanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
		}
		else {
			wanvas.sortingOrder = 210;
		}
		
		wanvas.GetComponent<CanvasScaler> ().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		wanvas.GetComponent<CanvasScaler> ().referenceResolution = new Vector2 (Game.Instance.mapCanvas.GetComponent<CanvasScaler> ().referenceResolution.x,
			Game.Instance.mapCanvas.GetComponent<CanvasScaler> ().referenceResolution.y);
		wanvas.GetComponent<CanvasScaler> ().matchWidthOrHeight = 1f;
		
		GameObject window = Instantiate (Game.Instance.dialogWindowPrefab, wanvas.transform);
		DialogWindow diawindow = window.GetComponent<DialogWindow>();
		wanvas.gameObject.SetActive (true);
		diawindow.cupPanel.gameObject.SetActive (true);
		diawindow.allinButton.gameObject.SetActive (true);
		diawindow.alloutButton.gameObject.SetActive (true);
		diawindow.oneinButton.gameObject.SetActive (true);
		diawindow.oneoutButton.gameObject.SetActive (true);
		
		if (Game.Instance._russian) {
			diawindow.txt.text = "Погрузить в машину";
		}
		else if (Game.Instance._english) {
			diawindow.txt.text = "Load into the car";
		}
		else if (Game.Instance._german) {
			diawindow.txt.text = "Beladen in ein Auto";
		}
		else if (Game.Instance._french) {
			diawindow.txt.text = "Chargement dans la voiture";
		}
		else if (Game.Instance._spanish) {
			diawindow.txt.text = "Cargar en el coche";
		}
		
		diawindow.cupImage.sprite = Game.Instance.miniicons [0];
		
		// The starting amount is capped by the car's free space. With 700 pints of cargo and
		// b.pints 150, it starts at 100.
		diawindow.pints = Mathf.Min (b.pints, 800 - cmline.car.CargoPints ());
		diawindow.pintsText.text = diawindow.pints.ToString ();

		diawindow.alloutButton.onClick.RemoveAllListeners ();
		diawindow.alloutButton.onClick.AddListener (()=> { diawindow.InOutClick (diawindow.alloutButton, 20, diawindow.pints, diawindow.pintsText);});
		diawindow.oneoutButton.onClick.RemoveAllListeners ();
		diawindow.oneoutButton.onClick.AddListener (()=> { diawindow.InOutClick (diawindow.oneoutButton, 20, diawindow.pints, diawindow.pintsText);});
		
		diawindow.oneinButton.onClick.RemoveAllListeners ();
		diawindow.oneinButton.onClick.AddListener (()=> { diawindow.InOutClick (diawindow.oneinButton, 20, diawindow.pints, diawindow.pintsText);});
		diawindow.allinButton.onClick.RemoveAllListeners ();
		diawindow.allinButton.onClick.AddListener (()=> { diawindow.InOutClick (diawindow.allinButton, 20, diawindow.pints, diawindow.pintsText);});
		
		diawindow.button2.onClick.RemoveAllListeners ();
		diawindow.button2.onClick.AddListener (()=> { Game.Instance.SpecialClickAudio();});
		diawindow.button2.onClick.AddListener (()=> { diawindow.CloseWindow (diawindow.gameObject, diawindow.GetComponentInParent<Canvas>());});
		
		// Confirm runs the transfer, closes the dialog, then redraws storage and cargo, in that
		// order, as in BeerToStock.
		diawindow.button1.onClick.RemoveAllListeners ();
		diawindow.button1.onClick.AddListener (()=> { Game.Instance.SpecialClickAudio();});
		diawindow.button1.onClick.AddListener (()=> { AddBeerCar (b, int.Parse(diawindow.pintsText.text));});
		diawindow.button1.onClick.AddListener (()=> { diawindow.CloseWindow (diawindow.gameObject, diawindow.GetComponentInParent<Canvas>());});
		diawindow.button1.onClick.AddListener (()=> { ShowStockMini ();});
		diawindow.button1.onClick.AddListener (()=> { cmline.ShowCargo ();});
	}

	/// <summary>
	/// Moves p pints of storage batch b into the car's cargo. It mirrors AddBeerStock in the other
	/// direction, and a zero amount changes nothing.
	/// </summary>
	public void AddBeerCar(Beer b, int p)
	{
		if (p == 0) {
			return;
		}

		// Unlike AddBeerStock, this matches sorts by their logoSprite rather than the sort
		// reference. The other six fields must still be equal.
		foreach (Beer s in cmline.car.cargo) {
			// если найдено в списке имеющегося
			if (s.sort.logoSprite == b.sort.logoSprite && s.beer_name == b.beer_name && s.current_srok == b.current_srok &&
			    s.quality == b.quality && s.beer_alcohol == b.beer_alcohol && s.beer_sweetness == b.beer_sweetness &&
			    s.beer_creativity == b.beer_creativity) {
				s.pints += p;
				// Moving every pint removes b from storage and destroys it. Otherwise b keeps the
				// rest.
				if (p == b.pints) {
					Game.Instance.player.readybeer.Remove (b);
					Destroy (b.gameObject);
				} else {
					b.pints -= p;
				}
				return;
			}
		}

		// With no matching cargo batch, a new Beer is created under "Beers", copying b's fields
		// with p pints, and is appended to the cargo.
		Beer nbeer = Instantiate (Game.Instance.beerPrefab, GameObject.Find ("Beers").transform).GetComponent<Beer>();
		nbeer.sort = b.sort;
		nbeer.beer_name = b.beer_name;
		nbeer.current_price = b.current_price;
		nbeer.current_srok = b.current_srok;
		nbeer.quality = b.quality;
		nbeer.author = b.author;
		nbeer.beer_alcohol = b.beer_alcohol;
		nbeer.beer_creativity = b.beer_creativity;
		nbeer.beer_sweetness = b.beer_sweetness;
		nbeer.beer_note = b.beer_note;
		nbeer.pints = p;

		cmline.car.cargo.Add(nbeer);
		
		if (p == b.pints) {
			Game.Instance.player.readybeer.Remove (b);
			Destroy (b.gameObject);
		} else {
			b.pints -= p;
		}
	}
}
