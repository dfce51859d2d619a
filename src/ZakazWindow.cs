/*
 * Shows one beer delivery order with its trait ranges, quality and deadlines, and lets the player
 * close it or pick stock beer to send. ShowZakazWindow fills the texts and wires the buttons, or,
 * once sent_pints reaches pints, removes the order from Game.Instance.zakazes and closes itself.
 * Sending filters the player's ready beer against the order and opens a ChoiseBeerWindow on a new
 * canvas pushed onto active_canvas and block_canvas; CloseWindow takes a canvas off both lists
 * again. Escape and the refuse button both go through CloseWindow.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ZakazWindow : MonoBehaviour {

    public Zakaz zakaz;

    public Button sentButton;

    public Text sentText;

    public Button noButton;

    public Text headText;

    public Text pintsText;

    public Text prefsText;

    public Text qualText;

    public Text srokText;

    public Text aText;
    public Text alcoText;
    public Text sText;
    public Text sweetText;
    public Text cText;
    public Text creaText;

    public Text timeText;

    /// <summary>
    /// Escape closes this window only when its canvas is the last entry of active_canvas, so with
    /// stacked windows one key press closes just the topmost one.
    /// </summary>
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
        {
            Game.Instance.SpecialClickAudio();
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        }
    }

    /// <summary>
    /// Tears down a window and its canvas. If the global infotip exists and any InfoTip sits under
    /// this component's own canvas, the infotip is moved to mapCanvas first so it outlives the
    /// canvas. The canvas leaves both lists only while it is active in the hierarchy, and a canvas
    /// named BrewingCanvas is kept rather than destroyed. The cursor block is cleared in every
    /// case.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas)
    {
        if (Game.Instance.infotip != null)
        {
            if (GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
            {
                Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
            }
        }

        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            if (canvas.name != "BrewingCanvas")
            {
                Destroy(canvas.gameObject);
            }
        }

        Game.Instance.kursor._blocked = false;

        if (window != null)
        {
            Destroy(window);
        }
    }

    /// <summary>
    /// Refreshes the order view; a fully delivered order is removed and destroyed together with
    /// this window before any text is set.
    /// </summary>
    public void ShowZakazWindow()
    {
        if (zakaz.sent_pints >= zakaz.pints)
        {
            Game.Instance.zakazes.Remove(zakaz);
            Destroy(zakaz.gameObject);
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
            return;
        }

        pintsText.text = zakaz.sent_pints.ToString() + " / " + zakaz.pints.ToString();

        noButton.onClick.RemoveAllListeners();
        noButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        noButton.onClick.AddListener(() => { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });

        sentButton.onClick.RemoveAllListeners();
        sentButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        sentButton.onClick.AddListener(() => { ShowChoiseBeerWindow(); });

        alcoText.text = zakaz.alco1.ToString() + " - " + zakaz.alco2.ToString();
        sweetText.text = zakaz.sweet1.ToString() + " - " + zakaz.sweet2.ToString();
        creaText.text = zakaz.crea1.ToString() + " - " + zakaz.crea2.ToString();
        qualText.text = zakaz.qual.ToString() + " %";

        if (Game.Instance._russian)
        {
            srokText.text = zakaz.srok.ToString() + " ч";
            headText.text = "Заказ на поставку пива";
            prefsText.text = "Требования";
            sentText.text = "Отправить пиво";
            aText.text = "Крепость";
            sText.text = "Горечь";
            cText.text = "Креативность";
            // time_left is in hours and uses integer division, so 50 hours shows as 2 days; only
            // the Russian text adds a leading word on its own line.
            timeText.text = "Осталось\r\n" + (zakaz.time_left / 24) + " дн";
        }
        else if (Game.Instance._english)
        {
            srokText.text = zakaz.srok.ToString() + " h";
            headText.text = "Beer delivery order";
            prefsText.text = "Requirements";
            sentText.text = "Send beer";
            aText.text = "Strength";
            sText.text = "Bitterness";
            cText.text = "Creativity";
            timeText.text = "" + (zakaz.time_left / 24) + " d";
        }
        else if (Game.Instance._german)
        {
            srokText.text = zakaz.srok.ToString() + " Std";
            headText.text = "Bier Lieferauftrag";
            prefsText.text = "Anforderung";
            sentText.text = "Senden Bier";
            aText.text = "Alkoholgehalt";
            sText.text = "Bitterkeit";
            cText.text = "Kreativität";
            timeText.text = "" + (zakaz.time_left / 24) + " T";
        }
        else if (Game.Instance._french)
        {
            srokText.text = zakaz.srok.ToString() + " h";
            headText.text = "Commande de livraison de bière";
            prefsText.text = "Exigence";
            sentText.text = "Envoyer de la bière";
            aText.text = "Force";
            sText.text = "Amertume";
            cText.text = "Créativité";
            timeText.text = "" + (zakaz.time_left / 24) + " j";
        }
        else if (Game.Instance._spanish)
        {
            srokText.text = zakaz.srok.ToString() + " h";
            headText.text = "Orden de suministro de cerveza";
            prefsText.text = "Requisito";
            sentText.text = "Enviar cerveza";
            aText.text = "Fuerza";
            sText.text = "Amargura";
            cText.text = "Creatividad";
            timeText.text = "" + (zakaz.time_left / 24) + " d";
        }

        // On tutorial infotip step 103, opening the order removes that infotip and its aim and
        // unblocks the cursor.
        if (Game.Instance.infotip != null)
        {
            if (Game.Instance.tutorialSystem.cur_infotip_number == 103)
            {
                if (Game.Instance.infotip.aim != null)
                    Destroy(Game.Instance.infotip.aim);
                Game.Instance.kursor._blocked = false;
                Destroy(Game.Instance.infotip.gameObject);
            }
        }
    }

    /// <summary>
    /// Gathers ready beers that meet every order requirement; if none do, a localized message is
    /// shown, otherwise a choice window opens on a new canvas.
    /// </summary>
    public void ShowChoiseBeerWindow()
    {
        List<Beer> avail_beers = new List<Beer>();

        foreach (Beer beer in Game.Instance.player.readybeer)
        {
            // All ranges are inclusive: with alco1 = 4 and alco2 = 6, alcohol 6 qualifies and 7
            // does not. Quality must be at least qual and current_srok at least srok.
            if (beer.quality >= zakaz.qual && beer.beer_alcohol >= zakaz.alco1 
                && beer.beer_alcohol <= zakaz.alco2 && beer.beer_sweetness >= zakaz.sweet1
                && beer.beer_sweetness <= zakaz.sweet2 && beer.beer_creativity >= zakaz.crea1
                && beer.beer_creativity <= zakaz.crea2 && beer.current_srok >= zakaz.srok)
            {
                avail_beers.Add(beer);
            }
        }

        if (avail_beers.Count == 0)
        {
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("На складе нет пива, соответствующего требованиям заказчика");
            }
            else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("You don't have a beer that meets the requirements of the customer");
            }
            else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Sie haben kein Bier, das den Anforderungen des Kunden entspricht");
            }
            else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("Vous n'avez pas une bière qui répond aux exigences de la clientèle");
            }
            else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("Usted no tiene una cerveza que cumpla con los requisitos del cliente");
            }
        }
        else
        {
            // The canvas is rendered by the map, main menu or brewing camera, whichever is active
            // first in that order; if none is, worldCamera keeps the value copied from wCanvas.
            Canvas canvas = Instantiate(Game.Instance.wCanvas);
            canvas.renderMode = RenderMode.ScreenSpaceCamera;
            if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
            {
                canvas.worldCamera = Game.Instance.mapCamera;
            }
            else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
            {
                canvas.worldCamera = Game.Instance.mainmenuCamera;
            }
            else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
            {
                canvas.worldCamera = Game.Instance.brewingCamera;
            }

            canvas.planeDistance = 1;
            Game.Instance.active_canvas.Add(canvas);
            Game.Instance.block_canvas.Add(canvas);
            // Count is checked after Add, so index Count - 2 is the previous top canvas and the
            // new one sorts 10 above it, e.g. 220 becomes 230; a canvas that is alone in the list
            // gets 210.
            if (Game.Instance.active_canvas.Count > 1)
            {
                canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
            }
            else
            {
                canvas.sortingOrder = 210;
            }
            // Scaling copies mapCanvas's reference resolution and matches fully on height, so the
            // window scales like the map UI.
            canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
            canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
            canvas.gameObject.SetActive(true);

            GameObject choiseWindow = Instantiate(Game.Instance.choisebeerWindowPrefab, canvas.transform);
            ChoiseBeerWindow choise_wind = choiseWindow.GetComponent<ChoiseBeerWindow>();
            // The choice window receives this order window as call, plus the filtered beers and
            // the order.
            choise_wind.call = gameObject;
            choise_wind.ShowChoiseBeerWindow(avail_beers, zakaz);
        }
    }
}
