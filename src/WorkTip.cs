/*
 * Hover panel offering one employee a menu of jobs, either to start now or to book into a schedule
 * hour. ShowTip pauses Game.Instance.timer, stores the employee and rebinds every button. With no
 * ScheduleLine on parent the buttons go to the immediate handlers; otherwise they go to the Auto
 * handlers, which carry the chosen hour. The ShowTipCor coroutine then scales the panel up and
 * decides which buttons are visible. Immediate handlers check the clock and the player's pubs,
 * boilers or cars, then open a selection window on a new canvas that joins
 * Game.Instance.active_canvas and block_canvas; Auto handlers go through ShowAutoWorkWindow.
 * Update destroys the panel once the pointer leaves, a listed key is pressed or another blocking
 * window opens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Implementing the pointer enter and exit interfaces lets the EventSystem report when the cursor
/// crosses this panel, which drives _mouse and so the self-closing check in Update.
/// </summary>
public class WorkTip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	/// <summary>
	/// One button per job type. ShowTip removes the script-added listeners from each and binds
	/// fresh ones, and ShowTipCor toggles their GameObjects, so all of them must be assigned before
	/// ShowTip runs.
	/// </summary>
	public Button brewButton;
	/// <summary>
	/// In schedule mode the same limits apply as for secureButton: hidden for any hour below 16 and
	/// whenever the following hour is already booked.
	/// </summary>
	public Button barButton;
	/// <summary>
	/// In schedule mode its visibility rests on the hour alone: shown for hours below 16, hidden
	/// from 16 on.
	/// </summary>
	public Button prButton;
	/// <summary>
	/// Needs its tutorial entry and, in schedule mode, an hour of 16 or later whose following hour
	/// is free.
	/// </summary>
	public Button secureButton;
	/// <summary>
	/// Shown and hidden together with cboilerButton in every branch of ShowTipCor.
	/// </summary>
	public Button cpubButton;
	public Button cboilerButton;
	/// <summary>
	/// In schedule mode it is shown only when FourHoursFree passes for the chosen hour.
	/// </summary>
	public Button taxButton;
	public Button bribeButton;
	public Button transButton;
	/// <summary>
	/// The only button bound to the same handler in both modes. ShowTipCor hides it in schedule
	/// mode, so it is usable only for immediate work and only once Game.Instance._endfest is set.
	/// </summary>
	public Button agentButton;

	/// <summary>
	/// True while the pointer is over the panel. Update closes the tip on the first frame it reads
	/// false.
	/// </summary>
	public bool _mouse;
	/// <summary>
	/// Object the tip was opened for. A ScheduleLine on it switches ShowTip into schedule mode. The
	/// same object is handed to ChoiseJobWindow, and its ScheduleLine becomes the AutoWorkWindow's
	/// parentLine, so it must be set before ShowTip.
	/// </summary>
	public GameObject parent;
	/// <summary>
	/// Employee stored by ShowTip. Every handler passes it on, and FourHoursFree and TwoHoursFree
	/// read its autoworks table.
	/// </summary>
	public Employee empl;

    // Start is called before the first frame update
    public void Start()
    {
        // Starting true keeps the first Update from destroying the panel before any pointer event
        // has arrived.
        _mouse = true;
    }

    // Update is called once per frame
    public void Update()
    {
        // Closes the tip when any of these holds: the pointer has left, the map canvas is inactive
        // in the hierarchy, one of the listed keys went down this frame, or a blocking canvas is
        // open and none of the blocking canvases holds a Schedule. Every handler below adds its
        // new canvas to block_canvas, so opening a selection window from this tip destroys the tip
        // on the next frame unless a Schedule canvas is among them.
        if (!_mouse || !Game.Instance.mapCanvas.gameObject.activeInHierarchy ||
            Input.GetKeyDown(KeyCode.Pause) || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Q) || Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.E) ||
            Input.GetKeyDown(KeyCode.R) || Input.GetKeyDown(KeyCode.U) || Input.GetKeyDown(KeyCode.I) || Input.GetKeyDown(KeyCode.O) || Input.GetKeyDown(KeyCode.P) || Input.GetKeyDown(KeyCode.Space) ||
            (Game.Instance.block_canvas.Count > 0 && !ScheduleActive()))
            CloseTip();
    }
	/// <summary>
	/// Sets _mouse back to true. After an exit, Update destroys the panel at its next run, so
	/// re-entering only helps if it is reported before that.
	/// </summary>
	public void OnPointerEnter(PointerEventData eventData)
    {
        _mouse = true;
	}

    public void OnPointerExit(PointerEventData eventData)
    {
        // Leaving the panel marks it for closing at the next Update.
        _mouse = false;
	}
	public void CloseTip()
    {
		// Destroys the whole panel object, not just its visibility, so this instance cannot be
		// shown again; Unity carries out Destroy after the current frame's update.
		Destroy(gameObject);
	}
	/// <summary>
	/// schedule_hour defaults to -1, which ShowTipCor treats as immediate mode. Callers booking a
	/// schedule slot pass the hour, and each Auto delegate captures it.
	/// </summary>
	public void ShowTip(Employee emp, int schedule_hour=-1)
	{
		// Pauses the game clock while the menu is open; the check leaves an already paused timer
		// untouched.
		if (!Game.Instance.timer._pause)
			Game.Instance.timer._pause = true;
		// Stored for the click handlers, which run later from button events and read empl rather
		// than the parameter.
		empl = emp;

		// RemoveAllListeners clears only listeners added from script. Calling ShowTip again on the
		// same panel therefore replaces the earlier bindings instead of firing each handler twice.
		brewButton.onClick.RemoveAllListeners();
		barButton.onClick.RemoveAllListeners();
		prButton.onClick.RemoveAllListeners();
		secureButton.onClick.RemoveAllListeners();
		cpubButton.onClick.RemoveAllListeners();
		cboilerButton.onClick.RemoveAllListeners();
		taxButton.onClick.RemoveAllListeners();
		bribeButton.onClick.RemoveAllListeners();
		transButton.onClick.RemoveAllListeners();
		agentButton.onClick.RemoveAllListeners();

		// Bound in both modes; visibility, not binding, keeps it out of schedule mode.
		agentButton.onClick.AddListener(delegate { AgentClick();});

		// The mode is chosen by the parent's component, not by schedule_hour. A parent with a
		// ScheduleLine gets the Auto handlers, and any other parent gets the immediate ones.
		if (parent.GetComponent<ScheduleLine>() == null)
        {
			brewButton.onClick.AddListener(delegate { BrewClick();});

			barButton.onClick.AddListener(delegate { BarClick();});

			prButton.onClick.AddListener(delegate { PRClick();});

			secureButton.onClick.AddListener(delegate { SecureClick();});

			cpubButton.onClick.AddListener(delegate { CPubClick();});

			cboilerButton.onClick.AddListener(delegate { CBoilerClick();});

			taxButton.onClick.AddListener(delegate { TaxClick();});

			bribeButton.onClick.AddListener(delegate { BribeClick();});

			transButton.onClick.AddListener(delegate { TransClick();});
		}
		else
        {
			// Each delegate captures schedule_hour, so a later click books exactly the hour the
			// tip was opened for.
			brewButton.onClick.AddListener(delegate { AutoBrewClick(schedule_hour);});

			barButton.onClick.AddListener(delegate { AutoBarClick(schedule_hour);});

			prButton.onClick.AddListener(delegate { AutoPRClick(schedule_hour);});

			secureButton.onClick.AddListener(delegate { AutoSecureClick(schedule_hour);});

			cpubButton.onClick.AddListener(delegate { AutoCPubClick(schedule_hour);});

			cboilerButton.onClick.AddListener(delegate { AutoCBoilerClick(schedule_hour);});

			taxButton.onClick.AddListener(delegate { AutoTaxClick(schedule_hour);});

			bribeButton.onClick.AddListener(delegate { AutoBribeClick(schedule_hour);});

			transButton.onClick.AddListener(delegate { AutoTransClick(schedule_hour);});
		}
        
		// Visibility is decided inside the coroutine after the grow animation, so while the panel
		// is still scaling the buttons keep whatever active state they already had.
		StartCoroutine(ShowTipCor(schedule_hour));
    }

	/// <summary>
	/// Grows the panel to full size, then sets visibility from tutorial flags and
	/// Game.Instance._endfest. When shour is not -1 it also uses the hour and the employee's free
	/// slots. The schedule-mode rules run last, so they override the earlier tutorial-based
	/// choices.
	/// </summary>
	public IEnumerator ShowTipCor(int shour)
	{
		// Only the x scale ends the loop; y moves at the same rate alongside it. A panel already
		// at scale 1 or more skips the animation.
		while (GetComponent<RectTransform>().localScale.x < 1)
        {
			// MoveTowards steps at most 8 units per second toward 1 without overshooting. From
			// scale 0 at 60 frames per second each step is about 0.133, so full size arrives after
			// 8 frames, roughly an eighth of a second.
			GetComponent<RectTransform>().localScale = new Vector2(Mathf.MoveTowards(GetComponent<RectTransform>().localScale.x, 1, 8 * Time.deltaTime),
			Mathf.MoveTowards(GetComponent<RectTransform>().localScale.y, 1, 8 * Time.deltaTime));
			// Waits for the end of each frame, so the loop advances once per rendered frame using
			// that frame's deltaTime.
			yield return new WaitForEndOfFrame();
        }

		// Brewing is the one job shown in immediate mode regardless of tutorial progress.
		brewButton.gameObject.SetActive(true);

		// Each of the following buttons appears only once its own entry in
		// Game.Instance.tutorialSystem._info is set, and is hidden otherwise.
		if (Game.Instance.tutorialSystem._info[59])
			barButton.gameObject.SetActive(true);
		else
			barButton.gameObject.SetActive(false);
		
		if (Game.Instance.tutorialSystem._info[55])
			prButton.gameObject.SetActive(true);
		else
			prButton.gameObject.SetActive(false);


		if (Game.Instance.tutorialSystem._info[68])
			secureButton.gameObject.SetActive(true);
		else
			secureButton.gameObject.SetActive(false);

		// These two buttons share one tutorial entry.
		if (Game.Instance.tutorialSystem._info[72])
        {
			cpubButton.gameObject.SetActive(true);
			cboilerButton.gameObject.SetActive(true);
		}
        else
        {
			cpubButton.gameObject.SetActive(false);
			cboilerButton.gameObject.SetActive(false);
		}

		if (Game.Instance.tutorialSystem._info[80])
			taxButton.gameObject.SetActive(true);
		else
			taxButton.gameObject.SetActive(false);

		if (Game.Instance.tutorialSystem._info[85])
			bribeButton.gameObject.SetActive(true);
		else
			bribeButton.gameObject.SetActive(false);

		// The agent button depends on Game.Instance._endfest rather than on a tutorial entry.
		if (Game.Instance._endfest)
		{
			agentButton.gameObject.SetActive(true);
		}
		else
			agentButton.gameObject.SetActive(false);
		


		
			if (Game.Instance.tutorialSystem._info[51])
				transButton.gameObject.SetActive(true);
			else
				transButton.gameObject.SetActive(false);
		

		// Schedule mode only. These checks run after the tutorial checks, so they can hide buttons
		// those checks showed, and in one case show a hidden one.
		if (shour != -1)
        {
			// Agent work cannot be scheduled; there is no Auto handler for it.
			agentButton.gameObject.SetActive(false);

			// Any hour below 16 hides security and bar, the same threshold BarClick uses for
			// opening pubs.
			if (shour < 16)
            {
				secureButton.gameObject.SetActive(false);
				barButton.gameObject.SetActive(false);
			}
			

			// The else branch shows PR for any hour below 16, even when the tutorial check above
			// hid it.
			if (shour > 15)
				prButton.gameObject.SetActive(false);
			else
				prButton.gameObject.SetActive(true);

			// Tax needs its tutorial entry and the following hours free per FourHoursFree. For
			// example, shour 15 checks autoworks rows 8, 9 and 10, and any hour after 20 is
			// refused.
			if (Game.Instance.tutorialSystem._info[80] && FourHoursFree(shour))
				taxButton.gameObject.SetActive(true);
			else
				taxButton.gameObject.SetActive(false);

			// Bribing needs only the following hour free; shour 22 always passes TwoHoursFree.
			if (Game.Instance.tutorialSystem._info[85] && TwoHoursFree(shour))
				bribeButton.gameObject.SetActive(true);
			else
				bribeButton.gameObject.SetActive(false);

			// When the following hour is already booked these jobs are hidden as well, while PR
			// keeps the state set above. At hour 14 with hour 15 taken, tax and bribe fail too, so
			// only PR can remain visible.
			if (!TwoHoursFree(shour))
			{
				cpubButton.gameObject.SetActive(false);
				cboilerButton.gameObject.SetActive(false);
				secureButton.gameObject.SetActive(false);
				barButton.gameObject.SetActive(false);
				transButton.gameObject.SetActive(false);
				brewButton.gameObject.SetActive(false);
			}
        }
	}
	/// <summary>
	/// Starts brewing now. It refuses at hours 23 and 0, when brewery storage has fewer than 40
	/// free units, or when SetFreeBoilers returns 0. Otherwise it opens ChoiseRecipeWindow on a new
	/// blocking canvas. The checks form an else-if chain, so only the first failing one is
	/// reported.
	/// </summary>
	public void BrewClick()
    {
		// The click sound plays before any check, so refused clicks sound the same as accepted
		// ones.
		Game.Instance.NormalClickAudio();
		// cur_time 0 counts as too late, so the refused hours are 23 and 0; hour 22 still passes.
		if (Game.Instance.cur_time >= 23 || Game.Instance.cur_time == 0)
        {
            // The message comes from the first language flag that is set, checked in the order
            // Russian, English, German, French, Spanish; every handler below picks its text the
            // same way.
            if (Game.Instance._russian)

				Game.Instance.ShowOneButtonWindow("Слишком поздно для начала новой работы\r\nПодождите до завтра");
			else if (Game.Instance._english)
				Game.Instance.ShowOneButtonWindow("Too late to start a new work\r\nWait until tomorrow");
			else if (Game.Instance._german)
				Game.Instance.ShowOneButtonWindow("Zu spät, um eine neue Aufgabe zu starten\r\nWarten Sie, bis morgen");
            else if (Game.Instance._french)
                Game.Instance.ShowOneButtonWindow("Trop tard pour commencer un nouvel travail\r\nAttendre jusqu'à demain");
            else if (Game.Instance._spanish)
                Game.Instance.ShowOneButtonWindow("Demasiado tarde para empezar un nuevo trabajo\r\nEsperar hasta mañana");
        }
        else if (Game.Instance.player.brewery_size - Game.Instance.player.OccupiedStock() < 40)
		{
            // Reached when brewery_size minus OccupiedStock() is below 40. For example, size 200
            // with 170 occupied leaves 30 and is refused, while exactly 40 free passes.
            if (Game.Instance._russian)
				Game.Instance.ShowOneButtonWindow("Недостаточно свободного места на складе пивоварни для новой партии пива");
			else if (Game.Instance._english)
				Game.Instance.ShowOneButtonWindow("Not enough space in the brewery storage for a new batch of beer");
			else if (Game.Instance._german)
				Game.Instance.ShowOneButtonWindow("Nicht genügend freier Platz im Lager der Brauerei");
            else if (Game.Instance._french)
                Game.Instance.ShowOneButtonWindow("Pas assez d'espace libre dans l'entrepôt de la brasserie");
            else if (Game.Instance._spanish)
                Game.Instance.ShowOneButtonWindow("No hay suficiente espacio libre en el almacén de la cervecería");
        }
        else if (Game.Instance.player.SetFreeBoilers() == 0)
        {
			// Reached when SetFreeBoilers() returns 0. The storage check runs first, so a full
			// store is reported even when no boiler is free either.
			if (Game.Instance._russian)

				Game.Instance.ShowOneButtonWindow("Все пивоваренные котлы заняты");
			else if (Game.Instance._english)
				Game.Instance.ShowOneButtonWindow("There are no available brewery tanks");
			else if (Game.Instance._german)
				Game.Instance.ShowOneButtonWindow("Alle Braukessel sind belegt");
            else if (Game.Instance._french)
                Game.Instance.ShowOneButtonWindow("Tous les cuves de brassage sont occupés");
            else if (Game.Instance._spanish)
                Game.Instance.ShowOneButtonWindow("Todas las calderas de cerveza están ocupadas");
        }
        else
        {
			// The canvas setup from here to the window call recurs in each handler below that
			// opens a window; ShowAutoWorkWindow has its own variant with a fixed camera.
			Canvas wc = Instantiate(Game.Instance.wCanvas);
			// Screen Space Camera renders the canvas through the camera chosen below, at
			// planeDistance in front of it.
			wc.renderMode = RenderMode.ScreenSpaceCamera;
			// The first active camera among the map, main menu and brewing views is used; if none
			// is active, worldCamera keeps the value it was instantiated with.
			if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
				wc.worldCamera = Game.Instance.mapCamera;
			else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
				wc.worldCamera = Game.Instance.mainmenuCamera;
			else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
				wc.worldCamera = Game.Instance.brewingCamera;
			wc.planeDistance = 1;
			// Registering in active_canvas stacks the window. Adding it to block_canvas also makes
			// this tip's Update close the tip on the next frame.
			Game.Instance.active_canvas.Add(wc);
			Game.Instance.block_canvas.Add(wc);
			// The new canvas is already last in active_canvas, so Count - 2 is the window beneath
			// it. A window under it at order 230 puts this one at 240, and a lone canvas starts at
			// 210.
			if (Game.Instance.active_canvas.Count > 1)
				wc.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
			else
				wc.sortingOrder = 210;
			// The scaler copies the map canvas's reference resolution and matches height fully
			// (matchWidthOrHeight 1), so the window scales with screen height like the map UI.
			wc.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
			wc.GetComponent<CanvasScaler>().referenceResolution = new
				Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,
				Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
			wc.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
			// The recipe window is created as a child of the new canvas, so it renders on that
			// canvas.
			GameObject choiseRecipeWindow = Instantiate(Game.Instance.choiserecipeWindowPrefab, wc.transform);
			ChoiseRecipeWindow choiserecipewin = choiseRecipeWindow.GetComponent<ChoiseRecipeWindow>();
			wc.gameObject.SetActive(true);
			// Receives the canvas it lives on, null for the second argument and the employee; the
			// window carries on from here.
			choiserecipewin.ShowChoiseRecipeWindow(wc, null, empl);
		}
	}
	/// <summary>
	/// Assigns bar work now, allowed from 16 through 23. It picks the first pub with new_counter 0
	/// that is not open, not _justclose and not _penalty_close, and opens ChoiseJobWindow with
	/// Game.Instance.jobs[2].
	/// </summary>
	public void BarClick()
    {
		Game.Instance.NormalClickAudio();

		// Hour 0 is tested first, so midnight gets its own message instead of the before-16 one.
		if (Game.Instance.cur_time == 0)
        {
            if (Game.Instance._russian)

				Game.Instance.ShowOneButtonWindow("Нельзя открывать паб позже полуночи");
			else if (Game.Instance._english)
				Game.Instance.ShowOneButtonWindow("You can't open your pubs after midnight");
			else if (Game.Instance._german)
				Game.Instance.ShowOneButtonWindow("Sie können Kneipen nach Mitternacht nicht öffnen");
			else if (Game.Instance._french)
				Game.Instance.ShowOneButtonWindow("Vous ne pouvez pas ouvrir le pub plus tard que minuit");
			else if (Game.Instance._spanish)
				Game.Instance.ShowOneButtonWindow("No puedes abrir un pub después de la medianoche");
        }
		else if (Game.Instance.cur_time < 16)
        {
            if (Game.Instance._russian)

				Game.Instance.ShowOneButtonWindow("Нельзя открывать пабы раньше 16 часов");
			else if (Game.Instance._english)
				Game.Instance.ShowOneButtonWindow("You can't open your pubs before 4:00 pm");
			else if (Game.Instance._german)
				Game.Instance.ShowOneButtonWindow("Kneipen nicht vor 16:00 öffnen");
            else if (Game.Instance._french)
                Game.Instance.ShowOneButtonWindow("Vous ne pouvez pas ouvrir les pubs avant 16:00");
            else if (Game.Instance._spanish)
                Game.Instance.ShowOneButtonWindow("No puedes abrir los pubs hasta las 16:00");
        }
		else
		{
			// Only the first matching pub leads to a window, because the return inside ends the
			// method. The pub itself is not passed on, only parent, empl and the job prefab.
			foreach (var pub in Game.Instance.player.pubs)
			{
				if (pub.new_counter == 0 && !pub._open && !pub._justclose && !pub._penalty_close)
				{
					Canvas wc = Instantiate(Game.Instance.wCanvas);
					wc.renderMode = RenderMode.ScreenSpaceCamera;
					if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
						wc.worldCamera = Game.Instance.mapCamera;
					else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
						wc.worldCamera = Game.Instance.mainmenuCamera;
					else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
						wc.worldCamera = Game.Instance.brewingCamera;
					wc.planeDistance = 1;
					Game.Instance.active_canvas.Add(wc);
					Game.Instance.block_canvas.Add(wc);
					if (Game.Instance.active_canvas.Count > 1)
						wc.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
					else
						wc.sortingOrder = 210;
					wc.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
					wc.GetComponent<CanvasScaler>().referenceResolution = new
						Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,
						Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
					wc.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
					wc.gameObject.SetActive(true);
					GameObject choiseJobWindow = Instantiate(Game.Instance.choisejobWindowPrefab, wc.transform);
					ChoiseJobWindow choisejobwin = choiseJobWindow.GetComponent<ChoiseJobWindow>();
					wc.gameObject.SetActive(true);
					// jobPrefab selects the kind of work; the handlers below reuse this window
					// with other entries of Game.Instance.jobs.
					choisejobwin.ShowChoiseJobWindow(parent.gameObject, empl, jobPrefab: Game.Instance.jobs[2]);
					return;
				}
			}
            // Reached when no pub qualifies, including when the player has no pubs at all.
            if (Game.Instance._russian)
				Game.Instance.ShowOneButtonWindow("Все пабы уже открыты");
			else if (Game.Instance._english)
				Game.Instance.ShowOneButtonWindow("All your pubs are already open");
			else if (Game.Instance._german)
				Game.Instance.ShowOneButtonWindow("Alle Kneipen sind schon geöffnet");
            else if (Game.Instance._french)
                Game.Instance.ShowOneButtonWindow("Tous vos pubs sont déjà ouverts");
            else if (Game.Instance._spanish)
                Game.Instance.ShowOneButtonWindow("Todos tus pubs ya están abiertos");
        }
		
	}
	/// <summary>
	/// Unlike most immediate jobs, this one has no clock check. It looks for a pub with new_counter
	/// 0, no pr and not open, and opens jobs[5].
	/// </summary>
	public void PRClick()
    {
		Game.Instance.NormalClickAudio();
		foreach (var pub in Game.Instance.player.pubs)
		{
			// An open pub is skipped even if it has no pr, so open pubs never receive this job.
			if (pub.new_counter == 0 && pub.pr == null && !pub._open)
			{
				Canvas wc = Instantiate(Game.Instance.wCanvas);
				wc.renderMode = RenderMode.ScreenSpaceCamera;
				if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mapCamera;
				else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mainmenuCamera;
				else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.brewingCamera;
				wc.planeDistance = 1;
				Game.Instance.active_canvas.Add(wc);
				Game.Instance.block_canvas.Add(wc);
				if (Game.Instance.active_canvas.Count > 1)
					wc.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
				else
					wc.sortingOrder = 210;
				wc.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
				wc.GetComponent<CanvasScaler>().referenceResolution = new
					Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,
					Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
				wc.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
				wc.gameObject.SetActive(true);
				GameObject choiseJobWindow = Instantiate(Game.Instance.choisejobWindowPrefab, wc.transform);
				ChoiseJobWindow choisejobwin = choiseJobWindow.GetComponent<ChoiseJobWindow>();
				wc.gameObject.SetActive(true);
				choisejobwin.ShowChoiseJobWindow(parent.gameObject, empl, jobPrefab: Game.Instance.jobs[5]);
				return;
			}
        }
        if (Game.Instance._russian)
			Game.Instance.ShowOneButtonWindow("Все пабы либо открыты, либо уже рекламируются");
		else if (Game.Instance._english)
			Game.Instance.ShowOneButtonWindow("There are no pubs available for advertising");
		else if (Game.Instance._german)
			Game.Instance.ShowOneButtonWindow("Es gibt keine Kneipen für Werbung");
		else if (Game.Instance._french)
			Game.Instance.ShowOneButtonWindow("Il n'y a pas de pub disponible pour la publicité");
        else if (Game.Instance._spanish)
            Game.Instance.ShowOneButtonWindow("No hay pubs disponibles para la publicidad");
    }
	/// <summary>
	/// Needs a pub with new_counter 0 that is open and has no security, with no clock check, and
	/// opens jobs[6].
	/// </summary>
	public void SecureClick()
    {
		Game.Instance.NormalClickAudio();
		foreach (var pub in Game.Instance.player.pubs)
		{
			// Only open pubs qualify, the reverse of PRClick and BarClick.
			if (pub.new_counter == 0 && pub._open && pub.security == null)
			{
				Canvas wc = Instantiate(Game.Instance.wCanvas);
				wc.renderMode = RenderMode.ScreenSpaceCamera;
				if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mapCamera;
				else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mainmenuCamera;
				else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.brewingCamera;
				wc.planeDistance = 1;
				Game.Instance.active_canvas.Add(wc);
				Game.Instance.block_canvas.Add(wc);
				if (Game.Instance.active_canvas.Count > 1)
					wc.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
				else
					wc.sortingOrder = 210;
				wc.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
				wc.GetComponent<CanvasScaler>().referenceResolution = new
					Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,
					Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
				wc.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
				wc.gameObject.SetActive(true);
				GameObject choiseJobWindow = Instantiate(Game.Instance.choisejobWindowPrefab, wc.transform);
				ChoiseJobWindow choisejobwin = choiseJobWindow.GetComponent<ChoiseJobWindow>();
				wc.gameObject.SetActive(true);
				choisejobwin.ShowChoiseJobWindow(parent.gameObject, empl, jobPrefab: Game.Instance.jobs[6]);
				return;
			}
		}
        if (Game.Instance._russian)
			Game.Instance.ShowOneButtonWindow("Во всех открытых пабах уже работают охранники");
		else if (Game.Instance._english)
			Game.Instance.ShowOneButtonWindow("All of your opened pubs already have security guards");
		else if (Game.Instance._german)
			Game.Instance.ShowOneButtonWindow("In allen offenen Kneipen arbeiten bereits Wachleute");
        else if (Game.Instance._french)
            Game.Instance.ShowOneButtonWindow("Tous les pubs ouverts ont déjà des gardes de sécurité");
        else if (Game.Instance._spanish)
            Game.Instance.ShowOneButtonWindow("Todos los pubs abiertos ya tienen guardias de seguridad");
    }
	/// <summary>
	/// Refuses at hours 23 and 0 and returns early. Otherwise it needs a pub with new_counter 0
	/// that is not open, has mess above 0 and has no cleaner, and opens jobs[4].
	/// </summary>
	public void CPubClick()
    {
		Game.Instance.NormalClickAudio();

		if (Game.Instance.cur_time >= 23 || Game.Instance.cur_time == 0)
		{
            if (Game.Instance._russian)

				Game.Instance.ShowOneButtonWindow("Слишком поздно для начала новой работы\r\nПодождите до завтра");
			else if (Game.Instance._english)
				Game.Instance.ShowOneButtonWindow("Too late to start a new work\r\nWait until tomorrow");
			else if (Game.Instance._german)
				Game.Instance.ShowOneButtonWindow("Zu spät, um eine neue Aufgabe zu starten\r\nWarten Sie, bis morgen");
            else if (Game.Instance._french)
                Game.Instance.ShowOneButtonWindow("Trop tard pour commencer un nouvel travail\r\nAttendre jusqu'à demain");
            else if (Game.Instance._spanish)
                Game.Instance.ShowOneButtonWindow("Demasiado tarde para empezar un nuevo trabajo\r\nEsperar hasta mañana");
            // Unlike BrewClick's else-if chain, this early return is what keeps the pub search
            // from running after the message.
            return;
		}
		foreach (var pub in Game.Instance.player.pubs)
		{
			// mess must be strictly positive; a closed pub at mess 0 is skipped.
			if (pub.new_counter == 0 && !pub._open && pub.mess > 0 && pub.cleaner == null)
			{
				Canvas wc = Instantiate(Game.Instance.wCanvas);
				wc.renderMode = RenderMode.ScreenSpaceCamera;
				if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mapCamera;
				else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mainmenuCamera;
				else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.brewingCamera;

				wc.planeDistance = 1;
				Game.Instance.active_canvas.Add(wc);
				Game.Instance.block_canvas.Add(wc);
				if (Game.Instance.active_canvas.Count > 1)
					wc.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
				else
					wc.sortingOrder = 210;
				wc.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
				wc.GetComponent<CanvasScaler>().referenceResolution = new
					Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,
					Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
				wc.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
				wc.gameObject.SetActive(true);
				GameObject choiseJobWindow = Instantiate(Game.Instance.choisejobWindowPrefab, wc.transform);
				ChoiseJobWindow choisejobwin = choiseJobWindow.GetComponent<ChoiseJobWindow>();
				wc.gameObject.SetActive(true);
				choisejobwin.ShowChoiseJobWindow(parent.gameObject, empl, jobPrefab: Game.Instance.jobs[4]);
				return;
			}
		}
        if (Game.Instance._russian)
			Game.Instance.ShowOneButtonWindow("Все пабы либо открыты, либо не требуют уборки");
		else if (Game.Instance._english)
			Game.Instance.ShowOneButtonWindow("There are no pubs available for cleaning");
		else if (Game.Instance._german)
			Game.Instance.ShowOneButtonWindow("Es gibt keine Kneipen zur Reinigung");
		else if (Game.Instance._french)
			Game.Instance.ShowOneButtonWindow("Il n'y a pas de pubs disponibles pour le nettoyage");
        else if (Game.Instance._spanish)
            Game.Instance.ShowOneButtonWindow("No hay pubs disponibles para la limpieza");
    }
	/// <summary>
	/// Uses the same hour rule as CPubClick. It looks through player.boilers for one that is
	/// neither cleaning nor brewing and has impurity above 0, then opens jobs[3].
	/// </summary>
	public void CBoilerClick()
    {
		Game.Instance.NormalClickAudio();

		if (Game.Instance.cur_time >= 23 || Game.Instance.cur_time == 0)
		{
            if (Game.Instance._russian)

				Game.Instance.ShowOneButtonWindow("Слишком поздно для начала новой работы\r\nПодождите до завтра");
			else if (Game.Instance._english)
				Game.Instance.ShowOneButtonWindow("Too late to start a new work\r\nWait until tomorrow");
			else if (Game.Instance._german)
				Game.Instance.ShowOneButtonWindow("Zu spät, um eine neue Aufgabe zu starten\r\nWarten Sie, bis morgen");
            else if (Game.Instance._french)
                Game.Instance.ShowOneButtonWindow("Trop tard pour commencer un nouvel travail\r\nAttendre jusqu'à demain");
            else if (Game.Instance._spanish)
                Game.Instance.ShowOneButtonWindow("Demasiado tarde para empezar un nuevo trabajo\r\nEsperar hasta mañana");
            return;
		}

		// The foreach has no braces, so the if and its block form the loop body. The message after
		// it runs only when no boiler qualified, including when there are no boilers.
		foreach (BrewingKettle boiler in Game.Instance.player.boilers)
			if (!boiler._cleaning && !boiler._brewing && boiler.impurity > 0)
			{
				Canvas wc = Instantiate(Game.Instance.wCanvas);
				wc.renderMode = RenderMode.ScreenSpaceCamera;
				if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mapCamera;
				else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mainmenuCamera;
				else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.brewingCamera;
				wc.planeDistance = 1;
				Game.Instance.active_canvas.Add(wc);
				Game.Instance.block_canvas.Add(wc);
				if (Game.Instance.active_canvas.Count > 1)
					wc.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
				else
					wc.sortingOrder = 210;
				wc.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
				wc.GetComponent<CanvasScaler>().referenceResolution = new
					Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,
					Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
				wc.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
				wc.gameObject.SetActive(true);
				GameObject choiseJobWindow = Instantiate(Game.Instance.choisejobWindowPrefab, wc.transform);
				ChoiseJobWindow choisejobwin = choiseJobWindow.GetComponent<ChoiseJobWindow>();
				wc.gameObject.SetActive(true);
				choisejobwin.ShowChoiseJobWindow(parent.gameObject, empl, jobPrefab: Game.Instance.jobs[3]);
				return;
			}
        if (Game.Instance._russian)
			Game.Instance.ShowOneButtonWindow("Нет свободных грязных котлов");
		else if (Game.Instance._english)
			Game.Instance.ShowOneButtonWindow("There are no brewery tanks available for cleaning");
		else if (Game.Instance._german)
			Game.Instance.ShowOneButtonWindow("Keine freien schmutzigen Kessel");
		else if (Game.Instance._french)
			Game.Instance.ShowOneButtonWindow("Pas de chaudières sales inoccupées");
        else if (Game.Instance._spanish)
            Game.Instance.ShowOneButtonWindow("No hay calderas desordenadas desocupadas");
    }
	/// <summary>
	/// Has the earliest cutoff: cur_time above 20, or 0, is too late, so hours 21, 22, 23 and 0 are
	/// refused. This matches FourHoursFree refusing any schedule hour after 20.
	/// </summary>
	public void TaxClick()
    {
		Game.Instance.NormalClickAudio();
		if (Game.Instance.cur_time > 20 || Game.Instance.cur_time == 0)
        {
            if (Game.Instance._russian)

				Game.Instance.ShowOneButtonWindow("Слишком поздно для начала новой работы\r\nПодождите до завтра");
			else if (Game.Instance._english)
				Game.Instance.ShowOneButtonWindow("Too late to start a new work\r\nWait until tomorrow");
			else if (Game.Instance._german)
				Game.Instance.ShowOneButtonWindow("Zu spät, um eine neue Aufgabe zu starten\r\nWarten Sie, bis morgen");
            else if (Game.Instance._french)
                Game.Instance.ShowOneButtonWindow("Trop tard pour commencer un nouvel travail\r\nAttendre jusqu'à demain");
            else if (Game.Instance._spanish)
                Game.Instance.ShowOneButtonWindow("Demasiado tarde para empezar un nuevo trabajo\r\nEsperar hasta mañana");
            return;
		}
		foreach (var pub in Game.Instance.player.pubs)
		{
			// Open state does not matter here; any pub with new_counter 0 and no antitax
			// qualifies.
			if (pub.new_counter == 0 && pub.antitax == null)
			{
				Canvas wc = Instantiate(Game.Instance.wCanvas);
				wc.renderMode = RenderMode.ScreenSpaceCamera;
				if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mapCamera;
				else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mainmenuCamera;
				else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.brewingCamera;

				wc.planeDistance = 1;
				Game.Instance.active_canvas.Add(wc);
				Game.Instance.block_canvas.Add(wc);
				if (Game.Instance.active_canvas.Count > 1)
					wc.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
				else
					wc.sortingOrder = 210;
				wc.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
				wc.GetComponent<CanvasScaler>().referenceResolution = new
					Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,
					Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
				wc.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
				wc.gameObject.SetActive(true);
				GameObject choiseJobWindow = Instantiate(Game.Instance.choisejobWindowPrefab, wc.transform);
				ChoiseJobWindow choisejobwin = choiseJobWindow.GetComponent<ChoiseJobWindow>();
				wc.gameObject.SetActive(true);
				choisejobwin.ShowChoiseJobWindow(parent.gameObject, empl, jobPrefab: Game.Instance.jobs[10]);
				return;
			}
		}
        if (Game.Instance._russian)
			Game.Instance.ShowOneButtonWindow("Во всех пабах уже работают бухгалтеры");
		else if (Game.Instance._english)
			Game.Instance.ShowOneButtonWindow("All your pubs already have accountants");
		else if (Game.Instance._german)
			Game.Instance.ShowOneButtonWindow("In allen Kneipen arbeiten bereits Buchhalter");
		else if (Game.Instance._french)
			Game.Instance.ShowOneButtonWindow("Toutes vos pubs ont déjà comptables");
        else if (Game.Instance._spanish)
            Game.Instance.ShowOneButtonWindow("Todos tus pubs ya tienen contables");
    }

	/// <summary>
	/// Refuses at 23 and 0. It needs a pub with new_counter 0, no briber and free_time below 3, and
	/// opens jobs[7].
	/// </summary>
	public void BribeClick()
    {
		Game.Instance.NormalClickAudio();
		if (Game.Instance.cur_time >= 23 || Game.Instance.cur_time == 0)
        {
            if (Game.Instance._russian)

				Game.Instance.ShowOneButtonWindow("Слишком поздно для начала новой работы\r\nПодождите до завтра");
			else if (Game.Instance._english)
				Game.Instance.ShowOneButtonWindow("Too late to start a new work\r\nWait until tomorrow");
			else if (Game.Instance._german)
				Game.Instance.ShowOneButtonWindow("Zu spät, um eine neue Aufgabe zu starten\r\nWarten Sie, bis morgen");
            else if (Game.Instance._french)
                Game.Instance.ShowOneButtonWindow("Trop tard pour commencer un nouvel travail\r\nAttendre jusqu'à demain");
            else if (Game.Instance._spanish)
                Game.Instance.ShowOneButtonWindow("Demasiado tarde para empezar un nuevo trabajo\r\nEsperar hasta mañana");
            return;
		}
		foreach (var pub in Game.Instance.player.pubs)
		{
			// free_time of 3 or more excludes a pub: 2 passes and 3 does not.
			if (pub.new_counter == 0 && pub.briber == null && pub.free_time < 3)
			{
				Canvas wc = Instantiate(Game.Instance.wCanvas);
				wc.renderMode = RenderMode.ScreenSpaceCamera;
				if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mapCamera;
				else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mainmenuCamera;
				else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.brewingCamera;

				wc.planeDistance = 1;
				Game.Instance.active_canvas.Add(wc);
				Game.Instance.block_canvas.Add(wc);
				if (Game.Instance.active_canvas.Count > 1)
					wc.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
				else
					wc.sortingOrder = 210;
				wc.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
				wc.GetComponent<CanvasScaler>().referenceResolution = new
					Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,
					Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
				wc.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
				wc.gameObject.SetActive(true);
				GameObject choiseJobWindow = Instantiate(Game.Instance.choisejobWindowPrefab, wc.transform);
				ChoiseJobWindow choisejobwin = choiseJobWindow.GetComponent<ChoiseJobWindow>();
				wc.gameObject.SetActive(true);
				choisejobwin.ShowChoiseJobWindow(parent.gameObject, empl, jobPrefab: Game.Instance.jobs[7]);
				return;
			}
		}
        if (Game.Instance._russian)
			Game.Instance.ShowOneButtonWindow("Чиновники во всех районах, в которых есть пабы, уже подкуплены");
		else if (Game.Instance._english)
			Game.Instance.ShowOneButtonWindow("There are no district administrations available for bribing");
		else if (Game.Instance._german)
			Game.Instance.ShowOneButtonWindow("Es gibt keine Bezirksverwaltungen für Bestechung");
		else if (Game.Instance._french)
			Game.Instance.ShowOneButtonWindow("Il n'y a pas d'administrations de district disponibles pour la corruption");
        else if (Game.Instance._spanish)
            Game.Instance.ShowOneButtonWindow("No hay administraciones distritales disponibles para el soborno");
    }

	/// <summary>
	/// Three gates run in order: the hour (23 and 0 refused), the cars, then pub storage. Only when
	/// all pass does it open ChoisePubWindow rather than a job window.
	/// </summary>
	public void TransClick()
    {
		Game.Instance.NormalClickAudio();
		if (Game.Instance.cur_time >= 23 || Game.Instance.cur_time == 0)
        {
            if (Game.Instance._russian)

				Game.Instance.ShowOneButtonWindow("Слишком поздно для начала новой работы\r\nПодождите до завтра");
			else if (Game.Instance._english)
				Game.Instance.ShowOneButtonWindow("Too late to start a new work\r\nWait until tomorrow");
			else if (Game.Instance._german)
				Game.Instance.ShowOneButtonWindow("Zu spät, um eine neue Aufgabe zu starten\r\nWarten Sie, bis morgen");
            else if (Game.Instance._french)
                Game.Instance.ShowOneButtonWindow("Trop tard pour commencer un nouvel travail\r\nAttendre jusqu'à demain");
            else if (Game.Instance._spanish)
                Game.Instance.ShowOneButtonWindow("Demasiado tarde para empezar un nuevo trabajo\r\nEsperar hasta mañana");
            return;
		}
		// Refused when EmptyCars() equals the number of cars or SetFreeCars() returns 0. With 3
		// cars all counted empty, the first test is true and the message shows.
		if (Game.Instance.player.EmptyCars() == Game.Instance.player.cars.Count || Game.Instance.player.SetFreeCars() == 0)
        {
            if (Game.Instance._russian)
				Game.Instance.ShowOneButtonWindow("Нет свободных машин с грузом");
			else if (Game.Instance._english)
				Game.Instance.ShowOneButtonWindow("There are no cars with cargo in the garage");
			else if (Game.Instance._german)
				Game.Instance.ShowOneButtonWindow("Es gibt keine Autos mit Ladung in der Garage");
            else if (Game.Instance._french)
                Game.Instance.ShowOneButtonWindow("Il n'y a pas de voitures chargées dans le garage");
            else if (Game.Instance._spanish)
                Game.Instance.ShowOneButtonWindow("No hay coches con carga en el garaje");
            return;
		}
		foreach (Pub pub in Game.Instance.player.pubs)
        {
			// Pub capacity is 1600 plus 400 per level of pubups[1]. At level 2 that is 2400, so a
			// pub holding 2300 still has room and one holding 2400 does not.
			if (pub.new_counter == 0 && pub.OccupiedPubStock() < (1600 + 400 * pub.pubups[1].current_level))
			{
				Canvas wc = Instantiate(Game.Instance.wCanvas);
				wc.renderMode = RenderMode.ScreenSpaceCamera;
				if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mapCamera;
				else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.mainmenuCamera;
				else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
					wc.worldCamera = Game.Instance.brewingCamera;
				wc.planeDistance = 1;
				Game.Instance.active_canvas.Add(wc);
				Game.Instance.block_canvas.Add(wc);
				if (Game.Instance.active_canvas.Count > 1)
					wc.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
				else
					wc.sortingOrder = 210;
				wc.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
				wc.GetComponent<CanvasScaler>().referenceResolution = new
					Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,
					Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
				wc.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
				wc.gameObject.SetActive(true);
				GameObject choisepubWindow = Instantiate(Game.Instance.choisepubWindowPrefab, wc.transform);
				ChoisePubWindow choisepubwin = choisepubWindow.GetComponent<ChoisePubWindow>();
				wc.gameObject.SetActive(true);
				// The pub window gets the canvas, null and the employee, the same shape of call as
				// the recipe window in BrewClick.
				choisepubwin.ShowChoisePubWindow(wc, null, empl);
				return;
			}
				
        }
        if (Game.Instance._russian)
			Game.Instance.ShowOneButtonWindow("Склады всех пабов заполнены");
		else if (Game.Instance._english)
			Game.Instance.ShowOneButtonWindow("The storages of all pubs are full");
		else if (Game.Instance._german)
			Game.Instance.ShowOneButtonWindow("Die Lager aller Kneipen sind voll");
		else if (Game.Instance._french)
			Game.Instance.ShowOneButtonWindow("Les entrepôts de tous les pubs sont remplis");
        else if (Game.Instance._spanish)
            Game.Instance.ShowOneButtonWindow("Los almacenes de todos los pubs están llenos");
    }

	/// <summary>
	/// Searches Game.Instance.enemies for one that is not _dead and has pubs. Only that enemy's
	/// first pub is checked, and it must be open with ActiveAgent() returning null. No clock check
	/// is made; on success it opens jobs[9].
	/// </summary>
	public void AgentClick()
    {
		Game.Instance.NormalClickAudio();
		// The conditions short-circuit: pubs.Count > 0 is tested before pubs[0] is read, so an
		// enemy without pubs never reaches the index.
		foreach (var enemy in Game.Instance.enemies)
			if (enemy.pubs.Count > 0 && !enemy._dead)
				if (enemy.pubs[0]._open && enemy.pubs[0].ActiveAgent() == null)
				{
					Canvas wc = Instantiate(Game.Instance.wCanvas);
					wc.renderMode = RenderMode.ScreenSpaceCamera;
					if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
						wc.worldCamera = Game.Instance.mapCamera;
					else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
						wc.worldCamera = Game.Instance.mainmenuCamera;
					else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
						wc.worldCamera = Game.Instance.brewingCamera;
					wc.planeDistance = 1;
					Game.Instance.active_canvas.Add(wc);
					Game.Instance.block_canvas.Add(wc);
					if (Game.Instance.active_canvas.Count > 1)
						wc.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
					else
						wc.sortingOrder = 210;
					wc.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
					wc.GetComponent<CanvasScaler>().referenceResolution = new
						Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,
						Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
					wc.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
					wc.gameObject.SetActive(true);
					GameObject choiseJobWindow = Instantiate(Game.Instance.choisejobWindowPrefab, wc.transform);
					ChoiseJobWindow choisejobwin = choiseJobWindow.GetComponent<ChoiseJobWindow>();
					wc.gameObject.SetActive(true);
					choisejobwin.ShowChoiseJobWindow(parent.gameObject, empl, jobPrefab: Game.Instance.jobs[9]);
					return;
				}

        if (Game.Instance._russian)
			Game.Instance.ShowOneButtonWindow("Все пабы конкурентов либо закрыты,\r\nлибо в них уже работают агенты");
		else if (Game.Instance._english)
			Game.Instance.ShowOneButtonWindow("There are no competing pubs available for espionage");
		else if (Game.Instance._german)
			Game.Instance.ShowOneButtonWindow("Es gibt keine konkurrierenden Kneipen für Spionage");
		else if (Game.Instance._french)
			Game.Instance.ShowOneButtonWindow("Il n'y a pas de pubs concurrents disponibles pour l'espionnage");
        else if (Game.Instance._spanish)
            Game.Instance.ShowOneButtonWindow("No hay pubs rivales disponibles para espiar");

    }

	/// <summary>
	/// Reads empl.autoworks, where the row index h - 8 + k addresses hour h + k and a first element
	/// of -1 marks that slot empty. For hours below 20 it requires the three following hours to be
	/// empty; h 17 checks rows 10, 11 and 12, for hours 18 to 20. Hour 20 checks only rows 13 and
	/// 14, and any later hour fails.
	/// </summary>
	public bool FourHoursFree(int h)
    {
		// Anything after 20 is refused outright, so a schedule slot at 21 or later never offers
		// tax work.
		if (h > 20) return false;
		if (h == 20)
        {
			if (empl.autoworks[13][0] != -1 || empl.autoworks[14][0] != -1)
				return false;
			return true;
		}
        else
        {
			if (empl.autoworks[h - 8 + 1][0] != -1 || empl.autoworks[h - 8 + 2][0] != -1 ||
				empl.autoworks[h - 8 + 3][0] != -1)
				return false;
			return true;
        }
    }

	/// <summary>
	/// Checks only the hour after h, at row h - 7; for example, h 18 reads row 11. Hour 22 passes
	/// without a lookup, and hours above 22 fail.
	/// </summary>
	public bool TwoHoursFree(int h)
    {
		if (h == 22) return true;
		if (h > 22) return false;

		// -1 in the first element means that hour has nothing booked; any other value counts as
		// taken.
		if (empl.autoworks[h - 8 + 1][0] != -1)
			return false;
		return true;
	}

	/// <summary>
	/// Schedule-mode brewing. It needs at least one boiler and then opens the schedule window with
	/// code 1; with no boilers it shows a message instead.
	/// </summary>
	public void AutoBrewClick(int hour)
    {
		if (Game.Instance.player.boilers.Count > 0)
			ShowAutoWorkWindow(hour, 1);
		else if (Game.Instance._russian)
			Game.Instance.ShowOneButtonWindow("У вас нет пивоваренных котлов");
		else if (Game.Instance._english)
			Game.Instance.ShowOneButtonWindow("You don't have any brewery tanks");
		else if (Game.Instance._german)
			Game.Instance.ShowOneButtonWindow("Du hast keine Braukessel");
		else if (Game.Instance._french)
			Game.Instance.ShowOneButtonWindow("Tu n'as pas de cuves");
        else if (Game.Instance._spanish)
            Game.Instance.ShowOneButtonWindow("No tienes calderas de cerveza");
    }
	/// <summary>
	/// Each Auto handler passes ShowAutoWorkWindow a job code: bar 2, AutoCBoilerClick 3,
	/// AutoCPubClick 4, PR 5, security 6, bribe 7, trans 8, tax 10. Where an immediate handler
	/// exists, the code equals the jobs index that handler uses. Apart from the boiler checks, no
	/// hour, pub or capacity checks run here; visibility in ShowTipCor is the only filter.
	/// </summary>
	public void AutoBarClick(int hour)
    {		ShowAutoWorkWindow(hour, 2);
    }
	public void AutoTransClick(int hour)
    {		ShowAutoWorkWindow(hour, 8);
    }
	public void AutoPRClick(int hour)
    {		ShowAutoWorkWindow(hour, 5);
    }
	public void AutoSecureClick(int hour)
    {	ShowAutoWorkWindow(hour, 6);
    }
	public void AutoBribeClick(int hour)
    {		ShowAutoWorkWindow(hour, 7);
    }
	public void AutoTaxClick(int hour)
    {
		// The free-hours rule for tax was already applied when ShowTipCor decided whether to show
		// the button.
		ShowAutoWorkWindow(hour, 10);
	}
	public void AutoCPubClick(int hour)
    {
		ShowAutoWorkWindow(hour, 4);
	}
	public void AutoCBoilerClick(int hour)
    {
		// Only this handler and AutoBrewClick check for boilers before opening the window.
		if (Game.Instance.player.boilers.Count > 0)
			ShowAutoWorkWindow(hour, 3);
		else if (Game.Instance._russian)
			Game.Instance.ShowOneButtonWindow("У вас нет пивоваренных котлов");
		else if (Game.Instance._english)
			Game.Instance.ShowOneButtonWindow("You don't have any brewery tanks");
		else if (Game.Instance._german)
			Game.Instance.ShowOneButtonWindow("Du hast keine Braukessel");
		else if (Game.Instance._french)
			Game.Instance.ShowOneButtonWindow("Tu n'as pas de cuves");
        else if (Game.Instance._spanish)
            Game.Instance.ShowOneButtonWindow("No tienes calderas de cerveza");
    }
	/// <summary>
	/// Builds a blocking canvas like the immediate handlers but always renders through
	/// Game.Instance.mapCamera, then shows AutoWorkWindow for empl, hour h and job code j.
	/// </summary>
	public void ShowAutoWorkWindow(int h, int j)
    {
		Canvas wc = Instantiate(Game.Instance.wCanvas);
		wc.renderMode = RenderMode.ScreenSpaceCamera;
		wc.worldCamera = Game.Instance.mapCamera;
		wc.planeDistance = 1;
		Game.Instance.active_canvas.Add(wc);
		// The tip survives this new blocking canvas only if some blocking canvas contains a
		// Schedule; see ScheduleActive.
		Game.Instance.block_canvas.Add(wc);
		if (Game.Instance.active_canvas.Count > 1)
			wc.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
		else
			wc.sortingOrder = 210;
		wc.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		wc.GetComponent<CanvasScaler>().referenceResolution = new
			Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,
			Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
		wc.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
		wc.gameObject.SetActive(true);
		GameObject autoworkWindow = Instantiate(Game.Instance.autoworkWindow, wc.transform);
		AutoWorkWindow aww = autoworkWindow.GetComponent<AutoWorkWindow>();
		// Returns the parent's ScheduleLine. The Auto handlers that call this method are bound
		// only when that component exists, so parentLine is set for every window opened from here.
		aww.parentLine = parent.GetComponent<ScheduleLine>();
		aww.ShowAutoWorkWindow(empl, h, j);
    }
	/// <summary>
	/// Returns true when any canvas in block_canvas has a Schedule on itself or on an active child.
	/// Update uses it to keep the tip open while a schedule is showing, and an empty list returns
	/// false.
	/// </summary>
	public bool ScheduleActive()
    {
		foreach (var win in Game.Instance.block_canvas)
			if (win.GetComponentInChildren<Schedule>() != null)
				return true;
		return false;
    }
}
