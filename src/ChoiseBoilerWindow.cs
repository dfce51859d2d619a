/*
 * Shows a list of brewing kettles that the player can pick from to buy, to brew in or to clean,
 * and closes it again. ShowChoiseBoilerWindow sets the header for the active language and fills
 * the InfoPanel on content with KettleTab entries. Which entries appear depends on the two flags
 * and on whether parent carries an AutoWorkWindow; FormingPanel then lays them out. Closing, by
 * Escape or the close button, removes the enclosing canvas from the game's active and blocking
 * canvas lists, unblocks the cursor and destroys the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.XPath;
using UnityEngine.Events;

public class ChoiseBoilerWindow : MonoBehaviour
{
    /// <summary>
    /// Set by ShowChoiseBoilerWindow; when true the window shows purchase tabs and the
    /// brewing/cleaning selection is skipped.
    /// </summary>
    public bool _buy;
    public bool _brew;
    /// <summary>
    /// The window that opened this one; an AutoWorkWindow component on it switches the list to
    /// every owned kettle, unfiltered.
    /// </summary>
    public GameObject parent;
    public Text headText;
    public Button closeButton;
    public Canvas boilersCanvas;
    public ScrollRect scrollView;
    public Scrollbar scrollBar;
    /// <summary>
    /// Holds the InfoPanel whose alltabs1 list collects the created tabs before FormingPanel lays
    /// them out.
    /// </summary>
    public RectTransform content;

   public void Update() 
    {
        // Escape only acts when this window's canvas is last in active_canvas, so stacked windows
        // close from the top down.
        if (Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(this.GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
        {
            Game.Instance.SpecialClickAudio();
            CloseWindow(this.gameObject, this.GetComponentInParent<Canvas>());
        }
    }

    public void CloseWindow(GameObject window, Canvas canvas)
    {
        // If an info tip sits inside this window's canvas, it is moved under the map canvas first,
        // so destroying the canvas does not take the tip with it.
        if (Game.Instance.infotip != null)
            if (this.GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
                Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);

        // An inactive canvas is left in the lists and not destroyed; only the window and cursor
        // are handled.
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            // BrewingCanvas is only removed from the lists and kept alive; any other canvas is
            // destroyed with its children.
            if (canvas.name != "BrewingCanvas")
                Destroy(canvas.gameObject);
        }
        Game.Instance.kursor._blocked = false;
        if (window != null)
            Destroy(window);
    }

    public void ShowChoiseBoilerWindow(bool _buying, bool _brewing)
    {
        // One above the enclosing canvas draws the list over the window that opened it, e.g. order
        // 3 gives 4.
        boilersCanvas.sortingOrder = 1 + this.gameObject.GetComponentInParent<Canvas>().sortingOrder;
        _buy = _buying;
        _brew = _brewing;

        // Clearing first stops repeated calls from stacking handlers, so one click plays the sound
        // once and closes once.
        closeButton.onClick.RemoveAllListeners();
        UnityAction clickAudio = () => { Game.Instance.SpecialClickAudio(); };
        closeButton.onClick.AddListener(clickAudio);
        closeButton.onClick.AddListener(delegate
        {
            CloseWindow(this.gameObject, this.GetComponentInParent<Canvas>());
        });

        if (_buy)
        {
            // If no language flag is set, the header keeps its previous text.
            if (Game.Instance._russian)
                headText.text = "Покупка пивоваренного котла";
            else if (Game.Instance._english)
                headText.text = "Purchase brewery tank";
            else if (Game.Instance._german)
                headText.text = "Kauf eines Braukessels";
            else if (Game.Instance._french)
                headText.text = "Acheter un cuve de brasserie";
            else if (Game.Instance._spanish)
                headText.text = "Comprar caldera de cerveza";

            // In buying mode the InfoPanel builds its own purchase tabs.
            content.GetComponent<InfoPanel>().ShowBuyBoilersPanel();
            content.GetComponent<InfoPanel>().FormingPanel(content.GetComponent<InfoPanel>().alltabs1, 0f);
        }
        else 
        {
            if (Game.Instance._russian)
                headText.text = "Выберите пивоваренный котел";
            else if (Game.Instance._english)
                headText.text = "Choose the brewery tank";        
            else if (Game.Instance._german)
                headText.text = "Wählen Sie einen Braukessel";
            else if (Game.Instance._french)
                headText.text = "Choisissez une cuve de brasserie";
            else if (Game.Instance._spanish)
                headText.text = "Elige una caldera de cerveza";

            List<BrewingKettle> boilers = new List<BrewingKettle>();
            if (parent.GetComponent<AutoWorkWindow>() == null)
            {
                int num = 0;
                // num is taken from the player and sizes the tab array below.
                if (_brewing) //если выбор для варки
                {
                    num = Game.Instance.player.SetFreeBoilers(); //количество свободных котлов
                }
                else //если выбор для чистки
                {
                    num = Game.Instance.player.SetDirtyBoilers(); //количество грязных котлов
                }

                if (_brewing) //если выбор для варки
                {
                    foreach (BrewingKettle k in Game.Instance.player.boilers)
                    {
                        // A kettle can be chosen for brewing only while it is neither brewing nor
                        // being cleaned.
                        if (k._brewing == false && k._cleaning == false)
                            boilers.Add(k);
                    }
                }
                else //если выбор для чистки
                {
                    foreach (BrewingKettle k in Game.Instance.player.boilers)
                    {
                        // For cleaning it must also be idle and have impurity above zero.
                        if (k._brewing == false && k._cleaning == false && k.impurity > 0)
                            boilers.Add(k);
                    }
                }

                KettleTab[] t = new KettleTab[num];
                // Each selected kettle gets a tab from the prefab, registered in alltabs1, shown
                // without its clean, sell and buy buttons and marked as a choice target.
                for (int i = 0; i < boilers.Count; i++) //заполняем данными плашки котла
                {
                    //Создание плашки для котла
                    t[i] = Instantiate(Game.Instance.kettleTabPrefab, content.transform).GetComponent<KettleTab>();
                    content.GetComponent<InfoPanel>().alltabs1.Add(t[i]);

                    t[i].kettle = boilers[i];
                    t[i].ShowBoilerTab(false);
                    t[i].backImage._choise = true;
                    t[i].cleanButton.gameObject.SetActive(false);
                    t[i].sellButton.gameObject.SetActive(false);
                    t[i].buyButton.gameObject.SetActive(false);
                }
            }
            else
            {
                // Job index 3 puts an extra "all tanks" tab first, showing only a text label with
                // its boiler panel hidden.
                if (parent.GetComponent<AutoWorkWindow>().job_index == 3)
                {
                    KettleTab ASAP = Instantiate(Game.Instance.kettleTabPrefab, content.transform).GetComponent<KettleTab>(); ;
                    ASAP.backImage._choise = true;
                    ASAP.buyButton.gameObject.SetActive(false);
                    ASAP.boilerPanel.gameObject.SetActive(false);
                    ASAP.specText.gameObject.SetActive(true);


                    if (Game.Instance._russian)
                        ASAP.specText.text = "Все котлы";
                    else if (Game.Instance._english)
                        ASAP.specText.text = "All brewery tanks";
                    else if (Game.Instance._german)
                        ASAP.specText.text = "Alle Braukessel";
                    else if (Game.Instance._french)
                        ASAP.specText.text = "Toutes les cuves";
                    else if (Game.Instance._spanish)
                        ASAP.specText.text = "Todos las calderas";
                    content.GetComponent<InfoPanel>().alltabs1.Add(ASAP);
                }
                // This path lists every owned kettle, whatever its brewing, cleaning or impurity
                // state.
                KettleTab[] t = new KettleTab[Game.Instance.player.boilers.Count];
                for (int i = 0; i < Game.Instance.player.boilers.Count; i++) //заполняем данными плашки котла
                {
                    //Создание плашки для котла
                    t[i] = Instantiate(Game.Instance.kettleTabPrefab, content.transform).GetComponent<KettleTab>();
                    content.GetComponent<InfoPanel>().alltabs1.Add(t[i]);

                    t[i].kettle = Game.Instance.player.boilers[i];
                    t[i].ShowBoilerTab(false);
                    t[i].backImage._choise = true;
                    t[i].cleanButton.gameObject.SetActive(false);
                    t[i].sellButton.gameObject.SetActive(false);
                    t[i].buyButton.gameObject.SetActive(false);
                }
            }
            // Layout runs once, after all tabs for the chosen mode have been added.
            content.GetComponent<InfoPanel>().FormingPanel(content.GetComponent<InfoPanel>().alltabs1, 0f);
        }
    }
}
