/*
 * Fills one row of the car list UI: cargo pints out of 800, the car's 1-based position in the
 * player's list, and a status that is either in the garage or transporting to a named pub with the
 * driver's time_last in hours. The visible buttons follow that status: sell, start and cargo when
 * idle, and stop during a trip. ShowChoiseCarWindow opens the cargo window on a new canvas stacked
 * above any open ones.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CarLine : InfoTab
{
    public Car car;
    public RectTransform carPanel;
    public Text numText;
    public Text statusText;
    public Button sellcarButton;
    public Text cargoText;
    public Button stoptransButton;
    public Button starttransButton;
    public Button buycarButton;
    public Button cargoButton;

    public void ShowCarLine()
    {
        if(Game.Instance._russian)
        {
            cargoText.text = "Груз: " + car.CargoPints() + "/800";
        }
        else if(Game.Instance._english)
        {
            cargoText.text = "Cargo: " + car.CargoPints() + "/800";
        }
        else if (Game.Instance._german)
        {
            cargoText.text = "Fracht: " + car.CargoPints() + "/800";
        }
        else if (Game.Instance._french)
        {
            cargoText.text = "Cargaison: " + car.CargoPints() + "/800";
        }
        else if (Game.Instance._spanish)
        {
            cargoText.text = "Cargamento: " + car.CargoPints() + "/800";
        }
        // IndexOf returns -1 for a car not in the player's list, which shows as #0.
        numText.text = "#" + (Game.Instance.player.cars.IndexOf(car) + 1).ToString();
        buycarButton.gameObject.SetActive(false);
        // Old listeners are removed first so repeated calls don't stack duplicate handlers.
        cargoButton.onClick.RemoveAllListeners();
        cargoButton.onClick.AddListener(() => {Game.Instance.SpecialClickAudio(); });
        cargoButton.onClick.AddListener(() => { ShowChoiseCarWindow(); });

        // A null destination_pub is the idle state.
        if(car.destination_pub == null)
        {
            if(Game.Instance._russian)
            {
                statusText.text = "В гараже";
            }
            else if (Game.Instance._english)
            {
                statusText.text = "In the garage";
            }
            else if (Game.Instance._german)
            {
                statusText.text = "In der Garage";
            }
            else if (Game.Instance._french)
            {
                statusText.text = "Dans le garage";
            }
            else if (Game.Instance._spanish)
            {
                statusText.text = "En el garaje";
            }
            sellcarButton.gameObject.SetActive(true);
            stoptransButton.gameObject.SetActive(false);
            starttransButton.gameObject.SetActive(true);
            cargoButton.gameObject.SetActive(true);
        }
        else
        {
            if (Game.Instance._russian)
            {
                statusText.text = "Перевозка в паб \"" + car.destination_pub.pub_name + "\" ( " + car.driver.time_last + " ч )";
            }
            else if (Game.Instance._english)
            {
                statusText.text = "Transporting to \"" + car.destination_pub.pub_name + "\" ( " + car.driver.time_last + " h )";
            }
            else if (Game.Instance._german)
            {
                statusText.text = "Transport nach \"" + car.destination_pub.pub_name + "\" ( " + car.driver.time_last + " Std )";
            }
            else if (Game.Instance._french)
            {
                statusText.text = "Transport à \"" + car.destination_pub.pub_name + "\" ( " + car.driver.time_last + " h )";
            }
            if (Game.Instance._spanish)
            {
                statusText.text = "Transporte a \"" + car.destination_pub.pub_name + "\" ( " + car.driver.time_last + " h )";
            }
            sellcarButton.gameObject.SetActive(false);
            stoptransButton.gameObject.SetActive(true);
            starttransButton.gameObject.SetActive(false);
            cargoButton.gameObject.SetActive(false);
        }

        // Each redraw resets the scale of the child TabIncrease to 1.
        GetComponentInChildren<TabIncrease>().GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
    }

    public void ShowChoiseCarWindow()
    {
        // Nothing opens while _info[46] is set and _info[51] is not.
        if(Game.Instance.tutorialSystem._info[46] && !Game.Instance.tutorialSystem._info[51])
        {
            return;
        }
        Canvas new_creating_canvas = Instantiate(Game.Instance.wCanvas);
        new_creating_canvas.renderMode = RenderMode.ScreenSpaceCamera;
        // The first active camera of map, main menu and brewing is used; if none is active, the
        // canvas keeps the worldCamera it was instantiated with.
        if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
        {
            new_creating_canvas.worldCamera = Game.Instance.mapCamera;
        }
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
        {
            new_creating_canvas.worldCamera = Game.Instance.mainmenuCamera;
        }
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
        {
            new_creating_canvas.worldCamera = Game.Instance.brewingCamera;
        }

        new_creating_canvas.planeDistance = 1f;
        Game.Instance.active_canvas.Add(new_creating_canvas);
        // A non-empty block_canvas halts CameraMove's scrolling and dragging until this canvas
        // leaves the list.
        Game.Instance.block_canvas.Add(new_creating_canvas);

        // The count already includes the new canvas, so index Count - 2 is the one below. Example:
        // a canvas below at 220 puts this one at 230; with no other active canvas it gets 210.
        if (Game.Instance.active_canvas.Count > 1)
        {
            new_creating_canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        }
        else
        {
            new_creating_canvas.sortingOrder = 210;
        }

        // Copies mapCanvas's reference resolution and matches fully on height.
        new_creating_canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        new_creating_canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x,
                                                                                           Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        new_creating_canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;

        GameObject new_cwwindow = Instantiate(Game.Instance.choisecarWindowPrefab, new_creating_canvas.transform);
        ChoiseCarWindow cwwindow_script = new_cwwindow.GetComponent<ChoiseCarWindow>();

        // The canvas is activated before the window fills itself from the car.
        new_creating_canvas.gameObject.SetActive(true);
        cwwindow_script.ShowChoiseCarWindow(car);
    }
}
