/*
 * Shows the result of a finished wort brew and handles what follows it. ShowReadyBeerWindow fills
 * localized texts, a preview BeerTab and the quality-change label, then wires the confirm button
 * to play a click and call CloseWindow. For the sort whose logo matches Game.Instance.sorts[0], it
 * also adds AfterSwill while player._swill is false. CloseWindow undoes tutorial, camera, canvas
 * and brewing-screen state, all held on the Game.Instance singleton. ShowMakeBrandWindow checks
 * brand limits before opening a MakeBrandWindow on its own canvas. AfterSwill builds a
 * fixed-quality batch, records production statistics, restarts the kettle and passes the new beer
 * back to Game.Instance.ShowReadyBeerWindow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ReadyBeerWindow : MonoBehaviour
{
    /// <summary>
    /// Set by ShowReadyBeerWindow to the tab instantiated under tabPanel; replaced on each call.
    /// </summary>
    public BeerTab beertab;
    public Text headText;
    public Button yesButton;
    public Text infoText;
    public Image brandPanel;
    public Text brandText;
    public Button makebrandButton;
    public RectTransform tabPanel;
    public Text makebrandinfoText;
    /// <summary>
    /// Shows the signed quality change passed to ShowReadyBeerWindow as a percentage.
    /// </summary>
    public Text lowText;

    /// <summary>
    /// Tears down the window and its canvas and restores the screen underneath. A canvas named
    /// "BrewingCanvas" is only hidden and delisted, because it is reused; any other canvas is
    /// destroyed.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas)
    {
        if (Game.Instance.infotip != null)
        {
            // The infotip is destroyed only while it shows tutorial text 30 and tutorial flag 31
            // is set, so other infotips survive the close.
            if (Game.Instance.infotip.infoText.text == Game.Instance.tutorialSystem.info_str[30] && Game.Instance.tutorialSystem._info[31])
            {
                if (Game.Instance.infotip.aim != null)
                {
                    Destroy(Game.Instance.infotip.aim.gameObject);
                }
                Destroy(Game.Instance.infotip.gameObject);
            }
        }

        // Once tutorial flag 31 is set, closing over the brewing canvas switches the view back to
        // the map camera.
        if (Game.Instance.tutorialSystem._info[31] == true && canvas.name == "BrewingCanvas")
        {
            Game.Instance.mapCamera.gameObject.SetActive(true);
            Game.Instance.brewingCamera.gameObject.SetActive(false);
            Game.Instance.brewingCanvas.gameObject.SetActive(false);
        }

        // Only the first canvas in active_canvas is inspected; a DialogWindow there is closed in
        // preference to a ChoiseRecipeWindow.
        if (Game.Instance.active_canvas.Count != 0)
        {
            if (Game.Instance.active_canvas[0].GetComponentInChildren<DialogWindow>() != null)
            {
                Game.Instance.active_canvas[0].GetComponentInChildren<DialogWindow>().CloseWindow(Game.Instance.active_canvas[0].GetComponentInChildren<DialogWindow>().gameObject, Game.Instance.active_canvas[0]);
            }
            else if (Game.Instance.active_canvas[0].GetComponentInChildren<ChoiseRecipeWindow>() != null)
            {
                Game.Instance.active_canvas[0].GetComponentInChildren<ChoiseRecipeWindow>().CloseWindow(Game.Instance.active_canvas[0].GetComponentInChildren<ChoiseRecipeWindow>().gameObject, Game.Instance.active_canvas[0]);
            }
        }

        // Refreshes whichever of the two panels is visible so it reflects the finished brew.
        if (Game.Instance.breweryPanel.gameObject.activeInHierarchy)
        {
            Game.Instance.breweryPanel.ShowInfoScreen(Game.Instance.cur_bpanel);
        }

        if (Game.Instance.managementPanel.gameObject.activeInHierarchy)
        {
            Game.Instance.managementPanel.ShowInfoScreen(Game.Instance.cur_mpanel);
        }

        // Restores full music volume.
        Game.Instance.musicSource.volume = 1f;

        if (Game.Instance.tutorialSystem._info[31])
        {
            // Moves the brewing camera left by its own view width, computed as orthographicSize *
            // 2 * aspect. With size 5 at 1920x1080 this gives 10 * 1920 / 1080 ≈ 17.78, so x =
            // -17.78.
            Game.Instance.brewingCamera.transform.position = new Vector3(-(Game.Instance.brewingCamera.orthographicSize * 2f * Screen.width / Screen.height), 0f, -10f);
            Game.Instance.brewing_screen.greenlampSprite.gameObject.SetActive(false);
            Game.Instance.brewing_screen.arrow_decor.transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
            if (Game.Instance.brewing_screen.picture != null)
            {
                Destroy(Game.Instance.brewing_screen.picture.gameObject);
            }
            // Empties the brewing screen's four per-brew lists so the next brew starts from
            // nothing.
            Game.Instance.brewing_screen.alcolist.Clear();
            Game.Instance.brewing_screen.sweetlist.Clear();
            Game.Instance.brewing_screen.crealist.Clear();
            Game.Instance.brewing_screen.quallist.Clear();
        }

        // Delisting happens before any Destroy so the shared lists never keep a reference to a
        // destroyed canvas.
        Game.Instance.active_canvas.Remove(canvas);
        Game.Instance.block_canvas.Remove(canvas);
        if (canvas.name != "BrewingCanvas")
        {
            Destroy(canvas.gameObject);
        }

        // Unblocks the cursor, which is blocked while this window is open.
        Game.Instance.kursor._blocked = false;

        if (window != null)
        {
            Destroy(window);
        }

        Game.Instance._loading = false;

        // Advances the tutorial to infotip 32 only once, the first close after flag 31 is set and
        // before flag 32 is set.
        if (Game.Instance.tutorialSystem._info[31] && !Game.Instance.tutorialSystem._info[32])
        {
            Game.Instance.breweryPanel.ShowInfoScreen(1);
            Game.Instance.tutorialSystem.cur_infotip_number = 32;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }

    /// <summary>
    /// Fills the window for a finished brew. _brand selects between the "signature recipe" label
    /// and the make-brand button. bs and bk are only kept for AfterSwill. qual_change is only shown
    /// in lowText.
    /// </summary>
    public void ShowReadyBeerWindow(Beer beer, bool _brand, BeerSort bs, BrewingKettle bk, float qual_change)
    {
        Game.Instance.brewing_screen.GetComponent<AudioSource>().PlayOneShot(Game.Instance.boiling_end_audio, Game.Instance.sound_volume);
        // Exactly one language flag is expected; if none is set, the texts keep their prefab
        // values.
        if (Game.Instance._russian == true)
        {
            headText.text = "Сусло сварено";
            // prepare_srok is divided by 24 and labelled in days; if it is integral the division
            // truncates, so 60 shows as 2.
            infoText.text = "Брожение сусла продлится " + (beer.sort.prepare_srok / 24).ToString() + " дн";
            brandText.text = "Сварено по фирменному рецепту";
        }
        else if (Game.Instance._english == true)
        {
            headText.text = "Beer wort has been brewed";
            infoText.text = "Fermentation of beer wort will lasts " + (beer.sort.prepare_srok / 24).ToString() + " d";
            brandText.text = "Signature recipe";
        }
        else if(Game.Instance._german == true)
        {
            headText.text = "Bierwürze wurde gebraut";
            infoText.text = "Gärung von Bierwürze dauert " + (beer.sort.prepare_srok / 24).ToString() + " T";
            brandText.text = "Markenrezept";
        }
        else if (Game.Instance._french == true)
        {
            headText.text = "Moût de bière a été cuit";
            infoText.text = "Fermentation du moût de bière dure " + (beer.sort.prepare_srok / 24).ToString() + " j";
            brandText.text = "Recette de marque";
        }
        else if (Game.Instance._spanish == true)
        {
            headText.text = "Mosto estaba cocido";
            infoText.text = "La fermentación del mosto durará " + (beer.sort.prepare_srok / 24).ToString() + " d";
            brandText.text = "Receta de marca";
        }

        // Clearing first keeps listeners from stacking when the same window is filled more than
        // once.
        yesButton.onClick.RemoveAllListeners();
        yesButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
        yesButton.onClick.AddListener(delegate { CloseWindow(this.gameObject, GetComponentInParent<Canvas>()); });
        // Listeners run in the order added: click sound, CloseWindow, then AfterSwill. AfterSwill
        // is added only while player._swill is false, and AfterSwill itself sets it to true, so
        // this follow-up brew happens at most once.
        if (Game.Instance.player._swill == false && beer.sort.logoSprite == Game.Instance.sorts[0].logoSprite)
        {
            yesButton.onClick.AddListener(delegate { AfterSwill(bs,bk); });
        }

        // A beer already brewed to a brand shows the label; otherwise the button opens
        // ShowMakeBrandWindow for this beer.
        if (_brand == true)
        {
            brandPanel.gameObject.SetActive(true);
            makebrandButton.gameObject.SetActive(false);
        }
        else
        {
            if (Game.Instance._russian == true)
            {
                makebrandinfoText.text = "Сделать фирменным рецептом";
            }
            else if (Game.Instance._english == true)
            {
                makebrandinfoText.text = "Make a signature recipe";
            }
            else if (Game.Instance._german == true)
            {
                makebrandinfoText.text = "Machen Sie eine Markenrezept";
            }
            else if (Game.Instance._french == true)
            {
                makebrandinfoText.text = "Faire une recette de marque";
            }
            else if (Game.Instance._spanish == true)
            {
                makebrandinfoText.text = "Hacer una receta de marca";
            }
            brandPanel.gameObject.SetActive(false);
            makebrandButton.gameObject.SetActive(true);
            makebrandButton.onClick.RemoveAllListeners();
            makebrandButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
            makebrandButton.onClick.AddListener(delegate { ShowMakeBrandWindow(beer); });
        }

        // The tab is a display-only preview: pour, arrival and price controls are hidden,
        // selection is off and the scale is reset to 1.
        GameObject bt = Instantiate(Game.Instance.beerTabPrefab, tabPanel.transform);
        beertab = bt.GetComponent<BeerTab>();
        beertab.beer = beer;

        beertab.ShowBeerTab(beer);
        beertab.nameText.text = beer.beer_name;
        beertab.pourButton.gameObject.SetActive(false);
        beertab.arriveText.gameObject.SetActive(false);
        beertab.backImage._choise = false;
        beertab.priceButton.gameObject.SetActive(false);
        beertab.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

        // The sign is written out and the magnitude appended, so -3.5 shows as "- 3.5 %" and 0
        // shows as "+ 0 %".
        if (qual_change < 0f)
        {
            lowText.text = "- " + Mathf.Abs(qual_change).ToString() + " %";
        }
        else
        {
            lowText.text = "+ " + Mathf.Abs(qual_change).ToString() + " %";
        }

        // Until tutorial flag 34 is set, branding stays hidden even when the else branch above
        // enabled it.
        if (Game.Instance.tutorialSystem._info[34] == false)
        {
            makebrandButton.gameObject.SetActive(false);
            makebrandinfoText.gameObject.SetActive(false);
        }

        // Below quality 50, while player._swill is false, the confirm button is hidden, so the
        // window cannot be closed with it, and tutorial infotip 28 is raised. Otherwise infotip 31
        // is raised the first time only.
        if (beer.quality < 50)
        {
            if (Game.Instance.player._swill == false)
            {
                yesButton.gameObject.SetActive(false);
                Game.Instance.tutorialSystem.cur_infotip_number = 28;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
        }
        else
        {
            if (Game.Instance.tutorialSystem._info[31] == false)
            {
                Game.Instance.tutorialSystem.cur_infotip_number = 31;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
        }
    }

    /// <summary>
    /// Opens the branding window for beer unless one of three checks fails; each failure shows a
    /// localized one-button message and returns.
    /// </summary>
    public void ShowMakeBrandWindow(Beer beer)
    {
        // A brand counts as a duplicate when both its sort and its quality equal the beer's.
        foreach(Recipe r in Game.Instance.player.brands)
        {
            if (r.sort == beer.sort && r.quality == beer.quality)
            {
                if(Game.Instance._russian == true)
                {
                    Game.Instance.ShowOneButtonWindow("У вас уже есть аналогичный фирменный рецепт!");
                }
                else if (Game.Instance._english == true)
                {
                    Game.Instance.ShowOneButtonWindow("You already have a similar signature recipe!");
                }
                else if (Game.Instance._german == true)
                {
                    Game.Instance.ShowOneButtonWindow("Sie haben bereits ein ähnliches Markenrezept!");
                }
                else if(Game.Instance._french == true)
                {
                    Game.Instance.ShowOneButtonWindow("Vous avez déjà une recette de marque similaire!");
                }
                else if (Game.Instance._spanish == true)
                {
                    Game.Instance.ShowOneButtonWindow("Usted ya tiene una receta de marca similar!");
                }
                return;
            }
        }

        // Beers whose sort logo matches the first entry of Game.Instance.sorts cannot be branded.
        if (beer.sort.logoSprite == Game.Instance.sorts[0].logoSprite)
        {
            if (Game.Instance._russian == true)
            {
                Game.Instance.ShowOneButtonWindow("Нельзя сделать фирменным рецепт пойла");
            }
            else if (Game.Instance._english == true)
            {
                Game.Instance.ShowOneButtonWindow("You can't make a signature recipe of swill");
            }
            else if (Game.Instance._german == true)
            {
                Game.Instance.ShowOneButtonWindow("Sie können keine Markenrezept von Gesöff machen");
            }
            else if (Game.Instance._french == true)
            {
                Game.Instance.ShowOneButtonWindow("Vous ne pouvez pas faire une recette de barbotage de marque");
            }
            else if (Game.Instance._spanish == true)
            {
                Game.Instance.ShowOneButtonWindow("No puedes hacer une receta de brebaje de marca".Replace("une receta", "una receta"));
            }
            return;
        }

        // A player can hold at most 15 brands; at 15 or more, only the limit message is shown.
        if (Game.Instance.player.brands.Count < 15)
        {
            Canvas brandcanvas = Instantiate(Game.Instance.wCanvas);
            brandcanvas.renderMode = RenderMode.ScreenSpaceCamera;
            // Renders on whichever of the map, main-menu or brewing cameras is active, checked in
            // that order; if none is active, the canvas keeps its prefab camera.
            if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
            {
                brandcanvas.worldCamera = Game.Instance.mapCamera;
            }
            else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
            {
                brandcanvas.worldCamera = Game.Instance.mainmenuCamera;
            }
            else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
            {
                brandcanvas.worldCamera = Game.Instance.brewingCamera;
            }
            brandcanvas.planeDistance = 1f;
            Game.Instance.active_canvas.Add(brandcanvas);
            Game.Instance.block_canvas.Add(brandcanvas);
            // The new canvas is already in the list, so Count - 2 is the previous top canvas, and
            // the new one sorts 10 above it. A previous order of 210 gives 220; an otherwise empty
            // list gives 210.
            if (Game.Instance.active_canvas.Count > 1)
            {
                brandcanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
            }
            else
            {
                brandcanvas.sortingOrder = 210;
            }
            brandcanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            // Copies the map canvas reference resolution and matches on height, so this window
            // scales like the map UI.
            brandcanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
            brandcanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
            brandcanvas.gameObject.SetActive(true);

            GameObject b = Instantiate(Game.Instance.makebrandWindowPrefab, brandcanvas.transform);
            MakeBrandWindow brand = b.GetComponent<MakeBrandWindow>();
            brandcanvas.gameObject.SetActive(true);

            brand.ShowMakeBrandWindow(beer);
        }
        else
        {
            if (Game.Instance._russian == true)
            {
                Game.Instance.ShowOneButtonWindow("Вы изучили максимально возможное количество фирменных рецептов");
            }
            else if (Game.Instance._english == true)
            {
                Game.Instance.ShowOneButtonWindow("You have the maximum possible number of signature recipes");
            }
            else if (Game.Instance._german == true)
            {
                Game.Instance.ShowOneButtonWindow("Sie haben die maximal mögliche Anzahl der Markenrezepte");
            }
            else if (Game.Instance._french == true)
            {
                Game.Instance.ShowOneButtonWindow("Vous avez le nombre maximum possible de recettes de marque");
            }
            else if (Game.Instance._spanish == true)
            {
                Game.Instance.ShowOneButtonWindow("Usted tiene el máximo número posible de recetas de marca");
            }
        }
    }

    /// <summary>
    /// Starts a follow-up brew in kettle k of sort s. The beer is built directly rather than from a
    /// recipe, with quality 75 and 40 pints.
    /// </summary>
    public void AfterSwill(BeerSort s, BrewingKettle k)
    {
        // The kettle's worker is captured before StopCB and reassigned before StartBrewing, so the
        // new brew runs with the same employee.
        Employee w = k.worker;
        // Setting the flag stops ShowReadyBeerWindow from adding this handler again and lifts its
        // under-50 quality lock.
        Game.Instance.player._swill = true;
        k.StopCB();
        // Requires a scene object named "Beers" as the parent of new beer objects.
        Beer beer = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
        beer.sort = s;
        beer.beer_name = s.sort_name;
        beer.current_price = s.fix_price;
        // French shares the English note text.
        if (Game.Instance._russian == true)
        {
            beer.beer_note = "Для заметок";
        }
        else if (Game.Instance._english == true || Game.Instance._french == true)
        {
            beer.beer_note = "Note";
        }
        else if (Game.Instance._german == true)
        {
            beer.beer_note = "Notiz";
        }
        else if (Game.Instance._spanish == true)
        {
            beer.beer_note = "Nota";
        }
        beer.current_srok = s.fix_srok;
        beer.quality = 75;
        // If these bounds are integers, Unity's int Random.Range excludes the maximum, so the +1
        // makes the upper bound reachable: bounds 3 and 6 yield 3 through 6.
        beer.beer_alcohol = UnityEngine.Random.Range(s.sort_alcohol[0], (s.sort_alcohol[1] + 1));
        beer.beer_sweetness = UnityEngine.Random.Range(s.sort_sweetness[0], (s.sort_sweetness[1] + 1));
        beer.beer_creativity = UnityEngine.Random.Range(s.sort_creativity[0], (s.sort_creativity[1] + 1));
        beer.author = Game.Instance.player.company;
        beer.pints = 40;
        Game.Instance.player.AddSuslo(beer);
        // Pints go to the cheap, selected or elite counters for categories 0, 1 or 2; any other
        // category counts as exclusive. Day, week, month and all-time counters all grow together.
        if (beer.sort.sort_category == Game.Instance.categories[0])
        {
            Game.Instance.player.cur_day_produce_cheap = Game.Instance.player.cur_day_produce_cheap + beer.pints;
            Game.Instance.player.cur_week_produce_cheap = Game.Instance.player.cur_week_produce_cheap + beer.pints;
            Game.Instance.player.cur_month_produce_cheap = Game.Instance.player.cur_month_produce_cheap + beer.pints;
            Game.Instance.player.all_time_produce_cheap = Game.Instance.player.all_time_produce_cheap + beer.pints;
        }
        else if (beer.sort.sort_category == Game.Instance.categories[1])
        {
            Game.Instance.player.cur_day_produce_selected = Game.Instance.player.cur_day_produce_selected + beer.pints;
            Game.Instance.player.cur_week_produce_selected = Game.Instance.player.cur_week_produce_selected + beer.pints;
            Game.Instance.player.cur_month_produce_selected = Game.Instance.player.cur_month_produce_selected + beer.pints;
            Game.Instance.player.all_time_produce_selected = Game.Instance.player.all_time_produce_selected + beer.pints;
        }
        else if (beer.sort.sort_category == Game.Instance.categories[2])
        {
            Game.Instance.player.cur_day_produce_elite = Game.Instance.player.cur_day_produce_elite + beer.pints;
            Game.Instance.player.cur_week_produce_elite = Game.Instance.player.cur_week_produce_elite + beer.pints;
            Game.Instance.player.cur_month_produce_elite = Game.Instance.player.cur_month_produce_elite + beer.pints;
            Game.Instance.player.all_time_produce_elite = Game.Instance.player.all_time_produce_elite + beer.pints;
        }
        else
        {
            Game.Instance.player.cur_day_produce_exclusive = Game.Instance.player.cur_day_produce_exclusive + beer.pints;
            Game.Instance.player.cur_week_produce_exclusive = Game.Instance.player.cur_week_produce_exclusive + beer.pints;
            Game.Instance.player.cur_month_produce_exclusive = Game.Instance.player.cur_month_produce_exclusive + beer.pints;
            Game.Instance.player.all_time_produce_exclusive = Game.Instance.player.all_time_produce_exclusive + beer.pints;
        }
        // Quality is accumulated weighted by pints: 75 * 40 = 3000 per call.
        Game.Instance.player.cur_day_produce_qual = Game.Instance.player.cur_day_produce_qual + beer.quality * beer.pints;
        Game.Instance.player.cur_week_produce_qual = Game.Instance.player.cur_week_produce_qual + beer.quality * beer.pints;
        Game.Instance.player.cur_month_produce_qual = Game.Instance.player.cur_month_produce_qual + beer.quality * beer.pints;
        Game.Instance.player.all_time_produce_qual = Game.Instance.player.all_time_produce_qual + beer.quality * beer.pints;

        k.worker = w;
        // Brews the last entry of player.suslo, which is expected to be the one AddSuslo just
        // received.
        k.StartBrewing(Game.Instance.player.suslo[Game.Instance.player.suslo.Count - 1]);
        // Shows the result with no brand and a quality change of 0, so lowText reads "+ 0 %".
        Game.Instance.ShowReadyBeerWindow(Game.Instance.player.suslo[Game.Instance.player.suslo.Count - 1].beer, false, s, k, 0f);
    }
}
