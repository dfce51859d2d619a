/*
 * Shows an end-of-day summary window and closes it again. ShowDayItogWindow adds up the player's
 * income and cost fields for the current day and writes localized headings and totals into the
 * Text fields. It then rebuilds one PubMiniLine row per pub under diContent and hands the rows to
 * InfoPanel.FormingPanel. The window closes through CloseWindow, called either by the close-button
 * listeners or by Escape in Update. CloseWindow takes the parent canvas out of Game.Instance's
 * active_canvas and block_canvas lists, unblocks the cursor and destroys the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DayItogWindow : MonoBehaviour
{
    public Text headText;
    /// <summary>
    /// Its sortingOrder is set relative to the parent canvas every time the window is shown, so any
    /// value set in the scene is overwritten.
    /// </summary>
    public Canvas pubsCanvas;
    /// <summary>
    /// Container for the pub rows; it must carry an InfoPanel component, whose alltabs1 list tracks
    /// the rows created here.
    /// </summary>
    public RectTransform diContent;

    public Button closeButton;

    /// <summary>
    /// Labels for the pubs section and the three money totals, filled in by ShowDayItogWindow.
    /// </summary>
    public Text infoText;
    public Text incomeText;
    public Text costsText;
    public Text itogText;

    private static UnityEngine.Events.UnityAction lr;
    /// <summary>
    /// Escape closes this window only when its parent canvas is the last entry in active_canvas,
    /// which makes it the top window. If active_canvas is empty, IndexOf returns -1 and so does
    /// Count - 1, so Escape still closes it.
    /// </summary>
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
            {
                Game.Instance.SpecialClickAudio();
                CloseWindow(this.transform.gameObject, GetComponentInParent<Canvas>());
            }

        }
    }
    /// <summary>
    /// Closes the window and cleans up its canvas. The canvas argument is the parent canvas in both
    /// callers in this class.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas)
    {
        // The shared infotip is moved under mapCanvas before the canvas is destroyed, so it does
        // not die with the canvas. This only happens when an InfoTip is found under this window's
        // canvas.
        if (Game.Instance.infotip != null)
        {
            if (GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
                Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
        }
        // Only an active canvas is taken out of the two lists and destroyed. An inactive one is
        // left in place.
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            // A canvas named BrewingCanvas is kept alive and is only removed from the lists.
            if (canvas.name != "BrewingCanvas")
                Destroy(canvas.gameObject);
        }
        // The cursor is unblocked on every call, whether or not the canvas was removed.
        Game.Instance.kursor._blocked = false;
        // Destroy is deferred to the end of the frame, so window is still usable here even right
        // after its canvas was destroyed.
        if (window != null)
            Destroy(window);
    }

    /// <summary>
    /// Must be called while the window is under a Canvas, because the parent canvas's sorting order
    /// is read on the first line.
    /// </summary>
    public void ShowDayItogWindow()
    {
        // Places the pubs canvas two orders above the window's canvas, so the rows draw over it.
        // For example, parent order 5 gives 7.
        pubsCanvas.sortingOrder = 2 + GetComponentInParent<Canvas>().sortingOrder;
        // Clearing the listeners first stops repeated calls from stacking duplicate handlers. The
        // click sound runs before the close, in the order the listeners are added.
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(() =>
        {
            Game.Instance.SpecialClickAudio();
        });
        // The parent canvas is looked up when the button is clicked, not when the listener is
        // added.
        closeButton.onClick.AddListener(() => { CloseWindow(this.transform.gameObject, GetComponentInParent<Canvas>()); });

        // Total income is the sum of the six current-day income fields.
        float buf_inc = Game.Instance.player.cur_day_income_cheap + Game.Instance.player.cur_day_income_selected + Game.Instance.player.cur_day_income_elite + Game.Instance.player.cur_day_income_exclusive + Game.Instance.player.cur_day_income_swill + Game.Instance.player.cur_day_income_other;
        // Total cost is the sum of the ten current-day cost fields.
        float buf_cost = Game.Instance.player.cur_day_cost_agents + Game.Instance.player.cur_day_cost_cars + Game.Instance.player.cur_day_cost_employees + Game.Instance.player.cur_day_cost_energy + Game.Instance.player.cur_day_cost_other + Game.Instance.player.cur_day_cost_pubs + Game.Instance.player.cur_day_cost_raw + Game.Instance.player.cur_day_cost_staff + Game.Instance.player.cur_day_cost_taxes + Game.Instance.player.cur_day_cost_upgrades;


        // The first true language flag wins, checked in the order Russian, English, German,
        // French, Spanish. If none is set, all Text fields keep their previous contents.
        if (Game.Instance._russian)
        {
            headText.text = "Итоги дня";
            infoText.text = "Пабы";
            incomeText.text = "Доходы\r\n$ " + System.Math.Round(buf_inc, 2).ToString();
            costsText.text = "Расходы\r\n$ " + System.Math.Round(buf_cost, 2).ToString();
            // The sign is printed separately. A negative balance is rounded and then negated. For
            // example, income 120.456 and costs 150.2 give -29.744, which rounds to -29.74 and
            // shows as "- $ 29.74". A balance of zero counts as positive.
            if ((buf_inc - buf_cost) >= 0)
                itogText.text = "Итого\r\n+ $ " + System.Math.Round((buf_inc - buf_cost), 2).ToString();
            else
                itogText.text = "Итого\r\n- $ " + (-System.Math.Round((buf_inc - buf_cost), 2)).ToString();
        }
        else if (Game.Instance._english)
        {
            headText.text = "Daily summary";
            infoText.text = "Pubs";
            incomeText.text = "Revenue\r\n$ " + System.Math.Round(buf_inc, 2).ToString();
            costsText.text = "Expenses\r\n$ " + System.Math.Round(buf_cost, 2).ToString();
            if ((buf_inc - buf_cost) >= 0)
                itogText.text = "Balance\r\n+ $ " + System.Math.Round((buf_inc - buf_cost), 2).ToString();
            else
                itogText.text = "Balance\r\n- $ " + (-System.Math.Round((buf_inc - buf_cost), 2)).ToString();
        }
        else if (Game.Instance._german)
        {
            headText.text = "Ergebnisse des Tages";
            infoText.text = "Kneipen";
            incomeText.text = "Einnahmen\r\n$ " + System.Math.Round(buf_inc, 2).ToString();
            costsText.text = "Ausgaben\r\n$ " + System.Math.Round(buf_cost, 2).ToString();
            if ((buf_inc - buf_cost) >= 0)
                itogText.text = "Bilanz\r\n+ $ " + System.Math.Round((buf_inc - buf_cost), 2).ToString();
            else
                itogText.text = "Bilanz\r\n- $ " + (-System.Math.Round((buf_inc - buf_cost), 2)).ToString();
        }
        else if (Game.Instance._french)
        {
            headText.text = "Résultats de la journée";
            infoText.text = "Pubs";
            incomeText.text = "Revenu\r\n$ " + System.Math.Round(buf_inc, 2).ToString();
            costsText.text = "Dépense\r\n$ " + System.Math.Round(buf_cost, 2).ToString();
            if ((buf_inc - buf_cost) >= 0)
                itogText.text = "Balance\r\n+ $ " + System.Math.Round((buf_inc - buf_cost), 2).ToString();
            else
                itogText.text = "Balance\r\n- $ " + (-System.Math.Round((buf_inc - buf_cost), 2)).ToString();
        }
        else if (Game.Instance._spanish)
        {
            headText.text = "Resultados del día";
            infoText.text = "Pubs";
            incomeText.text = "Ingreso\r\n$ " + System.Math.Round(buf_inc, 2).ToString();
            costsText.text = "Gasto\r\n$ " + System.Math.Round(buf_cost, 2).ToString();
            if ((buf_inc - buf_cost) >= 0)
                itogText.text = "Balance\r\n+ $ " + System.Math.Round((buf_inc - buf_cost), 2).ToString();
            else
                itogText.text = "Balance\r\n- $ " + (-System.Math.Round((buf_inc - buf_cost), 2)).ToString();
        }


        // Rows from the previous showing are destroyed, and the list is cleared so the rows can be
        // rebuilt from scratch.
        if (diContent.GetComponent<InfoPanel>().alltabs1.Count > 0)
        {
            foreach (PubMiniLine _tab in diContent.GetComponent<InfoPanel>().alltabs1)
            {
                Destroy(_tab.gameObject);
            }
        }
        diContent.GetComponent<InfoPanel>().alltabs1.Clear();

        // One row per pub, in the order of player.pubs. With no pubs, no rows are created and
        // FormingPanel gets an empty list.
        PubMiniLine[] buf_t = new PubMiniLine[Game.Instance.player.pubs.Count];
        for (int i = 0; i < buf_t.Length; i++)
        {
            // Each row is created as a child of diContent from the shared prefab. Its pub
            // reference is set on the next line, before any text is filled in.
            buf_t[i] = Instantiate(Game.Instance.pubminiLinePrefab, diContent.transform).GetComponent<PubMiniLine>();
            buf_t[i].pub = Game.Instance.player.pubs[i];
            if (Game.Instance._russian)
            {
                buf_t[i].pubnameText.text = "Паб " + "\"" + buf_t[i].pub.pub_name + "\"";
                // A "+" is added only for strictly positive changes. Zero shows as "0", and
                // negative values carry their own minus sign. For example, 1.234 shows as "+1.23"
                // and -0.5 as "-0.5".
                if (buf_t[i].pub.popul_change > 0f)
                    buf_t[i].populText.text = "Популярность " + "+" + System.Math.Round(buf_t[i].pub.popul_change, 2).ToString();
                else
                    buf_t[i].populText.text = "Популярность " + System.Math.Round(buf_t[i].pub.popul_change, 2).ToString();
                // Follows the same sign rule as popularity, applied to mess_change.
                if (buf_t[i].pub.mess_change > 0f)
                    buf_t[i].messText.text = "Беспорядок " + "+" + System.Math.Round(buf_t[i].pub.mess_change, 2).ToString();
                else
                    buf_t[i].messText.text = "Беспорядок " + System.Math.Round(buf_t[i].pub.mess_change, 2).ToString();
                // Follows the same sign rule, applied to rent_change.
                if (buf_t[i].pub.rent_change > 0f)
                    buf_t[i].rentText.text = "Рентабельность " + "+" + System.Math.Round(buf_t[i].pub.rent_change, 2).ToString();
                else
                    buf_t[i].rentText.text = "Рентабельность " + System.Math.Round(buf_t[i].pub.rent_change, 2).ToString();
                buf_t[i].headpubText.text = "Информация о пабе";
            }
            else if (Game.Instance._english)
            {
                buf_t[i].pubnameText.text = "Pub " + "\"" + buf_t[i].pub.pub_name + "\"";
                if (buf_t[i].pub.popul_change > 0f)
                    buf_t[i].populText.text = "Popularity " + "+" + System.Math.Round(buf_t[i].pub.popul_change, 2).ToString();
                else
                    buf_t[i].populText.text = "Popularity " + System.Math.Round(buf_t[i].pub.popul_change, 2).ToString();
                if (buf_t[i].pub.mess_change > 0f)
                    buf_t[i].messText.text = "Disorder " + "+" + System.Math.Round(buf_t[i].pub.mess_change, 2).ToString();
                else
                    buf_t[i].messText.text = "Disorder " + System.Math.Round(buf_t[i].pub.mess_change, 2).ToString();
                if (buf_t[i].pub.rent_change > 0f)
                    buf_t[i].rentText.text = "Profitability " + "+" + System.Math.Round(buf_t[i].pub.rent_change, 2).ToString();
                else
                    buf_t[i].rentText.text = "Profitability " + System.Math.Round(buf_t[i].pub.rent_change, 2).ToString();
                buf_t[i].headpubText.text = "Pub information";
            }
            else if (Game.Instance._german)
            {
                buf_t[i].pubnameText.text = "Kneipe " + "\"" + buf_t[i].pub.pub_name + "\"";
                if (buf_t[i].pub.popul_change > 0f)
                    buf_t[i].populText.text = "Popularität " + "+" + System.Math.Round(buf_t[i].pub.popul_change, 2).ToString();
                else
                    buf_t[i].populText.text = "Popularität " + System.Math.Round(buf_t[i].pub.popul_change, 2).ToString();
                // Here the space comes before the plus sign rather than after the label, but the
                // resulting text matches the other languages.
                if (buf_t[i].pub.mess_change > 0f)
                    buf_t[i].messText.text = "Unordnung" + " +" + System.Math.Round(buf_t[i].pub.mess_change, 2).ToString();
                else
                    buf_t[i].messText.text = "Unordnung " + System.Math.Round(buf_t[i].pub.mess_change, 2).ToString();
                if (buf_t[i].pub.rent_change > 0f)
                    buf_t[i].rentText.text = "Rentabilität " + "+" + System.Math.Round(buf_t[i].pub.rent_change, 2).ToString();
                else
                    buf_t[i].rentText.text = "Rentabilität " + System.Math.Round(buf_t[i].pub.rent_change, 2).ToString();
                buf_t[i].headpubText.text = "Bierstube Informationen";
            }
            else if (Game.Instance._french)
            {
                buf_t[i].pubnameText.text = "Pub " + "\"" + buf_t[i].pub.pub_name + "\"";
                if (buf_t[i].pub.popul_change > 0f)
                    buf_t[i].populText.text = "Popularité " + "+" + System.Math.Round(buf_t[i].pub.popul_change, 2).ToString();
                else
                    buf_t[i].populText.text = "Popularité " + System.Math.Round(buf_t[i].pub.popul_change, 2).ToString();
                if (buf_t[i].pub.mess_change > 0f)
                    buf_t[i].messText.text = "Désordre " + "+" + System.Math.Round(buf_t[i].pub.mess_change, 2).ToString();
                else
                    buf_t[i].messText.text = "Désordre " + System.Math.Round(buf_t[i].pub.mess_change, 2).ToString();
                if (buf_t[i].pub.rent_change > 0f)
                    buf_t[i].rentText.text = "Rentabilité " + "+" + System.Math.Round(buf_t[i].pub.rent_change, 2).ToString();
                else
                    buf_t[i].rentText.text = "Rentabilité " + System.Math.Round(buf_t[i].pub.rent_change, 2).ToString();
                buf_t[i].headpubText.text = "Informations sur le pub";
            }
            else if (Game.Instance._spanish)
            {
                buf_t[i].pubnameText.text = "Pub " + "\"" + buf_t[i].pub.pub_name + "\"";
                if (buf_t[i].pub.popul_change > 0f)
                    buf_t[i].populText.text = "Popularidad " + "+" + System.Math.Round(buf_t[i].pub.popul_change, 2).ToString();
                else
                    buf_t[i].populText.text = "Popularidad " + System.Math.Round(buf_t[i].pub.popul_change, 2).ToString();
                if (buf_t[i].pub.mess_change > 0f)
                    buf_t[i].messText.text = "Desorden " + "+" + System.Math.Round(buf_t[i].pub.mess_change, 2).ToString();
                else
                    buf_t[i].messText.text = "Desorden " + System.Math.Round(buf_t[i].pub.mess_change, 2).ToString();
                if (buf_t[i].pub.rent_change > 0f)
                    buf_t[i].rentText.text = "Rentabilidad " + "+" + System.Math.Round(buf_t[i].pub.rent_change, 2).ToString();
                else
                    buf_t[i].rentText.text = "Rentabilidad " + System.Math.Round(buf_t[i].pub.rent_change, 2).ToString();
                buf_t[i].headpubText.text = "Información del pub";
            }
            // The beer figure is shown negated and unrounded. For example, a beer_drink of 12
            // shows as "-12".
            buf_t[i].beerText.text = (-buf_t[i].pub.beer_drink).ToString();
            // Each new row starts with _choise false on its backImage.
            buf_t[i].backImage._choise = false;
            // Forces unit scale whatever scale the prefab stores, because instantiating under a
            // parent keeps the prefab's local scale.
            buf_t[i].GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            // Rows are recorded in alltabs1 so the next call can destroy them.
            diContent.GetComponent<InfoPanel>().alltabs1.Add(buf_t[i]);
        }
        // FormingPanel runs once, after all rows exist, and receives the complete list.
        diContent.GetComponent<InfoPanel>().FormingPanel(diContent.GetComponent<InfoPanel>().alltabs1);
    }
}
