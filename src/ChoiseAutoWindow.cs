/*
 * Lists the player's cars that have no destination pub as selectable lines with their action
 * buttons hidden, and closes the window on Escape or via the close button. ShowChoiseCarsWindow
 * fills the list and wires the button. CloseWindow removes the hosting canvas from the game's
 * active and blocking canvas lists, destroys it unless it is BrewingCanvas, unblocks the cursor
 * and destroys the window.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChoiseAutoWindow : MonoBehaviour
{
    public GameObject parent;
    public Text headText;
    public Button closeButton;
    public Canvas carsCanvas;
    public ScrollRect scrollView;
    public Scrollbar scrollBar;
    public RectTransform content;

    void Update()
    {        
        // Escape acts only when this window's canvas is last in active_canvas, so stacked windows
        // close one per key press.
        if (Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
        {
            Game.Instance.SpecialClickAudio();
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        }
    }

    public void CloseWindow(GameObject window, Canvas canvas)
    {
        // Moving the infotip to mapCanvas keeps it from being destroyed along with this canvas.
        if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
        {
            Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
        }

        // An inactive canvas is left in both lists and not destroyed.
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            if (canvas.name != "BrewingCanvas")
            Destroy(canvas.gameObject);
        }

        Game.Instance.kursor._blocked = false;

        if (window != null)
            Destroy(window);
    }
    
    public void ShowChoiseCarsWindow()
    {
        // One above the parent canvas, so the cars canvas draws over it.
        carsCanvas.sortingOrder = 1 + GetComponentInParent<Canvas>().sortingOrder;
        // Clearing first stops repeated calls from stacking duplicate close handlers.
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(delegate
        {
            Game.Instance.SpecialClickAudio();
        });
        closeButton.onClick.AddListener(delegate
        {
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        });
        // With no language flag set, the header keeps its existing text.
        if (Game.Instance._russian)
            headText.text = "Выберите машину";
        else if (Game.Instance._english)
            headText.text = "Choose the car";
        else if (Game.Instance._german)
            headText.text = "Wählen Sie ein Auto";
        else if (Game.Instance._french)
            headText.text = "Choisissez la voiture";
        else if (Game.Instance._spanish)
            headText.text = "Elige el coche";

        // Line i takes the i-th car without a destination_pub, in player.cars order; for example,
        // a count of 2 uses the first two such cars.
        var carsNumber = Game.Instance.player.SetFreeCars();
        var cars = new CarLine[carsNumber];
        var choiseCars = new System.Collections.Generic.List<Car>();
        for (int j = 0; j < Game.Instance.player.cars.Count; j++)
        {
            if (Game.Instance.player.cars[j].destination_pub == null)
            {
                choiseCars.Add(Game.Instance.player.cars[j]);
            }
        }
        for (int i = 0; i < cars.Length; i++)
        {
            cars[i] = Instantiate(Game.Instance.carLinePrefab, content.transform).GetComponent<CarLine>();
            content.GetComponent<InfoPanel>().alltabs1.Add(cars[i]);
            cars[i].car = choiseCars[i];
            cars[i].ShowCarLine();
            cars[i].backImage._choise = true;
            cars[i].buycarButton.gameObject.SetActive(false);
            cars[i].sellcarButton.gameObject.SetActive(false);
            cars[i].cargoButton.gameObject.SetActive(false);
            cars[i].stoptransButton.gameObject.SetActive(false);
            cars[i].starttransButton.gameObject.SetActive(false);
        }
        // Lays out every line in alltabs1, including any added before this call.
        content.GetComponent<InfoPanel>().FormingPanel(content.GetComponent<InfoPanel>().alltabs1, 0f);
    }
}
