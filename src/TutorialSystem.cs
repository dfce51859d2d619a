/*
 * Runs the game's guided tutorial. The player's choice to take or skip it decides which interface
 * controls are available, and a numbered series of infotips walks through the game, each step
 * opening the screens it talks about. TutorialChoiseClick records the choice and seeds the _info
 * flags: 0 to 112 are set when skipping, and all 125 are cleared when taking the tutorial. It then
 * calls CheckTutorial, which shows or hides the main buttons from those flags. CheckInfotips is
 * driven by cur_infotip_number: it removes the tip on screen, then creates the tip for that number
 * and prepares the windows, panels, sounds or sample data the step needs. TutorialCLick opens a
 * separate tutorial panel on a new canvas stacked above the open ones, extending the active_canvas
 * and block_canvas lists held on Game.Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TutorialSystem : MonoBehaviour {

    /// <summary>
    /// True when the player chose the guided tutorial. CheckTutorial reads it to choose between
    /// showing every main control and gating each control on one _info flag.
    /// </summary>
    public bool _tutorial;

    /// <summary>
    /// Step number that CheckInfotips shows next. The same number picks the switch case and is
    /// passed to MakeInfotip. Every value from 0 to 124 has a case, matching the 125 slots of
    /// _info.
    /// </summary>
    public int cur_infotip_number;
    //info_conditions
    public bool[] _info = new bool[125];

    public string[] info_str = new string[125];
    
    public string[] tut_str = new string[13];

    /// <summary>
    /// Called with true to take the tutorial and with false to skip it. Skipping fills in the first
    /// task's text and award, makes task 0 current, plays a sound, marks flags 0 to 112 and sets
    /// the player's _swill. Taking it sets cur_task to -1, clears every flag and _swill, and starts
    /// infotip 0. Both paths call CheckTutorial afterwards, so the buttons match the new flags.
    /// </summary>
    public void TutorialChoiseClick(bool _tut){
        _tutorial = _tut;
        // The language flags are tested in a fixed order and the first true one wins. If none is
        // set, task_text[0] and award[0] keep whatever they held before.
        if(_tut == false){
            if(Game.Instance._russian){
                Game.Instance.tasksSystem.task_text[0] = "Открыть новый паб в Больших Бодунах";
                Game.Instance.tasksSystem.award[0] = "Партия пива в подарок от приятеля";
            }    
            else if(Game.Instance._english){
                Game.Instance.tasksSystem.task_text[0] = "Open a new pub in Big Mugs";
                Game.Instance.tasksSystem.award[0] = "Beer as a gift from your friend";
            }
            else if(Game.Instance._german){
                Game.Instance.tasksSystem.task_text[0] = "Öffnen Sie eine neue Kneipe in Großebecherburg";
                Game.Instance.tasksSystem.award[0] = "Bier als Geschenk von Ihrem Freund";
            }
            else if(Game.Instance._french){
                Game.Instance.tasksSystem.task_text[0] = "Ouvrir un nouveau pub à Hameau-Grandes-Chopes";
                Game.Instance.tasksSystem.award[0] = "Bière comme un cadeau d'un ami";
            }
            else if(Game.Instance._spanish){
                Game.Instance.tasksSystem.task_text[0] = "Abrir un nuevo pub en Tazas Grandes";
                Game.Instance.tasksSystem.award[0] = "Un amigo te dará una cerveza";
            }
        }
        if(_tut == false){
            Game.Instance.tasksSystem.cur_task = 0;
            Game.Instance.tasksSystem.ShowTaskWindow(false, 0, false);
            
            // PlayOneShot scales the clip by twice the sound_volume, so a sound_volume of 0.4
            // plays it at 0.8.
            Game.Instance.audioSource.PlayOneShot(Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);

            // Only indices 0 to 112 are set here; entries 113 to 124 keep their current values.
            // Because _tutorial is false on this path, CheckTutorial turns every control on
            // whatever these flags hold.
            for(int i = 0; i < 113; i++){
                _info[i] = true;
            }
            Game.Instance.player._swill = true;
            CheckTutorial();
        }
        else {
            // -1 is a value no task array index can take, and it is used while the tutorial runs.
            Game.Instance.tasksSystem.cur_task = -1;
            // All 125 flags are cleared, so CheckTutorial hides every gated control until its flag
            // is set again.
            for(int i = 0; i < 125; i++){
                _info[i] = false;
            }
            Game.Instance.player._swill = false;
            CheckTutorial();

            // Shows infotip 0 with the same arguments (0, 300) that CheckInfotips uses for step 0.
            // It runs after CheckTutorial, so the gated buttons are already hidden when the first
            // tip appears.
            Game.Instance.MakeInfotip(0, 0, 300);
        }
    }

    /// <summary>
    /// Opens the tutorial panel on a fresh copy of wCanvas rendered through mapCamera at plane
    /// distance 1. The canvas is added to both active_canvas and block_canvas before its sorting
    /// order is computed, so the previous top canvas sits at index Count - 2.
    /// </summary>
    public void TutorialCLick(){
        Canvas tutCanvas = Instantiate(Game.Instance.wCanvas);
		tutCanvas.renderMode = RenderMode.ScreenSpaceCamera;
		tutCanvas.worldCamera = Game.Instance.mapCamera;
		tutCanvas.planeDistance = 1;
		Game.Instance.active_canvas.Add(tutCanvas);
        Game.Instance.block_canvas.Add(tutCanvas);
		// Stacks the new canvas 10 above the previous top one: a canvas at 210 below gives 220.
		// With no other canvas open it starts at 210.
		if(Game.Instance.active_canvas.Count > 1){
			tutCanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
		}
		else tutCanvas.sortingOrder = 210;
		// Copies the map canvas's reference resolution so both canvases scale from the same base
		// size. A matchWidthOrHeight of 1 makes the scale depend on screen height alone.
		tutCanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		tutCanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
		tutCanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;

        // The panel prefab is parented under the new canvas. The canvas is activated before
        // ShowTutorial runs, so the panel is already active when that call is made.
        GameObject panel_go = Instantiate(Game.Instance.tutorialPanelPrefab, tutCanvas.transform);
        TutorialPanel panel = panel_go.GetComponent<TutorialPanel>();

		tutCanvas.gameObject.SetActive(true);
        panel.ShowTutorial();
    }

    /// <summary>
    /// Without the tutorial, every main control is turned on. With it, each control follows one
    /// _info flag, and some controls share a flag: 7 drives both the recipes and tutorial buttons,
    /// and 13 drives both the equipment and finance buttons. The flags read are 2, 3, 7, 11, 13,
    /// 16, 17, 38, 42 and 74. A step must set its flag before this runs for the control to appear,
    /// and calling it again with a cleared flag hides the control.
    /// </summary>
    public void CheckTutorial(){
        if(_tutorial == false){
            Game.Instance.stockButton.gameObject.SetActive(true);
            Game.Instance.stockPanel.gameObject.SetActive(true);
            Game.Instance.recipesButton.gameObject.SetActive(true);
            Game.Instance.rawButton.gameObject.SetActive(true);
            Game.Instance.equipButton.gameObject.SetActive(true);
            Game.Instance.pubsButton.gameObject.SetActive(true);
            Game.Instance.employeesButton.gameObject.SetActive(true);
            Game.Instance.financeButton.gameObject.SetActive(true);
            Game.Instance.tutorialButton.gameObject.SetActive(true);
              
		    Game.Instance.freemenPanel.gameObject.SetActive(true);
            Game.Instance.postButton.gameObject.SetActive(true);
            Game.Instance.scheduleButton.gameObject.SetActive(true);
                        
        }
        else{
            //stock
            if(_info[2] == true){
                Game.Instance.stockButton.gameObject.SetActive(true);
            }
            else Game.Instance.stockButton.gameObject.SetActive(false);

            //stock_panel
            if(_info[3] == true){
                Game.Instance.stockPanel.gameObject.SetActive(true);
            }
            else Game.Instance.stockPanel.gameObject.SetActive(false);

            //recipes and tutorial
            if(_info[7] == true){
                Game.Instance.recipesButton.gameObject.SetActive(true);
                Game.Instance.tutorialButton.gameObject.SetActive(true);
            }
            else {
                Game.Instance.recipesButton.gameObject.SetActive(false);
                Game.Instance.tutorialButton.gameObject.SetActive(false);
            }

            //SYRYE
            if(_info[11] == true){
                Game.Instance.rawButton.gameObject.SetActive(true);
            }
            else Game.Instance.rawButton.gameObject.SetActive(false);

            //equip
            if(_info[13] == true){
                Game.Instance.equipButton.gameObject.SetActive(true);
                Game.Instance.financeButton.gameObject.SetActive(true);
            }
            else {
                Game.Instance.equipButton.gameObject.SetActive(false);
                Game.Instance.financeButton.gameObject.SetActive(false);
            }

            //workers
            if(_info[16] == true){
                Game.Instance.employeesButton.gameObject.SetActive(true);
            }
            else Game.Instance.employeesButton.gameObject.SetActive(false);
            
            //freemen
            if(_info[17] == true){
		        Game.Instance.freemenPanel.gameObject.SetActive(true);
            }
            else Game.Instance.freemenPanel.gameObject.SetActive(false);

            //pubs
            if(_info[38] == true){
                Game.Instance.pubsButton.gameObject.SetActive(true);
            }
            else Game.Instance.pubsButton.gameObject.SetActive(false);

            //post
            if(_info[42] == true){
                // postButton is itself a GameObject, so SetActive is called on it directly, unlike
                // the other controls in this method.
                Game.Instance.postButton.SetActive(true);
            }
            else Game.Instance.postButton.SetActive(false);

            //schedule
            if(_info[74] == true){
                Game.Instance.scheduleButton.gameObject.SetActive(true);
            }
            else Game.Instance.scheduleButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Moves the on-screen guidance to the step in cur_infotip_number. It first removes the tip now
    /// showing, then one switch case creates the new tip through MakeInfotip and prepares the
    /// screens around it. The two numbers after the step index differ by group, for example (0,
    /// 300), (-350, 300) or (350, -200), and are passed to MakeInfotip as given. A number outside 0
    /// to 124 matches no case, so the call only removes the current tip.
    /// </summary>
    public void CheckInfotips(){
        //---for clear current infotip----
        if(Game.Instance.infotip != null){
            // The tip's aim object is destroyed only when present. kursor._blocked is reset so the
            // cursor does not stay blocked once the old tip is gone.
            if(Game.Instance.infotip.aim != null)
                Destroy(Game.Instance.infotip.aim);
            
            Game.Instance.kursor._blocked = false;
            Destroy(Game.Instance.infotip.gameObject);
            
        }
        //--------------------------------
        switch(cur_infotip_number){
            // Steps that need no extra setup: the tip at (0, 300) followed by CheckWindows(true,
            // true, true). Other cases pass (false, false, false) or (false, false, true), and
            // those flag patterns are handed to CheckWindows unchanged.
            case 0: case 16: case 64: case 70: case 71: case 75: case 76: case 77: case 78: case 79: 
            case 105: case 106: case 107: case 108: case 109: case 111: case 112:{
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 300);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            // Same as the group above, but doptaskButton is hidden first.
            case 104: {
                Game.Instance.doptaskButton.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 300);
                Game.Instance.CheckWindows(true,true,true);
                break;
            } 
            case 1: case 2:{
                Game.Instance.MakeInfotip(cur_infotip_number, 200, 300);
                Game.Instance.CheckWindows(true,true,true);
                break;
            } 
            // Cases 3 to 15 each open one brewery info screen beside the tip: 3 to 7 open screen
            // 1, 8 to 11 screen 2, 12 and 13 screen 3, and 14 and 15 screen 4. These cases do not
            // call CheckWindows.
            case 3: case 4: case 5: case 6: case 7:{
                Game.Instance.MakeInfotip(cur_infotip_number, 300, 300);
                Game.Instance.breweryPanel.ShowInfoScreen(1);
                break;
            } 
            case 8: case 9: case 10: case 11:{
                Game.Instance.MakeInfotip(cur_infotip_number, 300, 300);
                Game.Instance.breweryPanel.ShowInfoScreen(2);
                break;
            }
            case 12: case 13:{
                Game.Instance.MakeInfotip(cur_infotip_number, 300, 300);
                Game.Instance.breweryPanel.ShowInfoScreen(3);
                break;
            }
            case 14: case 15:{
                Game.Instance.MakeInfotip(cur_infotip_number, 300, 300);
                Game.Instance.breweryPanel.ShowInfoScreen(4);
                break;
            }
            // The only step that opens management screen 2 with the tip at (-300, 300); step 33
            // opens the same screen with the tip at (0, 0) and also calls CheckWindows.
            case 17:{
                Game.Instance.MakeInfotip(cur_infotip_number, -300, 300);
                Game.Instance.managementPanel.ShowInfoScreen(2);
                break;
            }
            // _show is set on headtabs[0] of content2's InfoPanel before ShowInfoScreen(2), so the
            // flag is already in place when the screen is shown.
            case 18:{
                Game.Instance.MakeInfotip(cur_infotip_number, 300, 300);
                Game.Instance.breweryPanel.content2.GetComponent<InfoPanel>().headtabs[0]._show = true;
                Game.Instance.breweryPanel.ShowInfoScreen(2);
                break;
            }
            case 19:case 20:case 21: case 22: case 23:{
                Game.Instance.MakeInfotip(cur_infotip_number, -350, -320);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            case 24: case 25: case 26: case 32:{
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 170);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            case 28: case 29:{
                Game.Instance.MakeInfotip(cur_infotip_number, 350, -350);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            // Also shows the brewing screen's flash button and starts FlashButtonUp, keeping the
            // handle in ftuCor. StartCoroutine is called on this component, so the coroutine
            // belongs to TutorialSystem. It stops if this object is disabled or destroyed, not
            // when the brewing screen is.
            case 27:{
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 170);
                Game.Instance.brewing_screen.flashbutton.gameObject.SetActive(true);
                Game.Instance.brewing_screen.ftuCor = StartCoroutine(Game.Instance.brewing_screen.FlashButtonUp());
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            // Reads ReadyBeerWindow from the last entry of block_canvas, so that window must be on
            // the most recently blocked canvas. Its yes button is shown before the tip appears.
            case 30: case 31:{
                Game.Instance.block_canvas[Game.Instance.block_canvas.Count-1].GetComponentInChildren<ReadyBeerWindow>().yesButton.gameObject.SetActive(true);
                Game.Instance.MakeInfotip(cur_infotip_number, 350, -350);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            case 33:{
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 0);
                Game.Instance.managementPanel.ShowInfoScreen(2);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            // Closes both side panels and enables the PolygonCollider2D on the first district
            // name, so that area can be hit by 2D physics queries.
            case 34:{
                Game.Instance.breweryPanel.gameObject.SetActive(false);
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.districtNames[0].GetComponent<PolygonCollider2D>().enabled = true;
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 300);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            case 35: case 36: case 92: case 37: case 38: case 93:{
                Game.Instance.MakeInfotip(cur_infotip_number, 350, 300);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            case 39: case 41: case 54:{
                Game.Instance.MakeInfotip(cur_infotip_number, -225, 225);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            // Enables rentPanel on every open canvas that holds a PubWindow, not just the top one.
            // Cases 52 and 53 do the same for populPanel and jobmarkButton.
            case 40:{
                PubWindow pubs = null;
                foreach(Canvas c in Game.Instance.active_canvas){
                    if(c.GetComponentInChildren<PubWindow>() != null){
                        pubs = c.GetComponentInChildren<PubWindow>();
                        pubs.rentPanel.gameObject.SetActive(true);
                    }
                }
                Game.Instance.MakeInfotip(cur_infotip_number, -225, 225);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            // These steps close the brewery and management panels and pass (false, false, false)
            // to CheckWindows. Cases 63, 66 and 72, and 119, 121, 123 and 124, repeat the same
            // sequence.
            case 42: case 43: case 90: case 115: case 116: case 50: case 94: case 95: case 96:{
                Game.Instance.breweryPanel.gameObject.SetActive(false);
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 300);
                Game.Instance.CheckWindows(false,false,false);
                break;
            }
            // The clip plays at half volume and only when fest_audioSource is idle, so revisiting
            // this step does not layer the clip. Cases 118, 122 and 120 follow the same rule with
            // their own clips and volumes.
            case 114:{
                if(!Game.Instance.fest_audioSource.isPlaying){
                    Game.Instance.fest_audioSource.PlayOneShot(Game.Instance.fest_audio, Game.Instance.sound_volume * 0.5f);
                }
                Game.Instance.breweryPanel.gameObject.SetActive(false);
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 300);
                Game.Instance.CheckWindows(false,false,false);
                break;
            }
            // After the shared panel closing, map2 is hidden and SetCamera on the map camera's
            // CameraMove is called, following the map change.
            case 98:{
                Game.Instance.breweryPanel.gameObject.SetActive(false);
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 300);
                Game.Instance.CheckWindows(false,false,false);
                Game.Instance.map2.gameObject.SetActive(false);
                Game.Instance.mapCamera.GetComponent<CameraMove>().SetCamera();
                break;
            }
            case 44: case 97:{
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 350, 300);
                Game.Instance.breweryPanel.ShowInfoScreen(4);
                Game.Instance.CheckWindows(false,false,false);
                break;
            }
            // _show is set on headtabs[1] of content4's InfoPanel before brewery screen 4 opens.
            case 45: case 47:{
                Game.Instance.MakeInfotip(cur_infotip_number, 350, 300);
                Game.Instance.breweryPanel.content4.GetComponent<InfoPanel>().headtabs[1]._show = true;
                Game.Instance.breweryPanel.ShowInfoScreen(4);
                Game.Instance.CheckWindows(false,false,false);
                break;
            }
            case 91:{
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 350, 300);
                Game.Instance.breweryPanel.ShowInfoScreen(2);
                Game.Instance.CheckWindows(false,false,false);
                break;
            }
            case 61: case 62:{
                Game.Instance.MakeInfotip(cur_infotip_number, 350, 300);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            case 46:{
                Game.Instance.MakeInfotip(cur_infotip_number, 250, 300);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            // CheckWindows runs first, then PubClick on the first waypoint of district 0. The code
            // then takes the PubWindow from the last active_canvas entry, so PubClick must leave a
            // pub window on top. That window is re-shown with its own pub and 0, and its beer
            // panel is hidden.
            case 48:case 49:{
                Game.Instance.CheckWindows(false,false,false);
                Game.Instance.districts[0].waypoints[0].PubClick();
                Game.Instance.active_canvas[Game.Instance.active_canvas.Count-1].GetComponentInChildren<PubWindow>().ShowPubWindow(Game.Instance.active_canvas[Game.Instance.active_canvas.Count-1].GetComponentInChildren<PubWindow>().pub, 0);
                Game.Instance.active_canvas[Game.Instance.active_canvas.Count-1].GetComponentInChildren<PubWindow>().ShowBeerPanel(false);
                Game.Instance.MakeInfotip(cur_infotip_number, -225, 225);
                break;
            } 
            case 55:case 73: {
                Game.Instance.CheckWindows(false,false,false);
                Game.Instance.MakeInfotip(cur_infotip_number, 350, -200);
                break;
            } 
            case 52: {
                PubWindow pubs = null;
                foreach(Canvas c in Game.Instance.active_canvas){
                    if(c.GetComponentInChildren<PubWindow>() != null){
                        pubs = c.GetComponentInChildren<PubWindow>();
                        pubs.populPanel.gameObject.SetActive(true);
                    }
                }
                Game.Instance.MakeInfotip(cur_infotip_number, -225, 225);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            case 74: {
                Game.Instance.MakeInfotip(cur_infotip_number, 350, -200);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            case 53:{
                PubWindow pubs = null;
                foreach(Canvas c in Game.Instance.active_canvas){
                    if(c.GetComponentInChildren<PubWindow>() != null){
                        pubs = c.GetComponentInChildren<PubWindow>();
                        pubs.jobmarkButton.gameObject.SetActive(true);
                    }
                }
                Game.Instance.MakeInfotip(cur_infotip_number, -225, 225);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            // Adds a sample beer to the player's first pub before opening its window. The beer is
            // parented under the scene object named Beers and built from sorts[2] with 200 pints
            // and quality 75. Alcohol, sweetness and creativity are drawn by Random.Range between
            // the two bounds of the sort's ranges. current_srok and current_price copy fix_srok
            // and fix_price, and the author is companies[0].
            case 51:{
                GameObject _b_go = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform);
                Beer _b = _b_go.GetComponent<Beer>();
                _b.sort = Game.Instance.sorts[2];
                _b.beer_name = Game.Instance.sorts[2].sort_name;
                _b.pints = 200;
                _b.quality = 75;
                _b.beer_alcohol = Random.Range(Game.Instance.sorts[2].sort_alcohol[0], Game.Instance.sorts[2].sort_alcohol[1]);
                _b.beer_sweetness = Random.Range(Game.Instance.sorts[2].sort_sweetness[0], Game.Instance.sorts[2].sort_sweetness[1]);
                _b.beer_creativity = Random.Range(Game.Instance.sorts[2].sort_creativity[0], Game.Instance.sorts[2].sort_creativity[1]);
                _b.current_srok = Game.Instance.sorts[2].fix_srok;
                _b.current_price = Game.Instance.sorts[2].fix_price;
                _b.author = Game.Instance.companies[0];
                // The note follows the language flags. English and French share one string, and
                // with no flag set beer_note keeps its prefab value.
                if(Game.Instance._russian){
                    _b.beer_note = "Для заметок";
                }
                else if(Game.Instance._english || Game.Instance._french){
                    _b.beer_note = "Note";
                }
                else if(Game.Instance._german){
                    _b.beer_note = "Notiz";
                }
                else if(Game.Instance._spanish){
                    _b.beer_note = "Nota";
                }
                // The beer is added before PubClick and ShowPubWindow run, so it is already in the
                // pub when the window is shown.
                Game.Instance.player.pubs[0].AddBeer(_b);
                Game.Instance.CheckWindows(false,false,false);
                Game.Instance.districts[0].waypoints[0].PubClick();
                Game.Instance.active_canvas[Game.Instance.active_canvas.Count-1].GetComponentInChildren<PubWindow>().ShowPubWindow(Game.Instance.active_canvas[Game.Instance.active_canvas.Count-1].GetComponentInChildren<PubWindow>().pub, 0);
                Game.Instance.MakeInfotip(cur_infotip_number, -225, 225);
                break;
            }
            case 56: case 60: case 67: case 69: case 81:{
                Game.Instance.MakeInfotip(cur_infotip_number, -350, 300);
                Game.Instance.CheckWindows(false,false,false);
                break;
            }
            // Opens the first pub's window and re-shows it with its own pub and 2. Step 57 also
            // makes stopprButton interactable, step 68 shows secureRect, and 58 only shows the
            // window.
            case 57:case 68:case 58:{
                Game.Instance.CheckWindows(false,false,false);
                Game.Instance.districts[0].waypoints[0].PubClick();
                Game.Instance.active_canvas[Game.Instance.active_canvas.Count-1].GetComponentInChildren<PubWindow>().ShowPubWindow(Game.Instance.active_canvas[Game.Instance.active_canvas.Count-1].GetComponentInChildren<PubWindow>().pub, 2);
                
                if(cur_infotip_number == 57){
                    Game.Instance.active_canvas[Game.Instance.active_canvas.Count-1].GetComponentInChildren<PubWindow>().stopprButton.interactable = true;
                }
                if(cur_infotip_number == 68){
                    Game.Instance.active_canvas[Game.Instance.active_canvas.Count-1].GetComponentInChildren<PubWindow>().secureRect.gameObject.SetActive(true);
                }
                Game.Instance.MakeInfotip(cur_infotip_number, -350, 300);
                break;
            }
            // Only PubClick runs here; the window is not re-shown with ShowPubWindow. Step 65 also
            // shows messPanel on the PubWindow of the top active canvas.
            case 59:case 65: {
                Game.Instance.CheckWindows(false,false,false);
                Game.Instance.districts[0].waypoints[0].PubClick();
                if(cur_infotip_number == 65){
                    Game.Instance.active_canvas[Game.Instance.active_canvas.Count-1].GetComponentInChildren<PubWindow>().messPanel.gameObject.SetActive(true);
                }
                Game.Instance.MakeInfotip(cur_infotip_number, -350, 300);
                break;
            }
            case 63:case 66:case 72: {
                Game.Instance.breweryPanel.gameObject.SetActive(false);
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 300);
                Game.Instance.CheckWindows(false,false,false);
                break;
            } 
            // After CheckWindows, every open PubWindow is re-shown with its own pub and 2.
            case 80:{
                Game.Instance.CheckWindows(false,false,false);
                foreach(Canvas c in Game.Instance.active_canvas){
                    if(c.GetComponentInChildren<PubWindow>() != null){
                        c.GetComponentInChildren<PubWindow>().ShowPubWindow(c.GetComponentInChildren<PubWindow>().pub, 2);
                    }
                }
                Game.Instance.MakeInfotip(cur_infotip_number, -350, 300);
                break;
            } 
            // Proverka is called on the player's first pub before the tip appears.
            case 82: {
                Game.Instance.CheckWindows(false,false,false);
                Game.Instance.player.pubs[0].Proverka();
                Game.Instance.MakeInfotip(cur_infotip_number, -350, -300);
                break;
            }
            case 83:case 84:case 86:case 85: {
                Game.Instance.MakeInfotip(cur_infotip_number, -350, -300);
                Game.Instance.CheckWindows(true,true,true);
                break;
            }
            case 87:{
                Game.Instance.timer._pause = true;
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 0);
                Game.Instance.CheckWindows(false,false,false);
                break;
            }
            // Steps 88 and 89 close the management panel, place the tip and call CheckWindows,
            // then open brewery screen 1 and 4 respectively.
            case 88: {
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 0);
                Game.Instance.CheckWindows(false,false,false);
                Game.Instance.breweryPanel.ShowInfoScreen(1);
                break;
            } 
            case 89: {
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 350, 300);
                Game.Instance.CheckWindows(false,false,false);
                Game.Instance.breweryPanel.ShowInfoScreen(4);
                break;
            }
            // Steps 99, 100, 101 and 110 pass (false, false, true) to CheckWindows, unlike the
            // other steps that close both panels.
            case 100:case 101: {
                Game.Instance.breweryPanel.gameObject.SetActive(false);
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 0);
                Game.Instance.CheckWindows(false,false,true);
                break;
            } 
            // Also hides map1, resets the camera and reveals the first pub waypoint of enemies 0
            // to 5. Each waypoint gets its BoxCollider2D enabled and its scale set to 0.8. This
            // needs at least six enemies, each with a first pub that has a waypoint.
            case 99: {
                Game.Instance.breweryPanel.gameObject.SetActive(false);
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 0);
                Game.Instance.CheckWindows(false,false,true);
                
                Game.Instance.map1.gameObject.SetActive(false);
                Game.Instance.mapCamera.GetComponent<CameraMove>().SetCamera();
                for(int i = 0; i < 6; i++){
                    Game.Instance.enemies[i].pubs[0].waypoint.gameObject.SetActive(true);
                    Game.Instance.enemies[i].pubs[0].waypoint.GetComponent<BoxCollider2D>().enabled = true;
                    Game.Instance.enemies[i].pubs[0].waypoint.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
                }
                break;
            } 
            // CheckWindows runs before the tip here, and no panels are changed.
            case 102:case 103:case 113:case 117: {
                Game.Instance.CheckWindows(false,false,false);
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 300);
                break;
            }
            case 110: {
                Game.Instance.breweryPanel.gameObject.SetActive(false);
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 350, -300);
                Game.Instance.CheckWindows(false,false,true);
                break;
            }
            case 119:case 121:case 123:case 124: {
                Game.Instance.breweryPanel.gameObject.SetActive(false);
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 300);
                Game.Instance.CheckWindows(false,false,false);
                break;
            }
            case 118:case 122: {
                if(!Game.Instance.fest_audioSource.isPlaying){
                    Game.Instance.fest_audioSource.PlayOneShot(Game.Instance.zvonok_audio, Game.Instance.sound_volume * 0.9f);
                }
                Game.Instance.breweryPanel.gameObject.SetActive(false);
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 300);
                Game.Instance.CheckWindows(false,false,false);
                break;
            }
            case 120: {
                if(!Game.Instance.fest_audioSource.isPlaying){
                    Game.Instance.fest_audioSource.PlayOneShot(Game.Instance.champ_audio, Game.Instance.sound_volume * 0.5f);
                }
                Game.Instance.breweryPanel.gameObject.SetActive(false);
                Game.Instance.managementPanel.gameObject.SetActive(false);
                Game.Instance.MakeInfotip(cur_infotip_number, 0, 300);
                Game.Instance.CheckWindows(false,false,false);
                break;
            }
        }
    }

}
