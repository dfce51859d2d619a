/*
 * Builds a pick-list window of the player's brands and recipes. ShowChoiseRecipeWindow does the
 * setup: it lifts recipesCanvas above the host canvas, rebinds the close and sort buttons, sets a
 * localized heading, and fills content with one RecipeTab per brand and then per recipe before
 * InfoPanel.FormingPanel lays them out. Both the Escape key in Update and the close button lead to
 * CloseWindow, which updates the shared Game.Instance canvas lists and cursor state and destroys
 * the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//скрипт окна выбора сорта или рецепта
public class ChoiseSortWindow : MonoBehaviour
{
    /// <summary>
    /// Sets the heading in ShowChoiseRecipeWindow: a parent with an AutoWorkWindow component gets
    /// the sort wording, and any other parent gets the recipe wording.
    /// </summary>
    public GameObject parent;//объект, из которого вызывается окно
    public Text headText;
    public Button closeButton;
    public Canvas recipesCanvas;
    public ScrollRect scrollView;
    public Scrollbar scrollBar;
    public RectTransform content;

    //элементы сортировки
    public Button alcosortButton;
    public Button sweetsortButton;
    public Button creasortButton;
    public Button sroksortButton;
    public Button diffsortButton;
    public Button fermsortButton;
    public Button pricesortButton;
    public Button categsortButton;
    public Button colorsortButton;

    //возможность закрытия окна
    public void Update()
    {
        // Escape closes the window only when its canvas is the last entry in active_canvas, so
        // with stacked windows each press closes just the topmost one; a canvas that is not in the
        // list matches only when the list is empty, because then -1 equals -1.
        if (Input.GetKeyDown(KeyCode.Escape) && (Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)) { Game.Instance.SpecialClickAudio(); CloseWindow(gameObject, GetComponentInParent<Canvas>()); }
    }

    //закрытие окна
    public void CloseWindow(GameObject window, Canvas canvas)
    {

        // When the enclosing canvas holds an InfoTip, the shared infotip is first moved back under
        // mapCanvas, so destroying this canvas below does not take it along.
        if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null) { Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform); }
        // The canvas leaves active_canvas and block_canvas only if it is active in the hierarchy;
        // the one named BrewingCanvas is only removed from the lists, and any other canvas is
        // destroyed.
        if (canvas.gameObject.activeInHierarchy) { Game.Instance.active_canvas.Remove(canvas); Game.Instance.block_canvas.Remove(canvas); if (canvas.name != "BrewingCanvas") Destroy(canvas.gameObject); }

        Game.Instance.kursor._blocked = false;

        if (window != null) Destroy(window);
    }

    //настройка окна выбора сорта или рецепта
    public void ShowChoiseRecipeWindow()
    {
        // Draws the recipes canvas one layer above the window's own canvas; for example, host
        // order 3 gives 4.
        recipesCanvas.sortingOrder = 1 + gameObject.GetComponentInParent<Canvas>().sortingOrder;

        //кнопка закрыть
        closeButton.onClick.RemoveAllListeners();
        // RemoveAllListeners first keeps repeated setup calls from stacking handlers; listeners
        // fire in the order they were added, so the click sound plays before CloseWindow destroys
        // the window.
        closeButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        closeButton.onClick.AddListener(() => { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });

        //кнопки сортировки
        alcosortButton.onClick.RemoveAllListeners();
        // Each sort button only forwards its click to the RightClickSorting component on that same
        // button, so every one of these buttons must carry such a component.
        alcosortButton.onClick.AddListener(() => { alcosortButton.GetComponent<RightClickSorting>().SortingClick(); });
        sweetsortButton.onClick.RemoveAllListeners();
        sweetsortButton.onClick.AddListener(() => { sweetsortButton.GetComponent<RightClickSorting>().SortingClick(); });
        creasortButton.onClick.RemoveAllListeners();
        creasortButton.onClick.AddListener(() => { creasortButton.GetComponent<RightClickSorting>().SortingClick(); });
        sroksortButton.onClick.RemoveAllListeners();
        sroksortButton.onClick.AddListener(() => { sroksortButton.GetComponent<RightClickSorting>().SortingClick(); });
        diffsortButton.onClick.RemoveAllListeners();
        diffsortButton.onClick.AddListener(() => { diffsortButton.GetComponent<RightClickSorting>().SortingClick(); });
        fermsortButton.onClick.RemoveAllListeners();
        fermsortButton.onClick.AddListener(() => { fermsortButton.GetComponent<RightClickSorting>().SortingClick(); });
        pricesortButton.onClick.RemoveAllListeners();
        pricesortButton.onClick.AddListener(() => { pricesortButton.GetComponent<RightClickSorting>().SortingClick(); });
        categsortButton.onClick.RemoveAllListeners();
        categsortButton.onClick.AddListener(() => { categsortButton.GetComponent<RightClickSorting>().SortingClick(); });
        colorsortButton.onClick.RemoveAllListeners();
        colorsortButton.onClick.AddListener(() => { colorsortButton.GetComponent<RightClickSorting>().SortingClick(); });

        //задаем текст для данного вида окна
        //для рецепта
        if (parent.GetComponent<AutoWorkWindow>() == null)
        {
            // Languages are checked in a fixed order and the first set flag wins; if no flag is
            // set, the heading keeps its existing text.
            if (Game.Instance._russian) { headText.text = "Выберите рецепт"; }
            else if (Game.Instance._english) { headText.text = "Choose the recipe"; }
            else if (Game.Instance._german) { headText.text = "Wählen Sie das Rezept"; }
            else if (Game.Instance._french) { headText.text = "Choisissez la recette"; }
            else if (Game.Instance._spanish) { headText.text = "Elige una receta"; }
        }
        //для сорта
        else
        {
            if (Game.Instance._russian) { headText.text = "Выберите сорт"; }
            else if (Game.Instance._english) { headText.text = "Choose the beer sort"; }
            else if (Game.Instance._german) { headText.text = "Wählen Sie das Biersorte"; }
            else if (Game.Instance._french) { headText.text = "Choisissez une variété de bière"; }
            else if (Game.Instance._spanish) { headText.text = "Elige una variedad de cerveza"; }
        }

        //генерируем вкладки рецептов
        if (Game.Instance.player.brands.Count > 0)
        {
            // Brand tabs are created before recipe tabs, so all brands come first in alltabs1, in
            // the order of player.brands.
            RecipeTab[] tabs = new RecipeTab[Game.Instance.player.brands.Count];

            for (int i = 0; i < tabs.Length; i++)
            {
                // Each tab is parented to content and added to the InfoPanel's alltabs1, the list
                // that FormingPanel later arranges.
                tabs[i] = Instantiate(Game.Instance.recipeTabPrefab, content.transform).GetComponent<RecipeTab>();
                content.GetComponent<InfoPanel>().alltabs1.Add(tabs[i]);

                // recipe and sort are assigned before ShowRecipeTab fills the tab; the background
                // is then flagged with _choise and the brew button is hidden.
                tabs[i].recipe = Game.Instance.player.brands[i];
                tabs[i].sort = Game.Instance.player.brands[i].sort;
                tabs[i].ShowRecipeTab(Game.Instance.player.brands[i]);
                tabs[i].backImage._choise = true;
                tabs[i].brewButton.gameObject.SetActive(false);
            }
        }

        // Recipes are listed without a count check; an empty list gives a zero-length array and no
        // tabs.
        RecipeTab[] tabs1 = new RecipeTab[Game.Instance.player.recipes.Count];

        for (int i = 0; i < tabs1.Length; i++)
        {
            tabs1[i] = Instantiate(Game.Instance.recipeTabPrefab, content.transform).GetComponent<RecipeTab>();
            content.GetComponent<InfoPanel>().alltabs1.Add(tabs1[i]);

            tabs1[i].recipe = Game.Instance.player.recipes[i];
            tabs1[i].sort = Game.Instance.player.recipes[i].sort;
            tabs1[i].ShowRecipeTab(Game.Instance.player.recipes[i]);
            tabs1[i].backImage._choise = true;
            tabs1[i].brewButton.gameObject.SetActive(false);
        }

        // Runs after both loops, so the layout covers brands and recipes together.
        content.GetComponent<InfoPanel>().FormingPanel(content.GetComponent<InfoPanel>().alltabs1, 0);
    }
}
