/*
 * Drives a four-tab info window whose layout depends on the GameObject's name: the "BreweryScreen"
 * and "ManagementScreen" branches each write localized titles and pick their own sort buttons.
 * ShowInfoScreen opens the window, hides the special panel and may advance a tutorial tip. It then
 * writes the head-tab titles, shows one scroll view with its sort buttons, refreshes that view's
 * InfoPanel and clamps the scrollbars. UpSizeClick checks the brewery size cap and the player's
 * money before calling ShowDialogWindow. ShowDialogWindow builds a new overlay canvas, stacks it
 * above the others in Game.Instance.active_canvas and hosts a DialogWindow on it.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoScreen : MonoBehaviour
{
    /// <summary>
    /// Window title, rewritten in the current language each time ShowInfoScreen runs on a brewery
    /// or management screen.
    /// </summary>
    public Text mainheadText;
    public Button closeButton;
    /// <summary>
    /// The scroll view, content and scrollbar fields come in four numbered sets, one per tab. Each
    /// content object must carry an InfoPanel, because ShowInfoScreen calls
    /// GetComponent&lt;InfoPanel&gt;() on it without a null check.
    /// </summary>
    public ScrollRect scrollView1;
    public RectTransform content1;
    public Scrollbar scrollBar1;
    public ScrollRect scrollView2;
    public RectTransform content2;
    public Scrollbar scrollBar2;
    public ScrollRect scrollView3;
    public RectTransform content3;
    public Scrollbar scrollBar3;
    public ScrollRect scrollView4;
    public RectTransform content4;
    public Scrollbar scrollBar4;
    public Button panelButton1;
    public Button panelButton2;
    public Button panelButton3;
    public Button panelButton4;
    /// <summary>
    /// Shown on the brewery screen only after tutorial flag 87 is set, and it starts UpSizeClick.
    /// </summary>
    public Button upsizeButton;
    /// <summary>
    /// Visible only on tab 3 of a non-brewery screen. Its text is the month's most and least
    /// popular color names.
    /// </summary>
    public Text trendsText;
    /// <summary>
    /// Hidden every time ShowInfoScreen opens the window, whatever tab is chosen.
    /// </summary>
    public SpecialPanel specialpanel;

    /// <summary>
    /// The sort buttons from here to sroksortButton, plus the two below, belong to the brewery
    /// screen and are switched on or off per tab.
    /// </summary>
    public Button qualsortButton;
    public Button pintssortButton;
    public Button pricesortButton;
    public Button colorsortButton;
    public Button categsortButton;
    public Button alcosortButton;
    public Button sweetsortButton;
    public Button creasortButton;
    public Button sroksortButton;
    /// <summary>
    /// diffsortButton and fermsortButton appear only on brewery tab 2, where quality and pints
    /// sorting are hidden instead.
    /// </summary>
    public Button diffsortButton;
    public Button fermsortButton;
    /// <summary>
    /// The six buttons from here down belong to the management screen, and all six are visible only
    /// on its tab 2.
    /// </summary>
    public Button brewsortButton;
    public Button barsortButton;
    public Button prsortButton;
    public Button securesortButton;
    public Button taxsortButton;
    public Button agentsortButton;

    /// <summary>
    /// Hides the window and clears the cursor's _blocked flag. It leaves cur_bpanel and cur_mpanel
    /// as they were.
    /// </summary>
    public void ClosePanel()
    {
        gameObject.SetActive(false);
        Game.Instance.kursor._blocked = false;
    }

    /// <summary>
    /// Passes n straight to ShowInfoScreen with no extra work.
    /// </summary>
    public void ShowInfoScreenClick(int n)
    {
        ShowInfoScreen(n);
    }

    /// <summary>
    /// n picks the tab: 1, 2 and 3 map to their scroll views, and any other value (0, 5 or
    /// negative) falls into the tab 4 branch. The steps run in this order: activate the window, run
    /// the tutorial check, set the titles, set tab visibility, refresh the panel, clamp the
    /// scrollbars.
    /// </summary>
    public void ShowInfoScreen(int n)
    {
        gameObject.SetActive(true);
        specialpanel.gameObject.SetActive(false);
        // Fires once in the tutorial sequence: only when tip 2 is marked and tip 3 is not, it sets
        // tip 3 as current and lets CheckInfotips handle it.
        if (Game.Instance.tutorialSystem._info[2] && !Game.Instance.tutorialSystem._info[3])
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 3;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
        // The branch is chosen by GameObject name. A screen with any other name skips titles and
        // the cur_* update, but the tab code below still uses its else branches, which touch
        // trendsText and the management sort buttons.
        if (gameObject.name == "BreweryScreen")
        {
            // Stores n as given, so an out-of-range value such as 7 is stored even though tab 4 is
            // what shows.
            Game.Instance.cur_bpanel = n;
            if (Game.Instance.tutorialSystem._info[87])
            {
                upsizeButton.gameObject.SetActive(true);
            } else
            {
                upsizeButton.gameObject.SetActive(false);
            }
            // Language flags are tested in a fixed order and the first true one wins. If none is
            // set, the title and tab texts keep whatever they held before.
            if (Game.Instance._russian)
            {
                mainheadText.text = "ПИВОВАРНЯ";
                // The brewery layout expects two head tabs on contents 1 and 2, one on content 3
                // and three on content 4. Fewer entries in headtabs would throw an index error.
                content1.GetComponent<InfoPanel>().headtabs[0].headText.text = "Готовое пиво";
                content1.GetComponent<InfoPanel>().headtabs[1].headText.text = "Сусло";
                content2.GetComponent<InfoPanel>().headtabs[0].headText.text = "Изученные рецепты";
                content2.GetComponent<InfoPanel>().headtabs[1].headText.text = "Неизученные рецепты";
                content3.GetComponent<InfoPanel>().headtabs[0].headText.text = "Ингредиенты";
                content4.GetComponent<InfoPanel>().headtabs[0].headText.text = "Пивоваренные котлы";
                content4.GetComponent<InfoPanel>().headtabs[1].headText.text = "Автомобили";
                content4.GetComponent<InfoPanel>().headtabs[2].headText.text = "Улучшение пивоварни";
            }
            else if (Game.Instance._english)
            {
                mainheadText.text = "BREWERY";
                content1.GetComponent<InfoPanel>().headtabs[0].headText.text = "Beer";
                content1.GetComponent<InfoPanel>().headtabs[1].headText.text = "Beer Wort";
                content2.GetComponent<InfoPanel>().headtabs[0].headText.text = "Learned Recipes";
                content2.GetComponent<InfoPanel>().headtabs[1].headText.text = "Unlearned Recipes";
                content3.GetComponent<InfoPanel>().headtabs[0].headText.text = "Ingredients";
                content4.GetComponent<InfoPanel>().headtabs[0].headText.text = "Brewery Tanks";
                content4.GetComponent<InfoPanel>().headtabs[1].headText.text = "Cars";
                content4.GetComponent<InfoPanel>().headtabs[2].headText.text = "Brewery Upgrades";
            }
            else if (Game.Instance._german)
            {
                mainheadText.text = "BRAUEREI";
                content1.GetComponent<InfoPanel>().headtabs[0].headText.text = "Bier";
                content1.GetComponent<InfoPanel>().headtabs[1].headText.text = "Bierwürze";
                content2.GetComponent<InfoPanel>().headtabs[0].headText.text = "Gelernte Rezepte";
                content2.GetComponent<InfoPanel>().headtabs[1].headText.text = "Ungelernte Rezepte";
                content3.GetComponent<InfoPanel>().headtabs[0].headText.text = "Zutaten";
                content4.GetComponent<InfoPanel>().headtabs[0].headText.text = "Braukessel";
                content4.GetComponent<InfoPanel>().headtabs[1].headText.text = "Autos";
                content4.GetComponent<InfoPanel>().headtabs[2].headText.text = "Brauerei Upgrades";
            }
            else if (Game.Instance._french)
            {
                mainheadText.text = "BRASSERIE";
                content1.GetComponent<InfoPanel>().headtabs[0].headText.text = "Bière";
                content1.GetComponent<InfoPanel>().headtabs[1].headText.text = "Moût de Bière";
                content2.GetComponent<InfoPanel>().headtabs[0].headText.text = "Recettes Étudiées";
                content2.GetComponent<InfoPanel>().headtabs[1].headText.text = "Recettes Inédites";
                content3.GetComponent<InfoPanel>().headtabs[0].headText.text = "Ingrédients";
                content4.GetComponent<InfoPanel>().headtabs[0].headText.text = "Cuves de Brassage";
                content4.GetComponent<InfoPanel>().headtabs[1].headText.text = "Voitures";
                content4.GetComponent<InfoPanel>().headtabs[2].headText.text = "Modernisation de la Brasserie";
            }
            else if (Game.Instance._spanish)
            {
                mainheadText.text = "CERVECERÍA";
                content1.GetComponent<InfoPanel>().headtabs[0].headText.text = "Cerveza";
                content1.GetComponent<InfoPanel>().headtabs[1].headText.text = "Mosto";
                content2.GetComponent<InfoPanel>().headtabs[0].headText.text = "Recetas Estudiadas";
                content2.GetComponent<InfoPanel>().headtabs[1].headText.text = "Recetas no Estudiadas";
                content3.GetComponent<InfoPanel>().headtabs[0].headText.text = "Ingredientes";
                content4.GetComponent<InfoPanel>().headtabs[0].headText.text = "Calderas de Cerveza";
                content4.GetComponent<InfoPanel>().headtabs[1].headText.text = "Coches";
                content4.GetComponent<InfoPanel>().headtabs[2].headText.text = "Mejora de la Cervecería";
            }
        } else if (gameObject.name == "ManagementScreen")
        {
            Game.Instance.cur_mpanel = n;
            if (Game.Instance._russian)
            {
                mainheadText.text = "УПРАВЛЕНИЕ";
                content1.GetComponent<InfoPanel>().headtabs[0].headText.text = "Районы и пабы";
                content2.GetComponent<InfoPanel>().headtabs[0].headText.text = "Персонал";
                content3.GetComponent<InfoPanel>().headtabs[0].headText.text = "Общая статистика";
                content4.GetComponent<InfoPanel>().headtabs[0].headText.text = "Конкуренты";
                // ind_color1 and ind_color2 index Game.Instance.colors directly, so both must be
                // valid indices whenever the management screen opens in any language.
                trendsText.text = "Тренды этого месяца:\r\n" + "Наибольшая популярность  -  " + Game.Instance.colors[Game.Instance.ind_color1].color_name + "\r\n" + "Наименьшая популярность  -  " + Game.Instance.colors[Game.Instance.ind_color2].color_name;
            }
            else if (Game.Instance._english)
            {
                mainheadText.text = "MANAGEMENT";
                content1.GetComponent<InfoPanel>().headtabs[0].headText.text = "Districts and Pubs";
                content2.GetComponent<InfoPanel>().headtabs[0].headText.text = "Employees";
                content3.GetComponent<InfoPanel>().headtabs[0].headText.text = "Statistics";
                content4.GetComponent<InfoPanel>().headtabs[0].headText.text = "Competitors";
                trendsText.text = "Trends of the month:\r\n" + "The most popular  -  " + Game.Instance.colors[Game.Instance.ind_color1].color_name + "\r\n" + "The least popular  -  " + Game.Instance.colors[Game.Instance.ind_color2].color_name;
            }
            else if (Game.Instance._german)
            {
                mainheadText.text = "MANAGEMENT";
                content1.GetComponent<InfoPanel>().headtabs[0].headText.text = "Bezirke und Kneipen";
                content2.GetComponent<InfoPanel>().headtabs[0].headText.text = "Mitarbeiter";
                content3.GetComponent<InfoPanel>().headtabs[0].headText.text = "Statistik";
                content4.GetComponent<InfoPanel>().headtabs[0].headText.text = "Konkurrenten";
                trendsText.text = "Trends des Monats:\r\n" + "Die beliebteste  -  " + Game.Instance.colors[Game.Instance.ind_color1].color_name + "\r\n" + "Am wenigsten beliebt  -  " + Game.Instance.colors[Game.Instance.ind_color2].color_name;
            }
            else if (Game.Instance._french)
            {
                mainheadText.text = "GESTION";
                content1.GetComponent<InfoPanel>().headtabs[0].headText.text = "Districts et Pubs";
                content2.GetComponent<InfoPanel>().headtabs[0].headText.text = "Personnel";
                content3.GetComponent<InfoPanel>().headtabs[0].headText.text = "Statistique";
                content4.GetComponent<InfoPanel>().headtabs[0].headText.text = "Concurrence";
                trendsText.text = "Tendances de ce mois:\r\n" + "Plus grande popularité  -  " + Game.Instance.colors[Game.Instance.ind_color1].color_name + "\r\n" + "Plus petite popularité  -  " + Game.Instance.colors[Game.Instance.ind_color2].color_name;
            }
            else if (Game.Instance._spanish)
            {
                mainheadText.text = "GESTIÓN";
                content1.GetComponent<InfoPanel>().headtabs[0].headText.text = "Distritos y Pubs";
                content2.GetComponent<InfoPanel>().headtabs[0].headText.text = "Empleados";
                content3.GetComponent<InfoPanel>().headtabs[0].headText.text = "Estadísticas";
                content4.GetComponent<InfoPanel>().headtabs[0].headText.text = "Competencia";
                trendsText.text = "Tendencias del mes:\r\n" + "Más populares -  " + Game.Instance.colors[Game.Instance.ind_color1].color_name + "\r\n" + "Menos popular  -  " + Game.Instance.colors[Game.Instance.ind_color2].color_name;
            }
        }

        // Exactly one of the four scroll views is made active. The sort buttons for the other
        // screen type are left untouched.
        if (n == 1)
        {

            scrollView1.gameObject.SetActive(true);
            scrollView2.gameObject.SetActive(false);
            scrollView3.gameObject.SetActive(false);
            scrollView4.gameObject.SetActive(false);
            // Brewery tab 1 shows every brewery sort button except fermentation and difficulty.
            if (gameObject.name == "BreweryScreen")
            {
                fermsortButton.gameObject.SetActive(false);
                diffsortButton.gameObject.SetActive(false);
                qualsortButton.gameObject.SetActive(true);
                pintssortButton.gameObject.SetActive(true);
                pricesortButton.gameObject.SetActive(true);
                colorsortButton.gameObject.SetActive(true);
                categsortButton.gameObject.SetActive(true);
                alcosortButton.gameObject.SetActive(true);
                sweetsortButton.gameObject.SetActive(true);
                creasortButton.gameObject.SetActive(true);
                sroksortButton.gameObject.SetActive(true);
            } else
            {

                // Management tab 1 hides the trends text and all six management sort buttons.
                trendsText.gameObject.SetActive(false);
                brewsortButton.gameObject.SetActive(false);
                barsortButton.gameObject.SetActive(false);
                prsortButton.gameObject.SetActive(false);
                securesortButton.gameObject.SetActive(false);
                taxsortButton.gameObject.SetActive(false);
                agentsortButton.gameObject.SetActive(false);
            }
            // Only the chosen tab's InfoPanel is refreshed through ShowPanel. The hidden tabs keep
            // whatever content they had.
            content1.GetComponent<InfoPanel>().ShowPanel();
        }
        else if (n == 2)
        {
            scrollView1.gameObject.SetActive(false);
            scrollView2.gameObject.SetActive(true);
            scrollView3.gameObject.SetActive(false);
            scrollView4.gameObject.SetActive(false);
            if (gameObject.name == "BreweryScreen")
            {
                // Brewery tab 2 swaps the quality and pints buttons for the fermentation and
                // difficulty buttons, and keeps the other seven visible.
                fermsortButton.gameObject.SetActive(true);
                diffsortButton.gameObject.SetActive(true);
                qualsortButton.gameObject.SetActive(false);
                pintssortButton.gameObject.SetActive(false);
                pricesortButton.gameObject.SetActive(true);
                colorsortButton.gameObject.SetActive(true);
                categsortButton.gameObject.SetActive(true);
                alcosortButton.gameObject.SetActive(true);
                sweetsortButton.gameObject.SetActive(true);
                creasortButton.gameObject.SetActive(true);
                sroksortButton.gameObject.SetActive(true);
            } else
            {
       
                trendsText.gameObject.SetActive(false);
                // Management tab 2 is the only tab that shows the management sort buttons.
                brewsortButton.gameObject.SetActive(true);
                barsortButton.gameObject.SetActive(true);
                prsortButton.gameObject.SetActive(true);
                securesortButton.gameObject.SetActive(true);
                taxsortButton.gameObject.SetActive(true);
                agentsortButton.gameObject.SetActive(true);
            }
            content2.GetComponent<InfoPanel>().ShowPanel();
        }
        else if (n == 3)
        {
            scrollView1.gameObject.SetActive(false);
            scrollView2.gameObject.SetActive(false);
            scrollView3.gameObject.SetActive(true);
            scrollView4.gameObject.SetActive(false);
            if (gameObject.name == "BreweryScreen")
            {
                // Brewery tab 3 hides every sort button.
                fermsortButton.gameObject.SetActive(false);
                diffsortButton.gameObject.SetActive(false);
                qualsortButton.gameObject.SetActive(false);
                pintssortButton.gameObject.SetActive(false);
                pricesortButton.gameObject.SetActive(false);
                colorsortButton.gameObject.SetActive(false);
                categsortButton.gameObject.SetActive(false);
                alcosortButton.gameObject.SetActive(false);
                sweetsortButton.gameObject.SetActive(false);
                creasortButton.gameObject.SetActive(false);
                sroksortButton.gameObject.SetActive(false);
            } else
            {
                
                // The trends line appears only on management tab 3, and its text was already
                // filled in above.
                trendsText.gameObject.SetActive(true);
                brewsortButton.gameObject.SetActive(false);
                barsortButton.gameObject.SetActive(false);
                prsortButton.gameObject.SetActive(false);
                securesortButton.gameObject.SetActive(false);
                taxsortButton.gameObject.SetActive(false);
                agentsortButton.gameObject.SetActive(false);
            }
            content3.GetComponent<InfoPanel>().ShowPanel();
        }
        else
        {
            // Reached for n == 4 and for any value that is not 1, 2 or 3. Every sort button and
            // the trends text are hidden here.
            scrollView1.gameObject.SetActive(false);
            scrollView2.gameObject.SetActive(false);
            scrollView3.gameObject.SetActive(false);
            scrollView4.gameObject.SetActive(true);
            if (gameObject.name == "BreweryScreen")
            {
                fermsortButton.gameObject.SetActive(false);
                diffsortButton.gameObject.SetActive(false);
                qualsortButton.gameObject.SetActive(false);
                pintssortButton.gameObject.SetActive(false);
                pricesortButton.gameObject.SetActive(false);
                colorsortButton.gameObject.SetActive(false);
                categsortButton.gameObject.SetActive(false);
                alcosortButton.gameObject.SetActive(false);
                sweetsortButton.gameObject.SetActive(false);
                creasortButton.gameObject.SetActive(false);
                sroksortButton.gameObject.SetActive(false);
            }
            else
            {
                trendsText.gameObject.SetActive(false);
                brewsortButton.gameObject.SetActive(false);
                barsortButton.gameObject.SetActive(false);
                prsortButton.gameObject.SetActive(false);
                securesortButton.gameObject.SetActive(false);
                taxsortButton.gameObject.SetActive(false);
                agentsortButton.gameObject.SetActive(false);
            }
            content4.GetComponent<InfoPanel>().ShowPanel();
        }
        // All four scrollbars are clamped into the range 0 to 1, not only the visible one, so a
        // stored value of 1.2 becomes 1.0 and -0.1 becomes 0.0. The null checks let a screen leave
        // any of its scrollbar fields unassigned.
        if (scrollBar1 != null)
        {
            if (scrollBar1.value > 1.0f)
            {
                scrollBar1.value = 1.0f;
            } else if (scrollBar1.value < 0.0f)
            {
                scrollBar1.value = 0.0f;
            }
        }
        if (scrollBar2 != null)
        {
            if (scrollBar2.value > 1.0f)
            {
                scrollBar2.value = 1.0f;
            }
            else if (scrollBar2.value < 0.0f)
            {
                scrollBar2.value = 0.0f;
            }
        }
        if (scrollBar3 != null)
        {
            if (scrollBar3.value > 1.0f)
            {
                scrollBar3.value = 1.0f;
            }
            else if (scrollBar3.value < 0.0f)
            {
                scrollBar3.value = 0.0f;
            }
        }
        if (scrollBar4 != null)
        {
            if (scrollBar4.value > 1.0f)
            {
                scrollBar4.value = 1.0f;
            }
            else if (scrollBar4.value < 0.0f)
            {
                scrollBar4.value = 0.0f;
            }
        }

    }

    /// <summary>
    /// Two checks run before the confirmation dialog: the size cap, then money of at least 1500.
    /// For example 1500.0 passes, while 1499.99 only shows the localized not-enough-money message.
    /// No money is taken here.
    /// </summary>
    public void UpSizeClick()
    {
        // The cap is an exact equality test against 120000, so only that size shows the
        // cannot-expand message.
        if (Game.Instance.player.brewery_size == 120000)
        {
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("Расширять пивоварню больше нельзя");
            } else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("You can’t further expand this brewery");
            } else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Sie können diese Brauerei nicht weiter ausbauen");
            } else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("Vous ne pouvez pas étendre cette brasserie");
            } else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("No puedes expandir la cervecería más");
            }
            // Returning here keeps the money check and the dialog from running once the cap is
            // reached.
            return;
        }
        if (Game.Instance.player.money >= 1500.0f)
        {
            // The upsize button is passed on so that DialogWindow receives it as its last
            // argument.
            ShowDialogWindow(upsizeButton);
        }
        else
        {
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("Недостаточно денег");
            } else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("Not enough money");
            } else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Nicht genug Geld");
            } else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("Pas assez d'argent");
            } else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("No hay suficiente dinero");
            }
        }
    }
    /// <summary>
    /// Builds a standalone overlay canvas that holds one DialogWindow. This window's GameObject is
    /// passed as the dialog's owner along with the button that triggered it.
    /// </summary>
    public void ShowDialogWindow(Button but)
    {
        // If the topmost active canvas already holds a DialogWindow, that dialog's GameObject is
        // destroyed first. Only the top canvas is checked, and its canvas stays in both lists.
        if ((Game.Instance.active_canvas.Count > 0) && (Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>() != null))
        {
            Destroy(Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].GetComponentInChildren<DialogWindow>().gameObject);
        }

        // The canvas renders in front of whichever of the map, main menu or brewing cameras is
        // active, tested in that order. If none is active, worldCamera keeps the prefab's value.
        Canvas c = Instantiate(Game.Instance.wCanvas);
        c.renderMode = RenderMode.ScreenSpaceCamera;
        if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
        {
            c.worldCamera = Game.Instance.mapCamera;
        }
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
        {
            c.worldCamera = Game.Instance.mainmenuCamera;
        }
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
        {
            c.worldCamera = Game.Instance.brewingCamera;
        }
        c.planeDistance = 1.0f;
        // The new canvas is registered in both active_canvas and block_canvas.
        Game.Instance.active_canvas.Add(c);
        Game.Instance.block_canvas.Add(c);
        // Each new canvas sorts 10 above the previous top canvas, so a stack 210, 220, 230 keeps
        // the newest in front. The first canvas on an empty stack starts at 210.
        if (Game.Instance.active_canvas.Count > 1)
        {
            c.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        } else
        {
            c.sortingOrder = 210;
        }
        // Scaling copies the map canvas's reference resolution and matches height only (1.0), so
        // dialog size follows screen height in the same way as the map UI.
        c.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        c.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        c.GetComponent<CanvasScaler>().matchWidthOrHeight = 1.0f;
        // The dialog prefab is created as a child of the new canvas, so it sorts and scales with
        // that canvas.
        GameObject w_new = Instantiate(Game.Instance.dialogWindowPrefab, c.transform);
        DialogWindow window = w_new.GetComponent<DialogWindow>();
        // The canvas is activated before DialogWindow.ShowDialogWindow receives it, together with
        // this screen's GameObject, a null and the button.
        c.gameObject.SetActive(true);
        window.ShowDialogWindow(c, gameObject, null, but);
    }
}
