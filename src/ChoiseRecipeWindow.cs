/*
 * Lets the player pick a recipe, a brewing kettle and an employee, set a pint count in steps of
 * 40, and then start brewing or buy missing ingredients. ShowChoiseRecipeWindow runs first: it
 * sets the localized labels, wires every button, and fills either the recipe slot or the employee
 * slot from its arguments. The three Choise*Click methods each open a selection window on a new
 * canvas stacked on Game.Instance.active_canvas, with this window as its parent. ChoiseRecipe,
 * ChoiseBoiler and ChoiseEmployee store a pick, reset the pint count and reveal the next missing
 * pick, or the pint panel once all three are set. Update polls the picks every frame to refresh
 * the quality text and the start and buy buttons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ChoiseRecipeWindow : MonoBehaviour {
    
    /// <summary>
    /// Tabs created in the panels to display the current picks; each is created once and reused
    /// when the same pick is changed again.
    /// </summary>
    public RecipeTab recipeTab;
    public EmployeeMicroTab emicroTab;
    public KettleTab boilerTab;
    
    /// <summary>
    /// Current picks, null until chosen; Update, the start methods and BuyRaw all read them.
    /// </summary>
    public Recipe choise_recipe;
    public Employee choise_employee;
    public BrewingKettle choise_boiler;
    
    public Text headText;
    
    public RectTransform recipePanel;
    public RectTransform boilerPanel;
    public RectTransform employeePanel;
    public Button recipeButton;
    public Text recipeText;
    public Button boilerButton;
    public Text boilerText;
    public Button employeeButton;
    public Text employeeText;
    public Button noButton;
    public RectTransform buttonPanel;
    public Button manualButton;
    public Button autoButton;
    public Image quallowPanel;
    public Text quallowText;
    public Button buyrawButton;
    public Image cupPanel;    
    /// <summary>
    /// The pint count lives only here as text, and every method that needs it parses it with
    /// int.Parse, so it must always hold a plain integer string.
    /// </summary>
    public Text pintsText;
    public Text pintsheadText;
    public Button oneinButton;
    public Button allinButton;
    public Button oneoutButton;
    public Button alloutButton;

    // Update is called once per frame
    void Update() {
        if (choise_boiler!=null && choise_employee!=null) {
            // Quality modifier = 0.3 × employee xp[0] − kettle impurity + 2 × level of player
            // skill 3; e.g. xp 10, impurity 1, skill level 2 gives 3 − 1 + 4 = 6, shown as "+ 6
            // %".
            if ((0.3f * choise_employee.xp[0] - choise_boiler.impurity + 2 * Game.Instance.player.skills[3].current_level) > 0) {              
                quallowText.text = "+ "+Math.Round(0.3f * choise_employee.xp[0] - choise_boiler.impurity + 2 *
                    Game.Instance.player.skills[3].current_level, 2).ToString() + " %";
            } else {
                // Non-positive results take this branch and show a "- " prefix with the absolute
                // value, e.g. −1.5 becomes "- 1.5 %"; an exact 0 shows "- 0 %", the same as when a
                // pick is missing.
                quallowText.text = "- " + Mathf.Abs((float)Math.Round(0.3f * choise_employee.xp[0] - choise_boiler.impurity + 2 *
                    Game.Instance.player.skills[3].current_level, 2)).ToString() + " %";
            }
        } else quallowText.text = "- 0 %";

        
        
        // Start buttons appear only with all three picks, a non-zero pint count and tutorial flag
        // 23 set; the text comparison works because the count is only ever written via
        // int.ToString or "0".
        if (choise_boiler != null && choise_employee != null && choise_recipe != null && pintsText.text!="0" 
            && Game.Instance.tutorialSystem._info[23]) {
            manualButton.gameObject.SetActive(true);
            autoButton.gameObject.SetActive(true);
        } else {
            manualButton.gameObject.SetActive(false);
            autoButton.gameObject.SetActive(false);
        }

        // Same conditions as the start buttons, but gated on tutorial flag 22, so the buy button
        // can appear at a different tutorial step.
        if (choise_boiler != null && choise_employee != null && choise_recipe != null && pintsText.text != "0"
            && Game.Instance.tutorialSystem._info[22]) {
            buyrawButton.gameObject.SetActive(true);
        } 
        else {
            buyrawButton.gameObject.SetActive(false);
        }

        // Escape closes only the topmost window: IndexOf must equal the last index of
        // active_canvas, so a canvas stacked above this one (or one missing from the list, index
        // −1) blocks it.
        if (Input.GetKeyDown(KeyCode.Escape) &&
            Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count-1) {
            Game.Instance.SpecialClickAudio();
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        }
    }

    /// <summary>
    /// Does nothing until tutorial flag 31 is set, so the tutorial can keep the window open.
    /// Otherwise the canvas leaves both canvas lists and is destroyed, unless it is the shared
    /// BrewingCanvas; the lists are only touched when the canvas is active in the hierarchy.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas) {
        if (!Game.Instance.tutorialSystem._info[31]) return;

        if (canvas.gameObject.activeInHierarchy) {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            if (canvas.name != "BrewingCanvas") Destroy(canvas.gameObject);
        }
        // The cursor is unblocked and the window destroyed whether or not the canvas was active.
        Game.Instance.kursor._blocked = false;
        if (window != null) Destroy(window);
        
    }

    /// <summary>
    /// Changes the pint count according to which button was pressed; max is the cap computed by the
    /// listener that calls this method.
    /// </summary>
    public void InOutClick(Button button, int max) {
        Game.Instance.NormalClickAudio();
        // With no kettle there is no cap, so a localized message is shown and the count stays
        // unchanged.
        if (choise_boiler==null) {
            if (Game.Instance._russian) {
                Game.Instance.ShowOneButtonWindow("Сначала выберите котел для варки");
            }
            else if (Game.Instance._english) {
                Game.Instance.ShowOneButtonWindow("First choose the brewery tank");
            }
            else if (Game.Instance._german) {
                Game.Instance.ShowOneButtonWindow("Wählen Sie zuerst den Braukessel");
            }
            else if (Game.Instance._french) {
                Game.Instance.ShowOneButtonWindow("Choisissez d'abord une cuve de brasserie");
            }
            else if (Game.Instance._spanish) {
                Game.Instance.ShowOneButtonWindow("Primero elige la caldera de cerveza");
            }
            return;
        }
        // The current count is parsed from the display text before each button adjusts it.
        int p = int.Parse(pintsText.text);
        // The decrease buttons are locked while tutorial flag 31 is unset; the increase buttons
        // are not.
        if (button.name == "AllOutButton") {
            if (!Game.Instance.tutorialSystem._info[31]) return;
            pintsText.text = "0";
        }
        else if (button.name == "OneOutButton") {
            if (!Game.Instance.tutorialSystem._info[31]) return;

            // Subtracts one 40-pint step and clamps at zero: 100 becomes 60, and 30 becomes 0.
            if (p >= 40) p = p - 40;
            else p = 0;
            pintsText.text = p.ToString();
        }
        else if (button.name == "OneInButton") {
            // Each press adds a full 40 only while the result stays within max.
            if (p + 40 <= max) { p = p + 40; pintsText.text = p.ToString(); }
            else pintsText.text = p.ToString();
        }
        else if (button.name == "AllInButton") {
            // Jumps straight to the cap, which need not be a multiple of 40; e.g. with a cap of
            // 200 and a count of 40 the count becomes 200. A count already at or above the cap is
            // left alone.
            if (p < max) { pintsText.text = max.ToString(); }
            else pintsText.text = p.ToString();
        }

        // Advances the tutorial to tip 22 on the first pint change after tip 21 has been seen.
        if (Game.Instance.tutorialSystem._info[21] && !Game.Instance.tutorialSystem._info[22]) {
            Game.Instance.tutorialSystem.cur_infotip_number = 22;
            Game.Instance.tutorialSystem.CheckInfotips();
        }

    }
    /// <summary>
    /// Prepares the window for a new brewing setup. A non-null rec fills the recipe slot and leads
    /// to the kettle choice; otherwise the employee slot is filled from emp and the recipe choice
    /// comes next.
    /// </summary>
    public void ShowChoiseRecipeWindow(Canvas wcanvas, Recipe rec, Employee emp) {
        if (Game.Instance._russian) {
            headText.text = "Подготовка к варке";
            employeeText.text = "Выберите работника";
            recipeText.text = "Выберите рецепт";
            boilerText.text = "Выберите котел";
            pintsheadText.text = "Количество пинт";
        }
        else if (Game.Instance._english) {
            headText.text = "Preparation for brewing";
            employeeText.text = "Choose the employee";
            recipeText.text = "Choose the recipe";
            boilerText.text = "Choose the brewery tank";
            pintsheadText.text = "Number of pints";
        }
        else if (Game.Instance._german) {
            headText.text = "Vorbereitung auf das Bierbrauen";
            employeeText.text = "Wählen Sie den Mitarbeiter";
            recipeText.text = "Wählen Sie das Rezept";
            boilerText.text = "Wählen Sie ein Braukessel";
            pintsheadText.text = "Anzahl";
        }
        else if (Game.Instance._french) {
            headText.text = "Préparation pour le brassage";
            employeeText.text = "Choisissez un employé";
            recipeText.text = "Choisissez la recette";
            boilerText.text = "Choisissez une cuve de brasserie";
            pintsheadText.text = "Nombre de pintes";
        }
        else if (Game.Instance._spanish) {
            headText.text = "Preparación para la elaboración de la cerveza";
            employeeText.text = "Elige un empleado";
            recipeText.text = "Elige una receta";
            boilerText.text = "Elige una caldera de cerveza";
            pintsheadText.text = "Número de pintas";
        }

        // A fresh window starts at zero pints, which keeps the start and buy buttons hidden.
        pintsText.text = "0";
        // Each button's listeners are cleared first so that a repeated show does not stack
        // handlers; the click sound is added before the action, so it plays first.
        noButton.onClick.RemoveAllListeners();
        noButton.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();

        });
        noButton.onClick.AddListener(() => {
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        });

        manualButton.onClick.RemoveAllListeners();
        manualButton.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();

        });
        manualButton.onClick.AddListener(() => {
            StartManualBrewingClick();
        });

        autoButton.onClick.RemoveAllListeners();
        autoButton.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();

        });
        autoButton.onClick.AddListener(() => {
            StartAutoBrewingClick();
        });


        buyrawButton.onClick.RemoveAllListeners();
        buyrawButton.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();

        });
        buyrawButton.onClick.AddListener(() => {
            BuyRaw();
        });
        

        recipeButton.onClick.RemoveAllListeners();
        recipeButton.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();

        });
        recipeButton.onClick.AddListener(() => {
            ChoiseRecipeClick();
        });

        boilerButton.onClick.RemoveAllListeners();
        boilerButton.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();

        });
        boilerButton.onClick.AddListener(() => {
            ChoiseBoilerClick();
        });

        employeeButton.onClick.RemoveAllListeners();
        employeeButton.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();

        });
        employeeButton.onClick.AddListener(() => {
            ChoiseEmployeeClick();
        });



        // Prefilled recipe: the recipe tab is shown in selected state with its own brew button
        // hidden, and only the kettle button is offered next.
        if (rec != null) {
            recipeButton.gameObject.SetActive(false);
            boilerButton.gameObject.SetActive(true);
            employeeButton.gameObject.SetActive(false);
            cupPanel.gameObject.SetActive(false);
            recipeTab = Instantiate(Game.Instance.recipeTabPrefab, recipePanel.transform).GetComponent<RecipeTab>();
            recipeTab.recipe = rec;
            choise_recipe = rec;
            recipeTab.ShowRecipeTab(rec);
            recipeTab.brewButton.gameObject.SetActive(false);
            recipeTab.backImage._choise = true;
        }
        else {
            recipeButton.gameObject.SetActive(true);
            boilerButton.gameObject.SetActive(false);
            employeeButton.gameObject.SetActive(false);
            cupPanel.gameObject.SetActive(false);
            emicroTab = Instantiate(Game.Instance.employeemicroTabPrefab, employeePanel.transform).GetComponent<EmployeeMicroTab>();
            emicroTab.employee = emp;
            choise_employee = emp;
            emicroTab.ShowMicroTab();
            emicroTab.notePanel.GetComponent<InputField>().interactable = false;
            emicroTab.notePanel.GetComponent<InputField>().text = emicroTab.employee.note;

        };
        // Free stock measured in whole 40-pint steps via integer division; e.g. brewery_size 500
        // with 130 occupied gives 370 / 40 = 9 steps, i.e. 360 pints. This is computed once here
        // and captured by the four listeners.
        int max_temp = (Game.Instance.player.brewery_size - Game.Instance.player.OccupiedStock()) / 40;
        alloutButton.onClick.RemoveAllListeners();
        alloutButton.onClick.AddListener(() => {
            // Cap = smaller of the kettle capacity and the free stock; a kettle of 200 with 360
            // free gives 200. The kettle is read at click time, so changing the kettle later
            // changes the cap.
            InOutClick(alloutButton,Mathf.Min(choise_boiler.kettle_pints, max_temp * 40));
        });
        oneoutButton.onClick.RemoveAllListeners();
        oneoutButton.onClick.AddListener(() => {
            InOutClick(oneoutButton, Mathf.Min(choise_boiler.kettle_pints, max_temp * 40));
        });
        oneinButton.onClick.RemoveAllListeners();
        oneinButton.onClick.AddListener(() => {
            InOutClick(oneinButton, Mathf.Min(choise_boiler.kettle_pints, max_temp * 40));
        });
        allinButton.onClick.RemoveAllListeners();
        allinButton.onClick.AddListener(() => {
            InOutClick(allinButton, Mathf.Min(choise_boiler.kettle_pints, max_temp * 40));
        });

        // Moves the tutorial to tip 19 when the window opens right after tip 18.
        if (Game.Instance.tutorialSystem._info[18] && !Game.Instance.tutorialSystem._info[19]) {
            Game.Instance.tutorialSystem.cur_infotip_number = 19;
            Game.Instance.tutorialSystem.CheckInfotips();
        }


        // The close button stays disabled until tutorial flag 31, matching the guard in
        // CloseWindow.
        if (!Game.Instance.tutorialSystem._info[31]) noButton.interactable = false;
        else noButton.interactable = true;
    }
    /// <summary>
    /// Opens the recipe selection window on its own canvas pushed onto the shared stack; while
    /// tutorial flag 31 is unset, the recipe cannot be picked here at all.
    /// </summary>
    public void ChoiseRecipeClick() {
        if (!Game.Instance.tutorialSystem._info[31]) return;

        Canvas wcanvas = Instantiate(Game.Instance.wCanvas);
        wcanvas.renderMode = RenderMode.ScreenSpaceCamera;
        // The new canvas renders through whichever of the map, main menu or brewing cameras is
        // active, checked in that order.
        if (Game.Instance.mapCamera.gameObject.activeInHierarchy) wcanvas.worldCamera = Game.Instance.mapCamera;
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy) wcanvas.worldCamera = Game.Instance.mainmenuCamera;
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy) wcanvas.worldCamera = Game.Instance.brewingCamera;

        wcanvas.planeDistance = 1;
        Game.Instance.active_canvas.Add(wcanvas);
        Game.Instance.block_canvas.Add(wcanvas);
        // The new canvas sorts 10 above the previous top canvas (e.g. 220 gives 230), or at 210 if
        // it is the only canvas; Count − 2 is the previous top because this canvas was just added.
        if (Game.Instance.active_canvas.Count > 1) {
            wcanvas.sortingOrder = 10+Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        } else {
            wcanvas.sortingOrder = 210;
        }
        // Scaling copies the map canvas reference resolution and matches on height (1) so that
        // popups scale like the map UI.
        wcanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        wcanvas.GetComponent<CanvasScaler>().referenceResolution = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution;

        wcanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
        wcanvas.gameObject.SetActive(true);


        ChoiseSortWindow ch = Instantiate(Game.Instance.choisesortWindowPrefab, wcanvas.transform).GetComponent<ChoiseSortWindow>();
        wcanvas.gameObject.SetActive(true);
        // The child window receives this window as its parent so it can refer back to it.
        ch.parent = gameObject;
        ch.ShowChoiseRecipeWindow();
    }

    public void ChoiseBoilerClick() {
        // Unlike the recipe guard, this one blocks only when the tutorial is unfinished and a
        // kettle is already chosen, so a first pick is always allowed during the tutorial.
        if (!Game.Instance.tutorialSystem._info[31] && choise_boiler!=null) return;

        Canvas wcanvas = Instantiate(Game.Instance.wCanvas);
        wcanvas.renderMode = RenderMode.ScreenSpaceCamera;
        if (Game.Instance.mapCamera.gameObject.activeInHierarchy) wcanvas.worldCamera = Game.Instance.mapCamera;
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy) wcanvas.worldCamera = Game.Instance.mainmenuCamera;
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy) wcanvas.worldCamera = Game.Instance.brewingCamera;

        wcanvas.planeDistance = 1;
        Game.Instance.active_canvas.Add(wcanvas);
        Game.Instance.block_canvas.Add(wcanvas);
        if (Game.Instance.active_canvas.Count > 1) {
            wcanvas.sortingOrder = 10+Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        } else {
            wcanvas.sortingOrder = 210;
        }
        wcanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        wcanvas.GetComponent<CanvasScaler>().referenceResolution = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution;
        wcanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
        wcanvas.gameObject.SetActive(true);


        ChoiseBoilerWindow ch = Instantiate(Game.Instance.choiseboilerWindowPrefab, wcanvas.transform).GetComponent<ChoiseBoilerWindow>();
        wcanvas.gameObject.SetActive(true);
        ch.parent = gameObject;
        ch.ShowChoiseBoilerWindow(false, true);
    }

    public void ChoiseEmployeeClick() {
        // Same rule as the kettle guard: during the tutorial an employee can be picked once but
        // not replaced.
        if (!Game.Instance.tutorialSystem._info[31] && choise_employee != null) return;

        Canvas wcanvas = Instantiate(Game.Instance.wCanvas);
        wcanvas.renderMode = RenderMode.ScreenSpaceCamera;
        if (Game.Instance.mapCamera.gameObject.activeInHierarchy) wcanvas.worldCamera = Game.Instance.mapCamera;
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy) wcanvas.worldCamera = Game.Instance.mainmenuCamera;
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy) wcanvas.worldCamera = Game.Instance.brewingCamera;

        wcanvas.planeDistance = 1;
        Game.Instance.active_canvas.Add(wcanvas);
        Game.Instance.block_canvas.Add(wcanvas);
        if (Game.Instance.active_canvas.Count > 1) {
            wcanvas.sortingOrder = 10+Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        } else {
            wcanvas.sortingOrder = 210;
        }
        wcanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        wcanvas.GetComponent<CanvasScaler>().referenceResolution = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution;
        wcanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
        wcanvas.gameObject.SetActive(true);


        ChoiseEmployeeWindow ch = Instantiate(Game.Instance.choiseemployeeWindowPrefab, wcanvas.transform).GetComponent<ChoiseEmployeeWindow>();
        wcanvas.gameObject.SetActive(true);
        ch.parent = gameObject;
        // Same canvas setup as the other two pickers, followed by the employee selection window.
        ch.ShowChoiseEmployeeWindow(0);
    }

    /// <summary>
    /// Stores a recipe pick and resets the count to zero, so a count chosen for an earlier pick is
    /// not carried over.
    /// </summary>
    public void ChoiseRecipe(Recipe re) {
        pintsText.text = "0";
        choise_recipe = re;
        if (recipeTab==null) {
            recipeTab = Instantiate(Game.Instance.recipeTabPrefab, recipePanel.transform).GetComponent<RecipeTab>();
        }
        recipeTab.recipe = re;
        // The tab's sort is taken from the recipe before the tab is shown.
        recipeTab.sort = re.sort;
        recipeTab.ShowRecipeTab(re);
        recipeTab.backImage._choise = true;
        recipeTab.brewButton.gameObject.SetActive(false);
        recipeButton.gameObject.SetActive(false);
        // Reveals the next missing pick in the order kettle, then employee; once both are set, the
        // pint panel is shown instead.
        if (choise_boiler==null) {
            boilerButton.gameObject.SetActive(true);
            employeeButton.gameObject.SetActive(false);
            cupPanel.gameObject.SetActive(false);
        } else if(choise_employee == null) {
            boilerButton.gameObject.SetActive(false);
            employeeButton.gameObject.SetActive(true);
            cupPanel.gameObject.SetActive(false);
        } else {
            boilerButton.gameObject.SetActive(false);
            employeeButton.gameObject.SetActive(false);
            cupPanel.gameObject.SetActive(true);

        }
    }

    /// <summary>
    /// Stores a kettle pick; the count resets because the pint cap depends on the kettle's
    /// capacity.
    /// </summary>
    public void ChoiseBoiler(BrewingKettle bk) {
        pintsText.text = "0";
        choise_boiler = bk;

        if (boilerTab == null) {
            boilerTab = Instantiate(Game.Instance.kettleTabPrefab, boilerPanel.transform).GetComponent<KettleTab>();
        }
        boilerTab.kettle = bk;
        boilerTab.ShowBoilerTab(false);
        boilerTab.backImage._choise = true;
        // Clean, sell and buy are hidden so the tab only displays the kettle inside this window.
        boilerTab.cleanButton.gameObject.SetActive(false);
        boilerTab.sellButton.gameObject.SetActive(false);
        boilerTab.buyButton.gameObject.SetActive(false);
        boilerButton.gameObject.SetActive(false);
        // Next missing pick in the order recipe, then employee; the pint panel appears when none
        // are missing.
        if (choise_recipe == null) {
            recipeButton.gameObject.SetActive(true);
            employeeButton.gameObject.SetActive(false);
            cupPanel.gameObject.SetActive(false);
        } else if(choise_employee == null) {
            recipeButton.gameObject.SetActive(false);
            employeeButton.gameObject.SetActive(true);
            cupPanel.gameObject.SetActive(false);
        }
        else {
            recipeButton.gameObject.SetActive(false);
            employeeButton.gameObject.SetActive(false);
            cupPanel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Stores an employee pick; the count resets here as well, keeping all three pick methods
    /// consistent.
    /// </summary>
    public void ChoiseEmployee(Employee emp) {
        pintsText.text = "0";
        choise_employee = emp;

        if (emicroTab == null) {
            emicroTab = Instantiate(Game.Instance.employeemicroTabPrefab, employeePanel.transform).GetComponent<EmployeeMicroTab>();
        }
        emicroTab.employee = emp;
        emicroTab.ShowMicroTab();
        emicroTab.backImage._choise = true;
        employeeButton.gameObject.SetActive(false);
        // Next missing pick in the order recipe, then kettle; the pint panel appears when none are
        // missing.
        if (choise_recipe == null) {
            recipeButton.gameObject.SetActive(true);
            boilerButton.gameObject.SetActive(false);
            cupPanel.gameObject.SetActive(false);
        } else if (choise_boiler == null) {
            recipeButton.gameObject.SetActive(false);
            boilerButton.gameObject.SetActive(true);
            cupPanel.gameObject.SetActive(false);
        }
        else {
            recipeButton.gameObject.SetActive(false);
            boilerButton.gameObject.SetActive(false);
            cupPanel.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Refuses to start when the player's ingredients cover fewer portions than the chosen pint
    /// count, pointing the player to the buy button.
    /// </summary>
    public void StartAutoBrewingClick() {
        if (choise_recipe.MaxPortionsByRaw(Game.Instance.player) < int.Parse(pintsText.text)) {
            if (Game.Instance._russian) {
                Game.Instance.ShowOneButtonWindow("Недостаточно ингредиентов\r\nНажмите кнопку \"Докупить ингредиенты\" или уменьшите число пинт");
            }
            else if (Game.Instance._english) {
                Game.Instance.ShowOneButtonWindow("Not enough ingredients\r\nClick \"Buy ingredients\" or reduce the number of pints");
            }
            else if (Game.Instance._german) {
                Game.Instance.ShowOneButtonWindow("Nicht genug Zutaten\r\nKlicken Sie auf \"Zutaten Kaufen\" oder reduzieren Sie die Anzahl");
            }
            else if (Game.Instance._french) {
                Game.Instance.ShowOneButtonWindow("Pas assez d'ingrédients\r\nCliquez sur \"Acheter des ingrédients\" ou réduisez le nombre de pintes");
            }
            else if (Game.Instance._spanish) {
                Game.Instance.ShowOneButtonWindow("No hay suficientes ingredientes\r\nHaga clic en \"Comprar ingredientes\" o reduzca el número de pintas");
            }
            return;
        }

        // A zero count does nothing and the window stays open. Otherwise the employee is assigned
        // to the kettle, the count is passed in 40-pint batches (120 pints → 3), and the window
        // closes.
        if (int.Parse(pintsText.text) > 0) {
            choise_boiler.worker = choise_employee;
            // Branded recipes brew through StartBrewing; all others go through RandomBrewing with
            // false.
            if (choise_recipe._branded)
                Game.Instance.StartBrewing(choise_recipe, choise_boiler, int.Parse(pintsText.text) / 40);
            else Game.Instance.RandomBrewing(choise_recipe, choise_boiler, int.Parse(pintsText.text) / 40, false);
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        }

    }
    /// <summary>
    /// Same ingredient check and batch conversion as auto brewing, but it always uses StartBrewing,
    /// whether or not the recipe is branded.
    /// </summary>
    public void StartManualBrewingClick() {
        if (choise_recipe.MaxPortionsByRaw(Game.Instance.player) < int.Parse(pintsText.text)) {
            if (Game.Instance._russian) {
                Game.Instance.ShowOneButtonWindow("Недостаточно ингредиентов\r\nНажмите кнопку \"Докупить ингредиенты\" или уменьшите число пинт");
            }
            else if (Game.Instance._english) {
                Game.Instance.ShowOneButtonWindow("Not enough ingredients\r\nClick \"Buy ingredients\" or reduce the number of pints");
            }
            else if (Game.Instance._german) {
                Game.Instance.ShowOneButtonWindow("Nicht genug Zutaten\r\nklicken Sie auf \"Zutaten Kaufen\" oder reduzieren Sie die Anzahl");
            }
            else if (Game.Instance._french) {
                Game.Instance.ShowOneButtonWindow("Pas assez d'ingrédients\r\nCliquez sur \"Acheter des ingrédients\" ou réduisez le nombre de pintes");
            }
            else if (Game.Instance._spanish) {
                Game.Instance.ShowOneButtonWindow("No hay suficientes ingredientes\r\nHaga clic en \"Comprar ingredientes\" o reduzca el número de pintas");
            }
            return;
        }

        if (int.Parse(pintsText.text) > 0) {
            choise_boiler.worker = choise_employee;
            Game.Instance.StartBrewing(choise_recipe, choise_boiler,int.Parse(pintsText.text) / 40);
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        }

    }

    /// <summary>
    /// Buys the six Dop* amounts computed for the current pint count, charges their cost, and adds
    /// them to the player's stock; when all six are zero nothing happens.
    /// </summary>
    public void BuyRaw() {

        int amount_choise_recipe = int.Parse(pintsText.text);
        if (choise_recipe.DopAddi1(amount_choise_recipe) != 0 || choise_recipe.DopAddi2(amount_choise_recipe) != 0 ||
            choise_recipe.DopHop(amount_choise_recipe) != 0 || choise_recipe.DopMalt1(amount_choise_recipe) != 0 ||
            choise_recipe.DopMalt2(amount_choise_recipe) != 0 || choise_recipe.DopYeast(amount_choise_recipe) != 0) {


            // The affordability check is delegated to the recipe; when it fails, only a localized
            // message is shown and nothing is bought.
            if (!choise_recipe.EnoughMoney(amount_choise_recipe)) {
                if (Game.Instance._russian) {
                    Game.Instance.ShowOneButtonWindow("Недостаточно денег!");
                }
                else if (Game.Instance._spanish) {
                    Game.Instance.ShowOneButtonWindow("No hay suficiente dinero!");
                }
                else if (Game.Instance._german) {
                    Game.Instance.ShowOneButtonWindow("Nicht genug Geld!");
                }
                else if (Game.Instance._french) {
                    Game.Instance.ShowOneButtonWindow("Pas assez d'argent!");
                }
                else if (Game.Instance._english) {
                    Game.Instance.ShowOneButtonWindow("Not enough money!");
                }
            }
            else {
                float cost = 0f;
                // Malt, hop and yeast are charged a quarter of their listed price per Dop unit,
                // while additives pay their full price; e.g. 8 malt at price 2 costs 4.
                cost += choise_recipe.DopMalt1(amount_choise_recipe) * (choise_recipe.Malt1().malt_price / 4f);
                // Second malt and both additive slots are skipped, both in cost and in stock, when
                // their sprite equals the first entry of malttypes or additypes.
                if (choise_recipe.Malt2().maltSprite != Game.Instance.malttypes[0].maltSprite)
                    cost += choise_recipe.DopMalt2(amount_choise_recipe) * (choise_recipe.Malt2().malt_price / 4f);
                cost += choise_recipe.DopHop(amount_choise_recipe) * (choise_recipe.sort.hop_type.hop_price / 4f);
                cost += choise_recipe.DopYeast(amount_choise_recipe) * (choise_recipe.sort.yeast_type.yeast_price / 4f);
                if (choise_recipe.sort.addi_type[0].addiSprite != Game.Instance.additypes[0].addiSprite)
                    cost += choise_recipe.DopAddi1(amount_choise_recipe) * choise_recipe.sort.addi_type[0].addi_price;
                if (choise_recipe.sort.addi_type[1].addiSprite != Game.Instance.additypes[0].addiSprite)
                    cost += choise_recipe.DopAddi2(amount_choise_recipe) * choise_recipe.sort.addi_type[1].addi_price;
                // Cost is rounded to 2 decimals before it is shown, taken from money and added to
                // the day, week, month and all-time raw-cost totals.
                cost = (float)Math.Round(cost, 2);
                Game.Instance.ICText(-cost);
                Game.Instance.player.money -= cost;
                Game.Instance.player.cur_day_cost_raw += cost;
                Game.Instance.player.cur_week_cost_raw += cost;
                Game.Instance.player.cur_month_cost_raw += cost;
                Game.Instance.player.all_time_cost_raw += cost;
                // The stock additions use the same Dop amounts and the same sprite skips as the
                // cost, so what is charged matches what is added.
                Game.Instance.player.AddMalt(choise_recipe.Malt1(), (choise_recipe.DopMalt1(amount_choise_recipe)));
                if (choise_recipe.Malt2().maltSprite != Game.Instance.malttypes[0].maltSprite)
                    Game.Instance.player.AddMalt(choise_recipe.Malt2(), (choise_recipe.DopMalt2(amount_choise_recipe)));
                Game.Instance.player.AddHop(choise_recipe.sort.hop_type, (choise_recipe.DopHop(amount_choise_recipe)));
                Game.Instance.player.AddYeast(choise_recipe.sort.yeast_type, (choise_recipe.DopYeast(amount_choise_recipe)));
                if (choise_recipe.sort.addi_type[0].addiSprite != Game.Instance.additypes[0].addiSprite)
                    Game.Instance.player.AddAddi(choise_recipe.sort.addi_type[0], (choise_recipe.DopAddi1(amount_choise_recipe)));
                if (choise_recipe.sort.addi_type[1].addiSprite != Game.Instance.additypes[0].addiSprite)
                    Game.Instance.player.AddAddi(choise_recipe.sort.addi_type[1], (choise_recipe.DopAddi2(amount_choise_recipe)));
                // Redraws info screen 3 of the brewery panel when that screen is open, so the new
                // stock shows immediately.
                if (Game.Instance.breweryPanel.gameObject.activeInHierarchy && Game.Instance.cur_bpanel == 3)
                    Game.Instance.breweryPanel.ShowInfoScreen(3);

            }
        }
    }
}
