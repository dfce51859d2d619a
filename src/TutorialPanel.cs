/*
 * Builds a scrollable, localized help window from four collapsible sections (production, pubs,
 * employees, competition), each holding titled text blocks. ShowTutorial wires the buttons, fills
 * the headers in the language whose flag is set on Game.Instance, and loads the body texts from
 * tutorialSystem.tut_str. It then lays out every block from the top down, so each position depends
 * on the heights computed just before it. CloseWindow, reached from the close button or Escape,
 * takes the window's canvas off Game.Instance's canvas lists and destroys the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each text block is a RectTransform panel plus a header Text, and most also have a body Text.
/// Panels are stacked by hand with negative y offsets from the top of their parent rather than by a
/// layout group, so any added block needs matching size and position lines in ShowTutorial.
/// </summary>
public class TutorialPanel : MonoBehaviour
{
    public Text headText;
    public Button closeButton;

    /// <summary>
    /// tContent is the scroll content; its height is set to the sum of the four tab heights so the
    /// scroll range covers every section.
    /// </summary>
    public RectTransform tContent;
    public RectTransform productionTab;
    public RectTransform pubsTab;
    public RectTransform employeesTab;
    public RectTransform competitionTab;

    /// <summary>
    /// Toggle controllers for the sections; ShowTutorial reads their _show flag to choose between
    /// the collapsed and expanded layout and sets their "+" or "-" label.
    /// </summary>
    public PanelTab productionPanelTab;
    public PanelTab pubsPanelTab;
    public PanelTab employeesPanelTab;
    public PanelTab competitionPanelTab;

    /// <summary>
    /// Header labels of the four section tabs, filled per language in ShowTutorial.
    /// </summary>
    public Text productionheadText;
    public Text pubsheadText;
    public Text employeesheadText;
    public Text competitionheadText;

    /// <summary>
    /// Containers for each section's text blocks; each one's height becomes the sum of its blocks'
    /// heights.
    /// </summary>
    public RectTransform productionPanel;
    public RectTransform pubsPanel;
    public RectTransform employeesPanel;
    public RectTransform competitionPanel;

    /// <summary>
    /// Given a sorting order one above the parent canvas in ShowTutorial so it renders above it.
    /// </summary>
    public Canvas tutCanvas;

    /// <summary>
    /// Production section blocks run from here through equipPanel, pubs blocks from paramPanel
    /// through clientsPanel, employees blocks are salary and work, and competition blocks are
    /// konkur and spy.
    /// </summary>
    public RectTransform beerPanel;
    public Text beerheadText;
    public Text beerText;

    public RectTransform brewPanel;
    public Text brewheadText;
    public Text brewText;

    public RectTransform susloPanel;
    public Text susloheadText;
    public Text susloText;

    public RectTransform recipesPanel;
    public Text recipesheadText;
    public Text recipesText;

    public RectTransform rawPanel;
    public Text rawheadText;
    public Text rawText;

    public RectTransform equipPanel;
    public Text equipheadText;
    public Text equipText;

    public RectTransform paramPanel;
    public Text paramheadText;
    public Text paramText;

    public RectTransform openPanel;
    public Text openheadText;
    public Text openText;

    public RectTransform clientsPanel;
    public Text clientsheadText;
    public Text clientsText;

    public RectTransform salaryPanel;
    public Text salaryheadText;
    public Text salaryText;

    public RectTransform workPanel;
    public Text workheadText;
    public Text workText;

    public RectTransform konkurPanel;
    public Text konkurheadText;
    public Text konkurText;

    public RectTransform spyPanel;
    public Text spyheadText;
    public Text spyText;

    // Update is called once per frame
    public void Update()
    {
        // Escape is checked each frame, but it only closes the window when this window's canvas is
        // last in Game.Instance.active_canvas, meaning the most recently activated one. An empty
        // list also matches, because IndexOf then returns -1, which equals Count - 1.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
            {
                Game.Instance.SpecialClickAudio();
                CloseWindow();
            }
        }
    }
    
    public void CloseWindow()
    {
        // An InfoTip parented under this canvas is moved to the map canvas first, so it survives
        // when the canvas is destroyed below.
        if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null) Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
        // Bookkeeping only runs if the canvas is active in the hierarchy; otherwise it stays in
        // the active and blocking lists.
        if (GetComponentInParent<Canvas>().gameObject.activeInHierarchy)
        {   
            Game.Instance.active_canvas.Remove(GetComponentInParent<Canvas>());
            Game.Instance.block_canvas.Remove(GetComponentInParent<Canvas>());
            // The canvas named "BrewingCanvas" is kept alive and only this panel is removed, so
            // closing the tutorial there does not tear down that canvas.
            if (GetComponentInParent<Canvas>().name != "BrewingCanvas") Destroy(GetComponentInParent<Canvas>().gameObject);
        }
        // Cursor blocking is released whether or not the canvas branch ran.
        Game.Instance.kursor._blocked = false;
        // Destroying the panel itself matters when the canvas was kept; when the canvas was
        // destroyed, this object goes with it.
        if (gameObject != null) Destroy(gameObject);
    }

    public void ShowTutorial()
    {
        // Placing the canvas one above its parent, for example order 5 giving 6, keeps it drawn
        // above the window that opened it.
        tutCanvas.sortingOrder = 1 + GetComponentInParent<Canvas>().sortingOrder;

        // The production tab is pinned to the top of the content; every later tab's y is measured
        // down from it.
        productionPanelTab.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);

        // Listeners are cleared before being added so that repeated calls to ShowTutorial do not
        // stack duplicate handlers, which would play the click sound and close several times.
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
        closeButton.onClick.AddListener(delegate { CloseWindow(); });

        // Each section button forwards to its own PanelTab.ShowClick; the expand and collapse
        // behavior lives there.
        productionPanelTab.showButon.onClick.RemoveAllListeners();
        productionPanelTab.showButon.onClick.AddListener(delegate { productionPanelTab.ShowClick(); });
        pubsPanelTab.showButon.onClick.RemoveAllListeners();
        pubsPanelTab.showButon.onClick.AddListener(delegate { pubsPanelTab.ShowClick(); });
        employeesPanelTab.showButon.onClick.RemoveAllListeners();
        employeesPanelTab.showButon.onClick.AddListener(delegate { employeesPanelTab.ShowClick(); });
        competitionPanelTab.showButon.onClick.RemoveAllListeners();
        competitionPanelTab.showButon.onClick.AddListener(delegate { competitionPanelTab.ShowClick(); });

        // The language flags are tested in a fixed order and the first true one wins; if none is
        // set, the header texts keep whatever they held before.
        if (Game.Instance._russian)
        {
            headText.text = "Подсказки";
            productionheadText.text = "Производство";
            pubsheadText.text = "Пабы";
            employeesheadText.text = "Работники";
            competitionheadText.text = "Конкуренция";

            beerheadText.text = "Пиво";
            brewheadText.text = "Процесс варки";
            susloheadText.text = "Сусло";
            recipesheadText.text = "Рецепты";
            rawheadText.text = "Ингредиенты";
            equipheadText.text = "Оборудование";
            paramheadText.text = "Параметры пабов";
            openheadText.text = "Режим работы";
            clientsheadText.text = "Клиенты и продажа пива";
            salaryheadText.text = "Зарплата";
            workheadText.text = "Работы";
            konkurheadText.text = "Борьба за рынок сбыта";
            spyheadText.text = "Шпионаж";
        }
        else if (Game.Instance._english)
        {
            headText.text = "Tips";
            productionheadText.text = "Production";
            pubsheadText.text = "Pubs";
            employeesheadText.text = "Employees";
            competitionheadText.text = "Competition";

            beerheadText.text = "Beer";
            brewheadText.text = "Brewing process";
            susloheadText.text = "Beer wort";
            recipesheadText.text = "Recipes";
            rawheadText.text = "Ingredients";
            equipheadText.text = "Equipment";
            paramheadText.text = "Pub parameters";
            openheadText.text = "Work regime";
            clientsheadText.text = "Clients and beer sales";
            salaryheadText.text = "Salary";
            workheadText.text = "Jobs";
            konkurheadText.text = "Struggle for market";
            spyheadText.text = "Espionage";
        }
        else if (Game.Instance._german)
        {
            headText.text = "Vorsagen";
            productionheadText.text = "Produktion";
            pubsheadText.text = "Kneipen";
            employeesheadText.text = "Mitarbeiter";
            competitionheadText.text = "Konkurrenz";

            beerheadText.text = "Bier";
            brewheadText.text = "Brauprozess";
            susloheadText.text = "Bierwürze";
            recipesheadText.text = "Rezepte";
            rawheadText.text = "Zutat";
            equipheadText.text = "Ausrüstung";
            paramheadText.text = "Eigenschaften von Pubs";
            openheadText.text = "Betriebsart";
            clientsheadText.text = "Klientel und Bierverkäufe";
            salaryheadText.text = "Gehalt";
            workheadText.text = "Arbeiten";
            konkurheadText.text = "Kampf um den Absatzmarkt";
            spyheadText.text = "Spionage";
        }
        else if (Game.Instance._french)
        {
            headText.text = "Bulles";
            productionheadText.text = "Production";
            pubsheadText.text = "Pubs";
            employeesheadText.text = "Employés";
            competitionheadText.text = "Concurrence";

            beerheadText.text = "Bière";
            brewheadText.text = "Processus de brassage";
            susloheadText.text = "Moût";
            recipesheadText.text = "Recettes";
            rawheadText.text = "Ingrédients";
            equipheadText.text = "Équipement";
            paramheadText.text = "Caractéristiques des pubs";
            openheadText.text = "Mode de fonctionnement";
            clientsheadText.text = "Clients et vente de bière";
            salaryheadText.text = "Salaire";
            workheadText.text = "Travail";
            konkurheadText.text = "Lutte pour le marché";
            spyheadText.text = "Espionnage";
        }
        else if (Game.Instance._spanish)
        {
            headText.text = "Sugerencias";
            productionheadText.text = "Producción";
            pubsheadText.text = "Pubs";
            employeesheadText.text = "Empleados";
            competitionheadText.text = "Competencia";

            beerheadText.text = "Cerveza";
            brewheadText.text = "Proceso de elaboración de la cerveza";
            susloheadText.text = "Mosto";
            recipesheadText.text = "Recetas";
            rawheadText.text = "Ingredientes";
            equipheadText.text = "Equipo";
            paramheadText.text = "Características de los pubs";
            openheadText.text = "Modo de funcionamiento";
            clientsheadText.text = "Clientes y venta de cerveza";
            salaryheadText.text = "Salarios";
            workheadText.text = "Trabajos";
            konkurheadText.text = "Lucha por el mercado";
            spyheadText.text = "Espionaje";
        }

        // Body texts come from tut_str by position, from index 0 for beer to index 12 for
        // espionage, so the list needs at least thirteen entries in this order.
        beerText.text = Game.Instance.tutorialSystem.tut_str[0];
        brewText.text = Game.Instance.tutorialSystem.tut_str[1];
        susloText.text = Game.Instance.tutorialSystem.tut_str[2];
        recipesText.text = Game.Instance.tutorialSystem.tut_str[3];
        rawText.text = Game.Instance.tutorialSystem.tut_str[4];
        equipText.text = Game.Instance.tutorialSystem.tut_str[5];
        paramText.text = Game.Instance.tutorialSystem.tut_str[6];
        openText.text = Game.Instance.tutorialSystem.tut_str[7];
        clientsText.text = Game.Instance.tutorialSystem.tut_str[8];
        salaryText.text = Game.Instance.tutorialSystem.tut_str[9];
        workText.text = Game.Instance.tutorialSystem.tut_str[10];
        konkurText.text = Game.Instance.tutorialSystem.tut_str[11];
        spyText.text = Game.Instance.tutorialSystem.tut_str[12];

        // Each block is sized to fit its text: preferredHeight plus 60 for the header and padding.
        // For example, a preferredHeight of 140 gives a block 200 tall.
        beerPanel.sizeDelta = new Vector2(beerPanel.sizeDelta.x, beerText.preferredHeight + 60);
        brewPanel.sizeDelta = new Vector2(brewPanel.sizeDelta.x, brewText.preferredHeight + 60);
        susloPanel.sizeDelta = new Vector2(susloPanel.sizeDelta.x, susloText.preferredHeight + 60);
        recipesPanel.sizeDelta = new Vector2(recipesPanel.sizeDelta.x, recipesText.preferredHeight + 60);
        rawPanel.sizeDelta = new Vector2(rawPanel.sizeDelta.x, rawText.preferredHeight + 60);
        equipPanel.sizeDelta = new Vector2(equipPanel.sizeDelta.x, equipText.preferredHeight + 60);
        paramPanel.sizeDelta = new Vector2(paramPanel.sizeDelta.x, paramText.preferredHeight + 60);
        openPanel.sizeDelta = new Vector2(openPanel.sizeDelta.x, openText.preferredHeight + 60);
        clientsPanel.sizeDelta = new Vector2(clientsPanel.sizeDelta.x, clientsText.preferredHeight + 60);
        salaryPanel.sizeDelta = new Vector2(salaryPanel.sizeDelta.x, salaryText.preferredHeight + 60);
        workPanel.sizeDelta = new Vector2(workPanel.sizeDelta.x, workText.preferredHeight + 60);
        konkurPanel.sizeDelta = new Vector2(konkurPanel.sizeDelta.x, konkurText.preferredHeight + 60);
        spyPanel.sizeDelta = new Vector2(spyPanel.sizeDelta.x, spyText.preferredHeight + 60);

        // Within the production section, each block sits at minus the sum of the heights above it.
        // With beer 200 and brew 150, brew starts at -200 and wort at -350. This must follow the
        // sizing step, because it reads the heights just set.
        beerPanel.anchoredPosition = new Vector2(0, 0);
        brewPanel.anchoredPosition = new Vector2(0, -beerPanel.sizeDelta.y);
        susloPanel.anchoredPosition = new Vector2(0, -beerPanel.sizeDelta.y - brewPanel.sizeDelta.y);
        recipesPanel.anchoredPosition = new Vector2(0, -beerPanel.sizeDelta.y - brewPanel.sizeDelta.y - susloPanel.sizeDelta.y);
        rawPanel.anchoredPosition = new Vector2(0, -beerPanel.sizeDelta.y - brewPanel.sizeDelta.y - susloPanel.sizeDelta.y - recipesPanel.sizeDelta.y);
        equipPanel.anchoredPosition = new Vector2(0, -beerPanel.sizeDelta.y - brewPanel.sizeDelta.y - susloPanel.sizeDelta.y - recipesPanel.sizeDelta.y - rawPanel.sizeDelta.y);
        // The pubs, employees and competition groups restart at y 0, since their blocks are
        // positioned inside their own section containers.
        paramPanel.anchoredPosition = new Vector2(0, 0);
        openPanel.anchoredPosition = new Vector2(0, -paramPanel.sizeDelta.y);
        clientsPanel.anchoredPosition = new Vector2(0, -paramPanel.sizeDelta.y - openPanel.sizeDelta.y);
        salaryPanel.anchoredPosition = new Vector2(0, 0);
        workPanel.anchoredPosition = new Vector2(0, -salaryPanel.sizeDelta.y);
        konkurPanel.anchoredPosition = new Vector2(0, 0);
        spyPanel.anchoredPosition = new Vector2(0, -konkurPanel.sizeDelta.y);

        // Each section container's height is the sum of its blocks' heights, so the container
        // exactly encloses the stacked blocks.
        productionPanel.sizeDelta = new Vector2(productionPanel.sizeDelta.x, beerPanel.sizeDelta.y + brewPanel.sizeDelta.y + susloPanel.sizeDelta.y + recipesPanel.sizeDelta.y + rawPanel.sizeDelta.y + equipPanel.sizeDelta.y);
        pubsPanel.sizeDelta = new Vector2(pubsPanel.sizeDelta.x, paramPanel.sizeDelta.y + openPanel.sizeDelta.y + clientsPanel.sizeDelta.y);
        employeesPanel.sizeDelta = new Vector2(employeesPanel.sizeDelta.x, salaryPanel.sizeDelta.y + workPanel.sizeDelta.y);
        competitionPanel.sizeDelta = new Vector2(competitionPanel.sizeDelta.x, konkurPanel.sizeDelta.y + spyPanel.sizeDelta.y);

        // A tab is 45 tall when collapsed (its header alone) and 45 plus its container height when
        // expanded. The "+" label marks a collapsed section and "-" an expanded one.
        if (!productionPanelTab._show)
        {
            productionPanelTab.showText.text = "+";
            productionPanel.gameObject.SetActive(false);
            productionTab.sizeDelta = new Vector2(productionTab.sizeDelta.x, 45);
        }
        else
        {
            productionPanelTab.showText.text = "-";
            productionPanel.gameObject.SetActive(true);
            productionTab.sizeDelta = new Vector2(productionTab.sizeDelta.x, productionPanel.sizeDelta.y + 45);
        }
        // Each tab is placed only after the tabs above it have their final heights. For example,
        // production expanded with a 900-tall container is 945, so pubs starts at -945.
        pubsTab.anchoredPosition = new Vector2(0, -productionTab.sizeDelta.y);

        if (!pubsPanelTab._show)
        {
            pubsPanelTab.showText.text = "+";
            pubsPanel.gameObject.SetActive(false);
            pubsTab.sizeDelta = new Vector2(pubsTab.sizeDelta.x, 45);
        }
        else
        {
            pubsPanelTab.showText.text = "-";
            pubsPanel.gameObject.SetActive(true);
            pubsTab.sizeDelta = new Vector2(pubsTab.sizeDelta.x, pubsPanel.sizeDelta.y + 45);
        }
        // Continuing the example, if pubs is collapsed at 45, employees starts at -945 - 45 =
        // -990.
        employeesTab.anchoredPosition = new Vector2(0, -productionTab.sizeDelta.y - pubsTab.sizeDelta.y);

        if (!employeesPanelTab._show)
        {
            employeesPanelTab.showText.text = "+";
            employeesPanel.gameObject.SetActive(false);
            employeesTab.sizeDelta = new Vector2(employeesTab.sizeDelta.x, 45);
        }
        else
        {
            employeesPanelTab.showText.text = "-";
            employeesPanel.gameObject.SetActive(true);
            employeesTab.sizeDelta = new Vector2(employeesTab.sizeDelta.x, employeesPanel.sizeDelta.y + 45);
        }
        // Competition goes below all three earlier tabs, again using their already-settled
        // heights.
        competitionTab.anchoredPosition = new Vector2(0, -productionTab.sizeDelta.y - pubsTab.sizeDelta.y - employeesTab.sizeDelta.y);

        if (!competitionPanelTab._show)
        {
            competitionPanelTab.showText.text = "+";
            competitionPanel.gameObject.SetActive(false);
            competitionTab.sizeDelta = new Vector2(competitionTab.sizeDelta.x, 45);
        }
        else
        {
            competitionPanelTab.showText.text = "-";
            competitionPanel.gameObject.SetActive(true);
            competitionTab.sizeDelta = new Vector2(competitionTab.sizeDelta.x, competitionPanel.sizeDelta.y + 45);
        }
        // The scroll content height is the total of the four tab heights after their collapsed or
        // expanded state is applied; it is computed last so that it sees every final size.
        tContent.sizeDelta = new Vector2(tContent.sizeDelta.x, productionTab.sizeDelta.y + pubsTab.sizeDelta.y + employeesTab.sizeDelta.y + competitionTab.sizeDelta.y);
    }
}
