/*
 * Provides a dialog for giving an employee an automatic job for one work hour and storing that
 * choice in the employee's schedule. ShowAutoWorkWindow must run first: it records the employee,
 * hour and job index, lays out the panels for that job and wires every button. The selection
 * helpers open child windows on fresh canvases stacked above this one; the choice then arrives
 * through ChoisePub, ChoiseBoiler, ChoiseRecipe or PlusCargo and is stored in the matching field
 * and tab. Update runs every frame to enable or disable the confirm button from those fields.
 * Confirming runs SetAutoWork, which writes the choice into emp.autoworks, and then closes the
 * window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AutoWorkWindow : MonoBehaviour
{
    /// <summary>
    /// Schedule row that gets refreshed by ShowScheduleLine(emp) once SetAutoWork has written the
    /// choice.
    /// </summary>
    public ScheduleLine parentLine;
    public Employee emp;
    /// <summary>
    /// Hour of the day for this job; SetAutoWork uses work_hour-8 as the row in emp.autoworks, so
    /// hour 8 maps to row 0.
    /// </summary>
    public int work_hour;
    /// <summary>
    /// Chooses the layout and the stored data: 1 uses a recipe and a pint count, 3 a kettle, 8 a
    /// pub plus cargo lines, and any other value a pub only.
    /// </summary>
    public int job_index;
    public Button closeButton;
    public Button yesButton;
    public Text headText;
    public RectTransform cupPanel;
    public Text pintsText;
    public Text headpintsText;
    public Button allinButton;
    public Button oneinButton;
    public Button alloutButton;
    public Button oneoutButton;
    public RectTransform jobPanel;
    public Button choisejobButton;
    public Text choisejobText;
    public RectTransform beerPanel;
    public Button choisebeerButton;
    public Text choisebeerText;
    /// <summary>
    /// Display row for the chosen pub. It is created on first selection and then reused, and Update
    /// treats it as non-null once a pub or the all-pubs option is picked.
    /// </summary>
    public PubMiniLine pline;
    /// <summary>
    /// Kettle display tab, created the same way as pline. Job 3 can be confirmed only once it
    /// exists.
    /// </summary>
    public KettleTab ktab;
    /// <summary>
    /// Recipe display tab. InOutClick refuses to change pints until it exists.
    /// </summary>
    public RecipeTab rtab;

    /// <summary>
    /// Null either before any choice or after the all-pubs option, so check pline, not this field,
    /// to know whether a choice was made.
    /// </summary>
    public Pub choise_pub;
    /// <summary>
    /// Null after the all-kettles option; SetAutoWork then stores 1000 instead of a kettle index.
    /// </summary>
    public BrewingKettle choise_boiler;
    public Recipe choise_recipe;

    public RectTransform cargoPanel;
    public RectTransform caContent;
    public Text cargoheadText;
    public Button plusButton;
    public Button minusButton;
    /// <summary>
    /// Cargo rows for job 8, in display order. MinusCargoClick always removes the last one, and
    /// SetAutoWork copies them into an AutoTransport in this order.
    /// </summary>
    public List<AutoCargoLine> cargoLines = new List<AutoCargoLine>();

    // Update is called once per frame
    public void Update()
    {
        // Job 3 needs only a kettle tab, whether a specific kettle or the all-kettles option.
        if (job_index == 3){
            if (ktab != null){yesButton.interactable = true;}
            else{yesButton.interactable = false;}
        }
        else if (job_index == 1){
            // Job 1 needs a recipe and a pint count other than "0". The count is compared as text,
            // so it relies on InOutClick and ChoiseRecipe writing plain integers.
            if (rtab != null && pintsText.text != "0"){yesButton.interactable = true;}
            else{yesButton.interactable = false;}
        }
        else if (job_index == 8){
            // Minus is enabled only while a row exists, which keeps the Count - 1 index in
            // MinusCargoClick valid.
            if (cargoLines.Count > 0){minusButton.interactable = true;}
            else{minusButton.interactable = false;}
            // Plus is blocked once the summed cargo reaches 800. Only the total is checked, so
            // this does not limit how many pints a newly added row brings.
            if (CurCargo() < 800){plusButton.interactable = true;}
            else{plusButton.interactable = false;}

            // The cargo header is rebuilt every frame, so changes to the pint text of any row show
            // at once. If none of the five language flags is set, the text stays as it was.
            if (Game.Instance._russian){
                cargoheadText.text = "Груз   " + CurCargo().ToString() + " / 800";
            }
            else if (Game.Instance._english){
                cargoheadText.text = "Cargo   " + CurCargo().ToString() + " / 800";
            }
            else if (Game.Instance._german){
                cargoheadText.text = "Fracht   " + CurCargo().ToString() + " / 800";
            }
            else if (Game.Instance._french){
                cargoheadText.text = "Cargaison   " + CurCargo().ToString() + " / 800";
            }
            else if (Game.Instance._spanish){
                cargoheadText.text = "Cargamento   " + CurCargo().ToString() + " / 800";
            }
            // Job 8 also needs at least one cargo row besides the pub row.
            if (pline != null && cargoLines.Count > 0){yesButton.interactable = true;}
            else{yesButton.interactable = false;}
        }
        else{
            if (pline != null){yesButton.interactable = true;}
            else{yesButton.interactable = false;}
        }

        // Escape closes this window only when its canvas is the last entry in active_canvas, so a
        // child selection window open on top takes the key instead.
        if(Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1){
            Game.Instance.SpecialClickAudio();
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        }
    }

    public void CloseWindow(GameObject window, Canvas canvas)
    {
        // An InfoTip that currently sits under this canvas is moved back to the map canvas first,
        // so destroying the canvas does not take the shared tooltip with it.
        if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null){
            Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
        }
        // The canvas is removed from both canvas lists kept by Game, so the stacking and Escape
        // checks stop seeing it. A canvas named "BrewingCanvas" is kept and only the window object
        // is destroyed.
        if (canvas.gameObject.activeInHierarchy){
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            if (canvas.name != "BrewingCanvas"){Destroy(canvas.gameObject);}
        }
        // Clears the cursor block on every close, even though other canvases may still be open.
        Game.Instance.kursor._blocked = false;
        if (window != null){Destroy(window);}
    }

    /// <summary>
    /// Edits the pint count in steps of 40, capped at max, which the button listeners pass in as
    /// MaxPints() at click time. With max 100 and 80 pints, OneIn leaves 80 because 120 exceeds
    /// 100, AllIn gives 100, and OneOut from 100 gives 60.
    /// </summary>
    public void InOutClick(Button button, int max)
    {
        Game.Instance.NormalClickAudio();
        // The count cannot change until a recipe tab exists; each language shows its own prompt,
        // and the method returns without parsing.
        if (rtab == null){
            if (Game.Instance._russian){
                Game.Instance.ShowOneButtonWindow("Сначала выберите сорт пива");
            }
            else if (Game.Instance._english){
                Game.Instance.ShowOneButtonWindow("First choose the beer sort");
            }
            else if (Game.Instance._german){
                Game.Instance.ShowOneButtonWindow("Zuerst wählen Sie eine Sorte Bier");
            }
            else if (Game.Instance._french){
                Game.Instance.ShowOneButtonWindow("Choisissez d'abord une variété de biére");
            }
            else if (Game.Instance._spanish){
                Game.Instance.ShowOneButtonWindow("Primero elige una variedad de cerveza");
            }
            return;
        }
        // int.Parse throws if pintsText holds anything but an integer, so every writer of this
        // text writes whole numbers.
        int pints = int.Parse(pintsText.text);
        if ((button).name == "AllOutButton"){pintsText.text = "0";}
        else if ((button).name == "OneOutButton"){
            // Going down never drops below 0; for example 30 becomes 0, not -10.
            if (pints >= 40){pints = pints - 40;}
            else{pints = 0;}
            pintsText.text = pints.ToString();
        }
        else if ((button).name == "OneInButton"){
            // Each press adds a full 40 only while the result stays within max. When max is 0 (no
            // kettles), the in-buttons never raise the count.
            if (pints + 40 <= max){
                pints = pints + 40;
                pintsText.text = pints.ToString();
            }
            else{pintsText.text = pints.ToString();}
        }
        else if ((button).name == "AllInButton"){
            // AllIn jumps straight to max, which need not be a multiple of 40, and never lowers a
            // larger value.
            if (pints < max){
                pintsText.text = max.ToString();
            }
            else{pintsText.text = pints.ToString();}
        }
    }

    public void ShowAutoWorkWindow(Employee e, int whour, int job_ind)
    {
        Game.Instance.SpecialClickAudio();
        emp = e;
        work_hour = whour;
        job_index = job_ind;

        // Any open work tooltip is destroyed when this dialog opens.
        if (Game.Instance.worktip != null){Destroy(Game.Instance.worktip.gameObject);}

        // Listeners are cleared before new ones are added, so a reused window does not fire a
        // handler twice. The same pattern is used for every button below.
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(delegate() {Game.Instance.SpecialClickAudio();});
        closeButton.onClick.AddListener(delegate() {CloseWindow(this.gameObject, GetComponentInParent<Canvas>());});

        yesButton.onClick.RemoveAllListeners();
        // The three confirm listeners run in the order they were added: sound, then SetAutoWork
        // reads the fields, then CloseWindow destroys the window. Closing first would destroy the
        // data before it is stored.
        yesButton.onClick.AddListener(delegate() {Game.Instance.SpecialClickAudio();});
        yesButton.onClick.AddListener(delegate() {SetAutoWork();});
        yesButton.onClick.AddListener(delegate() {CloseWindow(this.gameObject, GetComponentInParent<Canvas>());});

        // Brewing layout: a taller window showing the pint counter and the beer picker, with the
        // job picker hidden and the count starting at 0.
        if (job_index == 1){
            GetComponent<RectTransform>().sizeDelta = new Vector2(600, 385);
            cupPanel.gameObject.SetActive(true);
            jobPanel.gameObject.SetActive(false);
            beerPanel.gameObject.SetActive(true);
            pintsText.text = "0";

            choisebeerButton.gameObject.SetActive(true);
            choisebeerButton.onClick.RemoveAllListeners();
            choisebeerButton.onClick.AddListener(delegate() {ChoiseRecipeClick();});
            
            // The header takes the job name from Game.Instance.jobs at this index and adds a
            // language-specific auto tag. Each branch below repeats this for its own labels.
            if (Game.Instance._russian){
                headText.text = Game.Instance.jobs[job_index].job_name + " (авто)";
                headpintsText.text = "Пинты";
                choisebeerText.text = "Выберите сорт пива";              
            }
            else if (Game.Instance._english){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                headpintsText.text = "Pints";
                choisebeerText.text = "Choose the beer sort";
            }
            else if (Game.Instance._german){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                headpintsText.text = "Pinten";
                choisebeerText.text = "Wählen Sie eine Sorte Bier";
            }
            else if (Game.Instance._french){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                headpintsText.text = "Pintes";
                choisebeerText.text = "Choisissez une variété de bière";
            }
            else if (Game.Instance._spanish){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                headpintsText.text = "Pintas";
                choisebeerText.text = "Elige una variedad de cerveza";
            }
        }
        else if (job_index == 3){
            GetComponent<RectTransform>().sizeDelta = new Vector2(600, 310);
            cupPanel.gameObject.SetActive(false);
            jobPanel.gameObject.SetActive(true);
            beerPanel.gameObject.SetActive(false);

            choisejobButton.gameObject.SetActive(true);
            choisejobButton.onClick.RemoveAllListeners();
            choisejobButton.onClick.AddListener(delegate() {ChoiseBoilerClick();});           
            
            if (Game.Instance._russian){
                headText.text = Game.Instance.jobs[job_index].job_name + " (авто)";
                choisejobText.text = "Выберите котел";
            }
            else if (Game.Instance._english){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                choisejobText.text = "Choose the brewery tank";
            }
            else if (Game.Instance._german){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                choisejobText.text = "Wählen Sie einen Braukessel";
            }
            else if (Game.Instance._french){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                choisejobText.text = "Choisissez une cuve de brassage";
            }
            else if (Game.Instance._spanish){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                choisejobText.text = "Elige una caldera de cerveza";
            }
        }
        else if (job_index == 8){
            GetComponent<RectTransform>().sizeDelta = new Vector2(890, 600);
            cupPanel.gameObject.SetActive(false);
            jobPanel.gameObject.SetActive(true);
            beerPanel.gameObject.SetActive(false);

            choisejobButton.gameObject.SetActive(true);
            choisejobButton.onClick.RemoveAllListeners();
            choisejobButton.onClick.AddListener(delegate() {ChoisePubClick();});

            cargoPanel.gameObject.SetActive(true);
            plusButton.onClick.RemoveAllListeners();
            plusButton.onClick.AddListener(delegate() {PlusCargoClick();});
            minusButton.onClick.RemoveAllListeners();
            minusButton.onClick.AddListener(delegate() {MinusCargoClick();});               
            
            if (Game.Instance._russian){
                headText.text = Game.Instance.jobs[job_index].job_name + " (авто)";
                choisejobText.text = "Выберите паб";
                cargoheadText.text = "Груз   " + CurCargo().ToString() + " / 800";
            }
            else if (Game.Instance._english){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                choisejobText.text = "Choose the pub";
                cargoheadText.text = "Cargo   " + CurCargo().ToString() + " / 800";
            }
            else if (Game.Instance._german){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                choisejobText.text = "Wählen Sie die Kneipe";
                cargoheadText.text = "Fracht   " + CurCargo().ToString() + " / 800";
            }
            else if (Game.Instance._french){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                choisejobText.text = "Choisir le pub";
                cargoheadText.text = "Cargaison   " + CurCargo().ToString() + " / 800";
            }
            else if (Game.Instance._spanish){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                choisejobText.text = "Elige el pub";
                cargoheadText.text = "Cargamento   " + CurCargo().ToString() + " / 800";
            }
        }
        else{
            GetComponent<RectTransform>().sizeDelta = new Vector2(600, 310);
            cupPanel.gameObject.SetActive(false);
            jobPanel.gameObject.SetActive(true);
            beerPanel.gameObject.SetActive(false);

            choisejobButton.gameObject.SetActive(true);
            choisejobButton.onClick.RemoveAllListeners();
            choisejobButton.onClick.AddListener(delegate() {ChoisePubClick();});

            if (Game.Instance._russian){
                headText.text = Game.Instance.jobs[job_index].job_name + " (авто)";
                choisejobText.text = "Выберите паб";
            }
            else if (Game.Instance._english){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                choisejobText.text = "Choose the pub";
            }
            else if (Game.Instance._german){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                choisejobText.text = "Wählen Sie die Kneipe";
            }
            else if (Game.Instance._french){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                choisejobText.text = "Choisir le pub";
            }
            else if (Game.Instance._spanish){
                headText.text = Game.Instance.jobs[job_index].job_name + " (auto)";
                choisejobText.text = "Elige el pub";
            }
        }

        // The pint buttons are wired only when the cup panel is active, which among these layouts
        // happens only for job 1. MaxPints() sits inside each lambda, so it is evaluated at click
        // time against the current kettles.
        if (cupPanel.gameObject.activeInHierarchy) {
            alloutButton.onClick.RemoveAllListeners();
            alloutButton.onClick.AddListener(delegate() {InOutClick(alloutButton, MaxPints());});

            oneoutButton.onClick.RemoveAllListeners();
            oneoutButton.onClick.AddListener(delegate() {InOutClick(oneoutButton, MaxPints());});

            oneinButton.onClick.RemoveAllListeners();
            oneinButton.onClick.AddListener(delegate() {InOutClick(oneinButton, MaxPints());});

            allinButton.onClick.RemoveAllListeners();
            allinButton.onClick.AddListener(delegate() {InOutClick(allinButton, MaxPints());});
        }
    }
    /// <summary>
    /// Opens the pub choice window over this dialog on a new canvas, listing the player's pubs.
    /// ChoiseBoilerClick, ChoiseRecipeClick and PlusCargoClick build their canvases the same way.
    /// </summary>
    public void ChoisePubClick()
    {
        Game.Instance.SpecialClickAudio();
        Canvas currentcanvas;
        currentcanvas = Instantiate(Game.Instance.wCanvas);
        currentcanvas.renderMode = RenderMode.WorldSpace;
        currentcanvas.worldCamera = Game.Instance.mapCamera;
        currentcanvas.planeDistance = 1f;
        // The new canvas is added to both lists so it becomes the top entry; CloseWindow later
        // removes it from both.
        Game.Instance.active_canvas.Add(currentcanvas);
        Game.Instance.block_canvas.Add(currentcanvas);
        // The new canvas is drawn 10 above the canvas that was on top before it, for example 230
        // over 220. If it is the only entry, it gets 210.
        if (Game.Instance.active_canvas.Count > 1){
            currentcanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        }
        else{currentcanvas.sortingOrder = 210;}
        // Copies the map canvas reference resolution, and matchWidthOrHeight 1 scales by height,
        // so the child window matches the map UI scale.
        currentcanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        currentcanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        currentcanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
        currentcanvas.gameObject.SetActive(true);

        ChoiseDistrictWindow choiseDistrictWindow;
        choiseDistrictWindow = Instantiate(Game.Instance.choisedistrictWindowPrefab, currentcanvas.transform).GetComponent<ChoiseDistrictWindow>();

        currentcanvas.gameObject.SetActive(true);
        // Before the window is shown, its parent is set to this dialog's object.
        choiseDistrictWindow.parent = this.gameObject;
        choiseDistrictWindow.ShowChoiseDistrictWindow(Game.Instance.player.pubs);
    }

    /// <summary>
    /// Opens the kettle choice window on its own stacked canvas, set up as in ChoisePubClick.
    /// </summary>
    public void ChoiseBoilerClick()
    {
        Game.Instance.SpecialClickAudio();
        Canvas currentcanvas;
        currentcanvas = Instantiate(Game.Instance.wCanvas);
        currentcanvas.renderMode = RenderMode.WorldSpace;
        currentcanvas.worldCamera = Game.Instance.mapCamera;
        currentcanvas.planeDistance = 1f;
        Game.Instance.active_canvas.Add(currentcanvas);
        Game.Instance.block_canvas.Add(currentcanvas);
        if (Game.Instance.active_canvas.Count > 1){
            currentcanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        }
        else{currentcanvas.sortingOrder = 210;}
        currentcanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        currentcanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        currentcanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
        currentcanvas.gameObject.SetActive(true);

        ChoiseBoilerWindow choiseBoilerWindow;
        choiseBoilerWindow = Instantiate(Game.Instance.choiseboilerWindowPrefab, currentcanvas.transform).GetComponent<ChoiseBoilerWindow>();

        currentcanvas.gameObject.SetActive(true);
        choiseBoilerWindow.parent = this.gameObject;
        choiseBoilerWindow.ShowChoiseBoilerWindow(false, false);
    }

    /// <summary>
    /// Opens the beer sort window for job 1. PlusCargoClick opens the same window for cargo rows.
    /// </summary>
    public void ChoiseRecipeClick()
    {
        Game.Instance.SpecialClickAudio();
        Canvas currentcanvas;
        currentcanvas = Instantiate(Game.Instance.wCanvas);
        currentcanvas.renderMode = RenderMode.WorldSpace;
        currentcanvas.worldCamera = Game.Instance.mapCamera;
        currentcanvas.planeDistance = 1f;
        Game.Instance.active_canvas.Add(currentcanvas);
        Game.Instance.block_canvas.Add(currentcanvas);
        if (Game.Instance.active_canvas.Count > 1){
            currentcanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        }
        else{currentcanvas.sortingOrder = 210;}
        currentcanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        currentcanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        currentcanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
        currentcanvas.gameObject.SetActive(true);

        ChoiseSortWindow choiseSortWindow;
        choiseSortWindow = Instantiate(Game.Instance.choisesortWindowPrefab, currentcanvas.transform).GetComponent<ChoiseSortWindow>();

        currentcanvas.gameObject.SetActive(true);
        choiseSortWindow.parent = this.gameObject;
        choiseSortWindow.ShowChoiseRecipeWindow();
    }

    /// <summary>
    /// Takes the pub choice. A row with no pub stands for the all-pubs option: choise_pub becomes
    /// null, the row shows a label instead of pub details, and SetAutoWork stores 1000 for job 4.
    /// </summary>
    public void ChoisePub(PubMiniLine pml)
    {
        if (pml.pub != null){
            choise_pub = pml.pub;
            // Only one pub row is ever created; picking again just rewrites it.
            if (pline == null){
                pline = Instantiate(Game.Instance.pubminiLinePrefab, jobPanel.transform).GetComponent<PubMiniLine>();
            }
            pline.pub = pml.pub;
            pline.ShowLine(choise_pub);
            pline.backImage._choise = true;
            // The picker button is hidden after any choice, so the shown row is the selection.
            choisejobButton.gameObject.SetActive(false);
            pline.pubnameText.gameObject.SetActive(true);
            pline.pPanel.gameObject.SetActive(true);
            pline.specText.gameObject.SetActive(false);
        }
        else{
            choise_pub = null;
            if (pline == null){
                pline = Instantiate(Game.Instance.pubminiLinePrefab, jobPanel.transform).GetComponent<PubMiniLine>();
            }
            pline.backImage._choise = true;
            pline.pubnameText.gameObject.SetActive(false);
            pline.pPanel.gameObject.SetActive(false);
            pline.specText.gameObject.SetActive(true);
            if (Game.Instance._russian){
                pline.backImage.GetComponentInChildren<Text>().text = "Все пабы";
            }
            else if (Game.Instance._english){
                pline.backImage.GetComponentInChildren<Text>().text = "All pubs";
            }
            else if (Game.Instance._german){
                pline.backImage.GetComponentInChildren<Text>().text = "Alle Kneipen";
            }
            else if (Game.Instance._french){
                pline.backImage.GetComponentInChildren<Text>().text = "Toutes les pubs";
            }
            else if (Game.Instance._spanish){
                pline.backImage.GetComponentInChildren<Text>().text = "Todos los pubs";
            }
            choisejobButton.gameObject.SetActive(false);
        }       
    }
    /// <summary>
    /// Same pattern as ChoisePub for kettles. A tab without a kettle means all kettles, and the
    /// specific-kettle branch also hides the tab's clean, sell and buy buttons that this dialog
    /// does not use.
    /// </summary>
    public void ChoiseBoiler(KettleTab t)
    {
        if (t.kettle != null){
            choise_boiler = t.kettle;
            if (ktab == null){
                ktab = Instantiate(Game.Instance.kettleTabPrefab, jobPanel.transform).GetComponent<KettleTab>();
            }
            ktab.GetComponent<KettleTab>().kettle = t.kettle;
            // choise_boiler was just set from a non-null kettle, so the flag passed here is true
            // on this branch.
            ktab.GetComponent<KettleTab>().ShowBoilerTab(choise_boiler != null);
            ktab.backImage._choise = true;
            choisejobButton.gameObject.SetActive(false);
            ktab.cleanButton.gameObject.SetActive(false);
            ktab.sellButton.gameObject.SetActive(false);
            ktab.buyButton.gameObject.SetActive(false);
            ktab.boilerPanel.gameObject.SetActive(true);
            ktab.specText.gameObject.SetActive(false);
            // Resets the count to 0 only when the pint counter is visible.
            if (cupPanel.gameObject.activeInHierarchy){
                pintsText.text = "0";
            }
        }
        else{
            choise_boiler = null;
            if (ktab == null){
                ktab = Instantiate(Game.Instance.kettleTabPrefab, jobPanel.transform).GetComponent<KettleTab>();
            }
            ktab.backImage._choise = true;
            ktab.buyButton.gameObject.SetActive(false);
            ktab.boilerPanel.gameObject.SetActive(false);
            ktab.specText.gameObject.SetActive(true);
            if (Game.Instance._russian){
                ktab.backImage.GetComponentInChildren<Text>().text = "Все котлы";
            }
            else if (Game.Instance._english){
                ktab.backImage.GetComponentInChildren<Text>().text = "All brewery tanks";
            }
            else if (Game.Instance._german){
                ktab.backImage.GetComponentInChildren<Text>().text = "Alle Braukessel";
            }
            else if (Game.Instance._french){
                ktab.backImage.GetComponentInChildren<Text>().text = "Toutes les cuves";
            }
            else if (Game.Instance._spanish){
                ktab.backImage.GetComponentInChildren<Text>().text = "Todos las calderas";
            }
            choisejobButton.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Takes the beer sort for job 1. The count is reset to 0, so Update keeps confirm disabled
    /// until pints are added again for the new recipe.
    /// </summary>
    public void ChoiseRecipe(Recipe re)
    {
        pintsText.text = "0";
        choise_recipe = re;
        if (rtab == null){
            rtab = Instantiate(Game.Instance.recipeTabPrefab, beerPanel.transform).GetComponent<RecipeTab>();
        }
        rtab.recipe = re;
        rtab.sort = re.sort;
        rtab.ShowRecipeTab(re);
        rtab.backImage._choise = true;
        // The tab's brew button and the picker are hidden, so the tab only displays the selection.
        rtab.brewButton.gameObject.SetActive(false);
        choisebeerButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Writes one row of emp.autoworks: slot 0 is the job, slot 1 a pub index, slot 2 a recipe or
    /// transport index, slot 3 a brand flag or kettle index, and slot 4 pints. Unused slots get -1,
    /// and 1000 marks the all-pubs or all-kettles choice.
    /// </summary>
    public void SetAutoWork(){
        emp.autoworks[work_hour-8][0] = job_index;
        if (job_index == 1){
            emp.autoworks[work_hour-8][1] = -1;
            // Branded recipes are indexed in player.brands with flag 1, and others in
            // player.recipes with flag 0, so the index in slot 2 must be read together with slot
            // 3.
            if (choise_recipe._branded){
                emp.autoworks[work_hour-8][2] = Game.Instance.player.brands.IndexOf(choise_recipe);
                emp.autoworks[work_hour-8][3] = 1;
            }
            else{
                emp.autoworks[work_hour-8][2] = Game.Instance.player.recipes.IndexOf(choise_recipe);
                emp.autoworks[work_hour-8][3] = 0;
            }
            emp.autoworks[work_hour-8][4] = int.Parse(pintsText.text);
        }
        else if (job_index == 3){
            emp.autoworks[work_hour-8][1] = -1;
            emp.autoworks[work_hour-8][2] = -1;
            emp.autoworks[work_hour-8][4] = -1;
            // 1000 marks the all-kettles choice; otherwise slot 3 holds the kettle's position in
            // player.boilers.
            if (choise_boiler == null){emp.autoworks[work_hour-8][3] = 1000;}
            else{emp.autoworks[work_hour-8][3] = Game.Instance.player.boilers.IndexOf(choise_boiler);}
        }
        else if (job_index == 4){
            emp.autoworks[work_hour-8][3] = -1;
            emp.autoworks[work_hour-8][2] = -1;
            emp.autoworks[work_hour-8][4] = -1;
            if (choise_pub == null){emp.autoworks[work_hour-8][1] = 1000;}
            else{emp.autoworks[work_hour-8][1] = Game.Instance.player.pubs.IndexOf(choise_pub);}
        }
        else if (job_index == 8){
            // The transport is created under the scene object named "AutoTransports". Its lists
            // ind_recipes, _brand and num receive one entry per cargo row, in row order, so the
            // same position in each list describes one row.
            AutoTransport autotran = Instantiate(Game.Instance.autotransportPrefab, GameObject.Find("AutoTransports").transform).GetComponent<AutoTransport>();
            foreach (AutoCargoLine cline in cargoLines){
                if (cline.recipeTab.recipe._branded){
                    autotran.ind_recipes.Add(Game.Instance.player.brands.IndexOf(cline.recipeTab.recipe));
                    autotran._brand.Add(1);
                }
                else{
                    autotran.ind_recipes.Add(Game.Instance.player.recipes.IndexOf(cline.recipeTab.recipe));
                    autotran._brand.Add(0);
                }
                autotran.num.Add(int.Parse(cline.pintsText.text));
            }
            emp.autotrans.Add(autotran);
            // IndexOf returns -1 when choise_pub is not in player.pubs; for this job and the
            // default branch no 1000 marker is written.
            emp.autoworks[work_hour-8][1] = Game.Instance.player.pubs.IndexOf(choise_pub);
            // The transport is found through its position in emp.autotrans, so that list order has
            // to stay stable for slot 2 to stay valid.
            emp.autoworks[work_hour-8][2] = emp.autotrans.IndexOf(autotran);
            emp.autoworks[work_hour-8][3] = -1;
            emp.autoworks[work_hour-8][4] = -1;
        }
        else{
            emp.autoworks[work_hour-8][1] = Game.Instance.player.pubs.IndexOf(choise_pub);
            emp.autoworks[work_hour-8][2] = -1;
            emp.autoworks[work_hour-8][3] = -1;
            emp.autoworks[work_hour-8][4] = -1;
        }
        // Redraws the parent schedule row so the new auto job shows immediately.
        parentLine.ShowScheduleLine(emp);
    }

    public void PlusCargoClick(){
        Game.Instance.NormalClickAudio();
        Canvas currentcanvas;
        currentcanvas = Instantiate(Game.Instance.wCanvas);
        currentcanvas.renderMode = RenderMode.WorldSpace;
        currentcanvas.worldCamera = Game.Instance.mapCamera;
        currentcanvas.planeDistance = 1f;
        Game.Instance.active_canvas.Add(currentcanvas);
        Game.Instance.block_canvas.Add(currentcanvas);
        if (Game.Instance.active_canvas.Count > 1){
            currentcanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        }
        else{currentcanvas.sortingOrder = 210;}
        currentcanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        currentcanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        currentcanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
        currentcanvas.gameObject.SetActive(true);

        ChoiseSortWindow choiseSortWindow;
        choiseSortWindow = Instantiate(Game.Instance.choisesortWindowPrefab, currentcanvas.transform).GetComponent<ChoiseSortWindow>();

        currentcanvas.gameObject.SetActive(true);
        choiseSortWindow.parent = this.gameObject;
        choiseSortWindow.ShowChoiseRecipeWindow();
    }

    /// <summary>
    /// Removes the newest cargo row and lays out the rest again. It depends on Update disabling
    /// this button when the list is empty.
    /// </summary>
    public void MinusCargoClick(){
        Game.Instance.NormalClickAudio();
        Destroy(cargoLines[cargoLines.Count - 1].gameObject);
        cargoLines.RemoveAt(cargoLines.Count -1);
        FormingPanel();
    }

    /// <summary>
    /// Stacks the rows downward from y = 0, each one below the previous by its own height, and
    /// sizes the scroll content to the total height. For example, three rows 40 high sit at 0, -40
    /// and -80, and the content becomes 120 high.
    /// </summary>
    public void FormingPanel(){
        float posy = 0;
        foreach (AutoCargoLine cline in cargoLines){
            cline.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, posy);
            posy -= cline.GetComponent<RectTransform>().sizeDelta.y;
        }
        caContent.sizeDelta = new Vector2(caContent.sizeDelta.x, Mathf.Abs(posy));
    }

    /// <summary>
    /// Adds a cargo row for the given recipe at the end of the list and lays the panel out again.
    /// </summary>
    public void PlusCargo(Recipe rec){
        AutoCargoLine cline = Instantiate(Game.Instance.autocargoLinePrefab, caContent.gameObject.transform).GetComponent<AutoCargoLine>();
        cline.ShowLine(rec);
        cargoLines.Add(cline);
        FormingPanel();
    }

    /// <summary>
    /// Adds up the pint text of every cargo row and returns 0 when there are none. Update and
    /// ShowAutoWorkWindow compare this total with 800.
    /// </summary>
    public int CurCargo(){
        int cargo = 0;
        foreach (AutoCargoLine cline in cargoLines){
            cargo += int.Parse(cline.pintsText.text);
        }
        return cargo;
    }

    /// <summary>
    /// Returns the largest kettle_pints among the player's kettles, or 0 when there are none. For
    /// example, kettles of 120 and 200 give 200, which caps the pint counter for job 1.
    /// </summary>
    public int MaxPints()
    {
        int max = 0;
        foreach (BrewingKettle boiler in Game.Instance.player.boilers)
        {
            if (boiler.kettle_pints > max){max = boiler.kettle_pints;}
        }
        return max;
    }
}
