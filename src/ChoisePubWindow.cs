/*
 * A modal chooser for sending a car, with an employee, to one of the player's pubs.
 * ShowChoisePubWindow opens it with either a car or an employee already fixed, and wires the
 * buttons. Each remaining button opens a chooser window on its own new canvas through ShowCars,
 * ShowPubs or ShowEmployees. Those choosers report back through ChoiseCar, ChoisePub or
 * ChoiseEmployee, which fill a preview row and show only the buttons for choices still unset.
 * Update enables the yes button once all three choices exist, and AcceptTransporting checks pub
 * space and cargo before starting the transport and closing the window through CloseWindow.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChoisePubWindow: MonoBehaviour{
	/// <summary>
	/// The three current choices; each stays null until set, and the yes button stays disabled
	/// while any one of them is null.
	/// </summary>
	public Employee choise_employee;
	public Pub choise_pub;
	public Car choise_car;
	/// <summary>
	/// Preview rows created on demand under the matching panel and reused on later picks, so a
	/// second pick replaces the shown item instead of adding a row.
	/// </summary>
	public CarLine cline;
	public EmployeeMicroTab emtab;
	public PubMiniLine pline;
	public Text headText;
	public Button carButton;
	public Text carText;
	public Button pubButton;
	public Text pubText;
	public Button employeeButton;
	public Text employeeText;
	public RectTransform carPanel;
	public RectTransform pubPanel;
	public RectTransform employeePanel;
	public Button yesButton;
	public Button noButton;

	/// <summary>
	/// Recomputed every frame, so the yes button follows the choices without any callback.
	/// </summary>
	public void Update(){
		if(choise_car!=null && choise_employee!=null && choise_pub!=null){
			yesButton.interactable = true;
		}else{
			yesButton.interactable = false;
		}
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Escape closes only the topmost window: this canvas must be the last entry of
			// active_canvas, so an escape meant for a chooser stacked above is ignored here.
			if(Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>())==Game.Instance.active_canvas.Count-1){
				// Until tutorial flag 48 is set the window cannot be escaped, matching the
				// disabled no button.
				if(!Game.Instance.tutorialSystem._info[48]) return;
				Game.Instance.SpecialClickAudio();
				CloseWindow(gameObject, GetComponentInParent<Canvas>());
			}
		}
	}

	public void CloseWindow(GameObject window, Canvas canvas){
		// If the shared infotip sits inside this window's canvas, it is moved to the map canvas
		// first so it is not destroyed along with this canvas.
		if(Game.Instance.infotip!=null){
			if(GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>()!=null){
				Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
			}
		}

		// An inactive canvas is left in the lists and not destroyed; a canvas named BrewingCanvas
		// is removed from the lists but kept alive.
		if(canvas.gameObject.activeInHierarchy){
			Game.Instance.active_canvas.Remove(canvas);
			Game.Instance.block_canvas.Remove(canvas);
		
			if(canvas.name!="BrewingCanvas"){
				Destroy(canvas.gameObject);
			}
		}
		Game.Instance.kursor._blocked = false;

		if(window!=null){
			Destroy(window);
		}

		// Closing while tutorial flag 47 is set and 48 is not moves the tutorial on to infotip 48.
		if(Game.Instance.tutorialSystem._info[47] && !Game.Instance.tutorialSystem._info[48]){
			Game.Instance.tutorialSystem.cur_infotip_number = 48;
			Game.Instance.tutorialSystem.CheckInfotips();			
		}
	}


	/// <summary>
	/// Two entry modes: with a car line, the car is fixed and its row shown; with a null line, the
	/// employee is fixed and shown, so emp must then be non-null because its note is read. emp is
	/// still stored in the first mode, yet the employee button is shown there anyway. The pub is
	/// always left to choose.
	/// </summary>
	public void ShowChoisePubWindow(Canvas wcanvas, CarLine cal, Employee emp){
		if(cal!=null){
			choise_car = cal.car;		
		}else{
			choise_car = null;
		}
		choise_employee = emp;
		// Listeners are cleared before adding, so reopening the window does not stack duplicate
		// handlers; each button plays the click sound and then opens its chooser.
		pubButton.onClick.RemoveAllListeners();
		pubButton.onClick.AddListener(() => {
			Game.Instance.SpecialClickAudio();	
		});
		pubButton.onClick.AddListener(() => ShowPubs());
		pubButton.gameObject.SetActive(true);

		carButton.onClick.RemoveAllListeners();
		carButton.onClick.AddListener(() => {
			Game.Instance.SpecialClickAudio();	
		});
		carButton.onClick.AddListener(() => ShowCars());

		employeeButton.onClick.RemoveAllListeners();
		employeeButton.onClick.AddListener(() => {
			Game.Instance.SpecialClickAudio();	
		});
		employeeButton.onClick.AddListener(() => ShowEmployees());

		// The first set language flag picks the texts; if none is set, the prefab's texts stay.
		if(Game.Instance._russian){
			headText.text = "Отправка машины в паб";
			carText.text = "Выберите машину";
			pubText.text = "Выберите паб";
			employeeText.text = "Выберите работника";

		}else if(Game.Instance._english){
			headText.text = "Sending to the pub";
			carText.text = "Choose the car";
			pubText.text = "Choose the pub";
			employeeText.text = "Choose the employee";

		}
		else if(Game.Instance._german){
			headText.text = "Das Auto in die Kneipe schicken";
			carText.text = "Wählen Sie ein Auto";
			pubText.text = "Wählen Sie ein Kneipe";
			employeeText.text = "Wählen Sie den Mitarbeiter";

		}
		else if(Game.Instance._french){
			headText.text = "Envoyer une voiture au pub";
			carText.text = "Choisissez une voiture";
			pubText.text = "Choisissez un pub";
			employeeText.text = "Choisissez un employé";

		}
		else if(Game.Instance._spanish){
			headText.text = "Enviar a un pub";
			carText.text = "Elige el coche";
			pubText.text = "Elige el pub";
			employeeText.text = "Elige un empleado";

		}

		if(cal!=null){
			
			carButton.gameObject.SetActive(false);
			employeeButton.gameObject.SetActive(true);
			cline = Instantiate(Game.Instance.carLinePrefab, carPanel.transform).GetComponent<CarLine>();
			cline.car = cal.car;
			cline.ShowCarLine();
			// The preset car row is stripped of its action buttons so it acts only as a preview.
			cline.backImage._choise = true;
			cline.cargoButton.gameObject.SetActive(false);
			cline.buycarButton.gameObject.SetActive(false);
			cline.sellcarButton.gameObject.SetActive(false);
			cline.starttransButton.gameObject.SetActive(false);
			cline.stoptransButton.gameObject.SetActive(false);
		}else{
			carButton.gameObject.SetActive(true);
			employeeButton.gameObject.SetActive(false);
			emtab = Instantiate(Game.Instance.employeemicroTabPrefab, employeePanel.transform).GetComponent<EmployeeMicroTab>();
			emtab.employee = emp;
			emtab.ShowMicroTab();
			emtab.backImage._choise = true;
			// The preset employee's note is shown read-only.
			emtab.notePanel.GetComponent<InputField>().interactable = false;
			emtab.notePanel.GetComponent<InputField>().text = emtab.employee.note;
		}

		noButton.onClick.RemoveAllListeners();
		noButton.onClick.AddListener(() => {
			Game.Instance.SpecialClickAudio();	
		});
		noButton.onClick.AddListener(() => CloseWindow(gameObject, wcanvas));
		yesButton.onClick.RemoveAllListeners();
		// The lambda reads the fields when clicked, so choices made after opening are used.
		yesButton.onClick.AddListener(() => {
			AcceptTransporting(choise_pub, choise_employee, choise_car);
		});

		// During the tutorial, before flag 48, cancelling is disabled.
		if(!Game.Instance.tutorialSystem._info[48]){
			noButton.interactable = false;
		}

	}
	/// <summary>
	/// Builds a new overlay canvas on whichever of the map, main menu or brewing camera is active,
	/// in that order of preference. It pushes the canvas onto active_canvas and block_canvas so it
	/// counts as the topmost window, then puts the car chooser on it.
	/// </summary>
	public void ShowCars(){
		Canvas canvas = Instantiate(Game.Instance.wCanvas);
		canvas.renderMode = RenderMode.ScreenSpaceCamera;
		if(Game.Instance.mapCamera.gameObject.activeInHierarchy){
			canvas.worldCamera = Game.Instance.mapCamera;
		}else if(Game.Instance.mainmenuCamera.gameObject.activeInHierarchy){
			canvas.worldCamera = Game.Instance.mainmenuCamera;
		}else if(Game.Instance.brewingCamera.gameObject.activeInHierarchy){
			canvas.worldCamera = Game.Instance.brewingCamera;
		}
		canvas.planeDistance = 1f;
		Game.Instance.active_canvas.Add(canvas);
		Game.Instance.block_canvas.Add(canvas);
		// Stacking order: the new canvas sits 10 above the previous topmost; for example after a
		// canvas at 220 it gets 230. If it is the only one, it gets 210.
		if(Game.Instance.active_canvas.Count>1) {
			canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count-2].sortingOrder;

		}else{
			canvas.sortingOrder = 210;
		}
		canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		// Copies the map canvas's reference resolution and matches on height, so the popup scales
		// like the main map UI.
		canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
		canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
		canvas.gameObject.SetActive(true);
		ChoiseAutoWindow chcarwin = Instantiate(Game.Instance.choiseautoWindowPrefab, canvas.transform).GetComponent<ChoiseAutoWindow>();
		canvas.gameObject.SetActive(true);
		// The chooser is given this window's object as its parent.
		chcarwin.parent = gameObject;
		chcarwin.ShowChoiseCarsWindow();
	}
	/// <summary>
	/// Same canvas setup as ShowCars, but it opens the district chooser with a filtered pub list.
	/// </summary>
	public void ShowPubs(){
		Canvas canvas = Instantiate(Game.Instance.wCanvas);
		canvas.renderMode = RenderMode.ScreenSpaceCamera;
		if(Game.Instance.mapCamera.gameObject.activeInHierarchy){
			canvas.worldCamera = Game.Instance.mapCamera;
		}else if(Game.Instance.mainmenuCamera.gameObject.activeInHierarchy){
			canvas.worldCamera = Game.Instance.mainmenuCamera;
		}else if(Game.Instance.brewingCamera.gameObject.activeInHierarchy){
			canvas.worldCamera = Game.Instance.brewingCamera;
		}
		canvas.planeDistance = 1f;
		Game.Instance.active_canvas.Add(canvas);
		Game.Instance.block_canvas.Add(canvas);
		if(Game.Instance.active_canvas.Count>1) {
			canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count-2].sortingOrder;

		}else{
			canvas.sortingOrder = 210;
		}
		canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
		canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
		canvas.gameObject.SetActive(true);
		List<Pub> v = new List<Pub>();
		// Only pubs whose new_counter is 0 and whose stock is below capacity are offered. Capacity
		// is 1600 plus 400 per level of pubups[1]; at level 1 it is 2000, so a pub holding 2000 is
		// left out. With no match the chooser receives an empty list.
		foreach(Pub p in Game.Instance.player.pubs){
			if(p.new_counter==0 && p.OccupiedPubStock()<1600+400*p.pubups[1].current_level) v.Add(p);
		}
		ChoiseDistrictWindow chdistwin = Instantiate(Game.Instance.choisedistrictWindowPrefab, canvas.transform).GetComponent<ChoiseDistrictWindow>();
		canvas.gameObject.SetActive(true);
		chdistwin.parent = gameObject;
		chdistwin.ShowChoiseDistrictWindow(v);
	}
	/// <summary>
	/// Same canvas setup as ShowCars, opening the employee chooser.
	/// </summary>
	public void ShowEmployees(){
		Canvas canvas = Instantiate(Game.Instance.wCanvas);
		canvas.renderMode = RenderMode.ScreenSpaceCamera;
		if(Game.Instance.mapCamera.gameObject.activeInHierarchy){
			canvas.worldCamera = Game.Instance.mapCamera;
		}else if(Game.Instance.mainmenuCamera.gameObject.activeInHierarchy){
			canvas.worldCamera = Game.Instance.mainmenuCamera;
		}else if(Game.Instance.brewingCamera.gameObject.activeInHierarchy){
			canvas.worldCamera = Game.Instance.brewingCamera;
		}
		canvas.planeDistance = 1f;
		Game.Instance.active_canvas.Add(canvas);
		Game.Instance.block_canvas.Add(canvas);
		if(Game.Instance.active_canvas.Count>1) {
			canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count-2].sortingOrder;

		}else{
			canvas.sortingOrder = 210;
		}
		canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
		canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
		canvas.gameObject.SetActive(true);
		ChoiseEmployeeWindow chemploywin = Instantiate(Game.Instance.choiseemployeeWindowPrefab, canvas.transform).GetComponent<ChoiseEmployeeWindow>();
		canvas.gameObject.SetActive(true);
		chemploywin.parent = gameObject;
		chemploywin.ShowChoiseEmployeeWindow(0);

	}

	/// <summary>
	/// Called with the picked car: it reuses or creates the preview row, hides the row's action
	/// buttons and the car button, and shows the employee and pub buttons only while those choices
	/// are still null.
	/// </summary>
	public void ChoiseCar (Car c){
		choise_car = c;
		if(cline==null){
			cline = Instantiate(Game.Instance.carLinePrefab, carPanel.transform).GetComponent<CarLine>();
		}
		cline.car = c;
		cline.ShowCarLine();
		cline.backImage._choise = true;
		cline.cargoButton.gameObject.SetActive(false);
		cline.buycarButton.gameObject.SetActive(false);
		cline.sellcarButton.gameObject.SetActive(false);
		cline.starttransButton.gameObject.SetActive(false);
		cline.stoptransButton.gameObject.SetActive(false);
		carButton.gameObject.SetActive(false);

		if(choise_employee==null){
			employeeButton.gameObject.SetActive(true);
		}else{
			employeeButton.gameObject.SetActive(false);
		}
		if(choise_pub==null){
			pubButton.gameObject.SetActive(true);
		}else{
			pubButton.gameObject.SetActive(false);			
		}
	}

	/// <summary>
	/// Same pattern for the pub: it fills or creates the mini line and leaves visible only the
	/// buttons for the car and employee if they are still unset.
	/// </summary>
	public void ChoisePub (Pub p){
		choise_pub = p;
		if(pline==null){
			pline = Instantiate(Game.Instance.pubminiLinePrefab, pubPanel.transform).GetComponent<PubMiniLine>();
		}
		pline.pub = p;
		pline.ShowLine(p);
		pline.backImage._choise = true;
		pubButton.gameObject.SetActive(false);

		if(choise_employee==null){
			employeeButton.gameObject.SetActive(true);
		}else{
			employeeButton.gameObject.SetActive(false);
		}
		if(choise_car==null){
			carButton.gameObject.SetActive(true);
		}else{
			carButton.gameObject.SetActive(false);			
		}
	}
	/// <summary>
	/// Same pattern for the employee: it fills or creates the micro tab, then shows the pub and car
	/// buttons only while those choices are null.
	/// </summary>
	public void ChoiseEmployee (Employee em){
		choise_employee = em;
		if(emtab==null){
			emtab = Instantiate(Game.Instance.employeemicroTabPrefab, employeePanel.transform).GetComponent<EmployeeMicroTab>();
		}
		emtab.employee = em;
		emtab.ShowMicroTab();
		emtab.backImage._choise = true;
		employeeButton.gameObject.SetActive(false);

		if(choise_pub==null){
			pubButton.gameObject.SetActive(true);
		}else{
			pubButton.gameObject.SetActive(false);
		}
		if(choise_car==null){
			carButton.gameObject.SetActive(true);
		}else{
			carButton.gameObject.SetActive(false);			
		}
	}

	/// <summary>
	/// Checked in order: free pub space first, then empty cargo; only when both pass does the
	/// transport start. Free space is capacity minus occupied stock. For example, at level 1 with
	/// 1500 occupied, free is 2000 - 1500 = 500, so cargo of 600 is refused with a message and the
	/// window stays open. Callers reach it only via the yes button, which is enabled only when all
	/// three choices are set.
	/// </summary>
	public void AcceptTransporting(Pub ch_pub, Employee ch_emp, Car ch_car){
		if(1600+400*ch_pub.pubups[1].current_level-ch_pub.OccupiedPubStock()<choise_car.CargoPints()){
			if(Game.Instance._russian){
				Game.Instance.ShowOneButtonWindow("В пабе недостаточно свободного места для такого груза");
			}else if(Game.Instance._english){
				Game.Instance.ShowOneButtonWindow("There is not enough space in the pub storage for this cargo");
			}
			else if(Game.Instance._german){
				Game.Instance.ShowOneButtonWindow("In der Kneipe gibt es nicht genügend freien Platz für die Ladung");
			}
			else if(Game.Instance._french){
				Game.Instance.ShowOneButtonWindow("Il n'y a pas assez d'espace libre dans le pub pour une telle cargaison");
			}
			else if(Game.Instance._spanish){
				Game.Instance.ShowOneButtonWindow("No hay suficiente espacio en el almacén del pub para esta carga");
			}
		}else if(ch_car.CargoPints()==0){
			if(Game.Instance._russian){
				Game.Instance.ShowOneButtonWindow("Машина пуста");
			}else if(Game.Instance._english){
				Game.Instance.ShowOneButtonWindow("The car is empty");
			}
			else if(Game.Instance._german){
				Game.Instance.ShowOneButtonWindow("Das Auto ist leer");
			}
			else if(Game.Instance._french){
				Game.Instance.ShowOneButtonWindow("La voiture est vide");
			}
			else if(Game.Instance._spanish){
				Game.Instance.ShowOneButtonWindow("El coche está vacío");
			}
		}else{
			// After starting, any visible brewery or management panel is redrawn on its current
			// page, open windows are rechecked, and this window is closed.
			ch_car.StartTransporting(ch_pub,ch_emp);
			if(Game.Instance.breweryPanel.gameObject.activeInHierarchy){
				Game.Instance.breweryPanel.ShowInfoScreen(Game.Instance.cur_bpanel);
			}
			if(Game.Instance.managementPanel.gameObject.activeInHierarchy){
				Game.Instance.managementPanel.ShowInfoScreen(Game.Instance.cur_mpanel);
			}
			Game.Instance.CheckWindows(true, true, true);
			CloseWindow(gameObject, GetComponentInParent<Canvas>());

		}
	}
}
