/*
 * Builds a modal picker that lists the player's employees as micro tabs, with six sort buttons
 * that pass the work to RightClickSorting. The argument nn is stored in auto. A positive value
 * lists every employee; zero or a negative value lists only employees with neither cur_aa nor
 * cur_job. Tabs are added to InfoPanel.alltabs1 and laid out by FormingPanel. Escape and the close
 * button deregister and destroy the canvas the same way the district picker does.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ChoiseEmployeeWindow : MonoBehaviour
{
    public GameObject parent;
    public Text headText;
    public Button closeButton;

    public Canvas employeesCanvas;
    public ScrollRect scrollView;
    public Scrollbar scrollBar;
    public RectTransform content;

    public Button brewsortButton;
    public Button barsortButton;
    public Button prsortButton;
    public Button securesortButton;
    public Button taxsortButton;
    public Button agentsortButton;
    /// <summary>
    /// Holds the nn last passed to ShowChoiseEmployeeWindow; a positive value means every employee
    /// was listed.
    /// </summary>
    public int auto;

    public void Update()
    {
        // Only the topmost window closes, the one whose canvas is last in active_canvas.
        if (Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
        {
            Game.Instance.SpecialClickAudio();
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        }
    }
    public void CloseWindow(GameObject window, Canvas canvas)
    {
        // Moves the shared infotip out from under this canvas so it survives the canvas being
        // destroyed.
        if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
            Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);

        // An inactive canvas is left registered; BrewingCanvas is only deregistered, never
        // destroyed.
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);

            if (canvas.name != "BrewingCanvas")
                Destroy(canvas.gameObject);
        }

        Game.Instance.kursor._blocked = false;

        if (window != null) Destroy(window);
    }
    public void ShowChoiseEmployeeWindow(int nn)
    {
        auto = nn;

        // If no language flag is set, the heading keeps its existing text.
        if (Game.Instance._russian)
            headText.text = "Выберите работника";
        else if (Game.Instance._english)
            headText.text = "Choose the employee";
        else if (Game.Instance._german)
            headText.text = "Wählen Sie den Mitarbeiter";
        else if (Game.Instance._french)
            headText.text = "Choisissez un employé";
        else if (Game.Instance._spanish)
            headText.text = "Elige el empleado";

        // Places the employee list one sorting layer above the window that holds it.
        employeesCanvas.sortingOrder = 1 + gameObject.GetComponentInParent<Canvas>().sortingOrder;

        // Listeners are cleared before being added so a second call does not fire the sound or
        // close twice.
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        closeButton.onClick.AddListener(() => { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });

        // Each sort button calls SortingClick on its own RightClickSorting component, which must
        // be present or the click throws.
        brewsortButton.onClick.RemoveAllListeners();
        brewsortButton.onClick.AddListener(() => { brewsortButton.GetComponent<RightClickSorting>().SortingClick(); });

        barsortButton.onClick.RemoveAllListeners();
        barsortButton.onClick.AddListener(() => { barsortButton.GetComponent<RightClickSorting>().SortingClick(); });

        prsortButton.onClick.RemoveAllListeners();
        prsortButton.onClick.AddListener(() => { prsortButton.GetComponent<RightClickSorting>().SortingClick(); });

        securesortButton.onClick.RemoveAllListeners();
        securesortButton.onClick.AddListener(() => { securesortButton.GetComponent<RightClickSorting>().SortingClick(); });

        taxsortButton.onClick.RemoveAllListeners();
        taxsortButton.onClick.AddListener(() => { taxsortButton.GetComponent<RightClickSorting>().SortingClick(); });

        agentsortButton.onClick.RemoveAllListeners();
        agentsortButton.onClick.AddListener(() => { agentsortButton.GetComponent<RightClickSorting>().SortingClick(); });

        // Example: nn = 1 lists all employees; nn = 0 lists only free ones.
        if (nn > 0)
        {
            EmployeeMicroTab[] emini_mas = new EmployeeMicroTab[Game.Instance.player.employees.Count];

            for (int i = 0; i < Game.Instance.player.employees.Count; i++)
            {
                emini_mas[i] = Instantiate(Game.Instance.employeemicroTabPrefab, content.transform).GetComponent<EmployeeMicroTab>();
                content.GetComponent<InfoPanel>().alltabs1.Add(emini_mas[i]);
                emini_mas[i].employee = Game.Instance.player.employees[i];
                emini_mas[i].ShowMicroTab();
                emini_mas[i].backImage._choise = true;
            }

            content.GetComponent<InfoPanel>().FormingPanel(content.GetComponent<InfoPanel>().alltabs1, 0);
        }
        else
        {
            // An employee counts as free only when both cur_aa and cur_job are null.
            List<Employee> sortemployee = new List<Employee>();

            EmployeeMicroTab[] emini_mas = new EmployeeMicroTab[Game.Instance.player.FreeEmployees()];

            foreach (var c in Game.Instance.player.employees)
            {
                if (c.cur_aa == null && c.cur_job == null)
                    sortemployee.Add(c);
            }

            // Tabs are built from the filtered list, in the same order as player.employees.
            for (int i = 0; i < sortemployee.Count; i++)
            {
                emini_mas[i] = Instantiate(Game.Instance.employeemicroTabPrefab, content.transform).GetComponent<EmployeeMicroTab>();
                content.GetComponent<InfoPanel>().alltabs1.Add(emini_mas[i]);
                emini_mas[i].employee = sortemployee[i];
                emini_mas[i].ShowMicroTab();
                emini_mas[i].backImage._choise = true;
            }

            // Unlike the rows, alltabs1 is not reset, so tabs from an earlier opening on this
            // content remain in the layout.
            content.GetComponent<InfoPanel>().FormingPanel(content.GetComponent<InfoPanel>().alltabs1, 0);
        }
    }
}
