/*
 * Builds a modal picker that lists a set of pubs. The pubs appear as pub rows when the first pub's
 * chief shares a sprite with the first entry of Game.Instance.companies; otherwise they appear as
 * competitor rows, one per pub chief. Each row is instantiated under content, added to
 * InfoPanel.alltabs1, and laid out by one FormingPanel call. The close button and Escape both run
 * CloseWindow. CloseWindow takes the canvas out of Game's active and block lists, destroys it
 * unless it is BrewingCanvas, unblocks the cursor and destroys the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ChoiseDistrictWindow : MonoBehaviour
{
    public GameObject parent;
    public Text headText;
    public Button closeButton;

    public Canvas pubsCanvas;
    public ScrollRect scrollView;
    public Scrollbar scrollBar;
    public RectTransform content;

    public void Update()
    {
        // Escape acts only when this window's canvas is the last entry in active_canvas, so with
        // several windows stacked only the most recently registered one closes.
        if (Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
        {
            Game.Instance.SpecialClickAudio();
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        }
    }

    public void CloseWindow(GameObject window, Canvas canvas)
    {
        // An InfoTip sitting under this canvas is moved to the map canvas first, so the shared
        // infotip is not destroyed along with the canvas.
        if(Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
            Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);

        // Only an active canvas is deregistered and destroyed; BrewingCanvas is deregistered but
        // left alive.
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);

            if (canvas.name != "BrewingCanvas")
                Destroy(canvas.gameObject);
        }
        // The cursor is unblocked even when the canvas was inactive and left untouched.
        Game.Instance.kursor._blocked = false;

        if (window != null) Destroy(window);
    }
    public void ShowChoiseDistrictWindow(List<Pub> list)
    {
        // One above the parent canvas, so the list draws over the window that opened it.
        pubsCanvas.sortingOrder = 1 + GetComponentInParent<Canvas>().sortingOrder;

        // Clearing first keeps repeated calls from stacking handlers; the click sound is added
        // first, so it plays before the window closes.
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        closeButton.onClick.AddListener(() => { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });

        // list must hold at least one pub, since list[0] is read. Only the first pub decides the
        // branch, and the whole list is then shown as that kind.
        if (list[0].chief.companySprite == Game.Instance.companies[0].companySprite)
        {
            PubMiniLine[] pubmini_mas = new PubMiniLine[list.Count];

            if (Game.Instance._russian)
                headText.text = "Выберите паб";
            else if (Game.Instance._english)
                headText.text = "Choose the pub";
            else if (Game.Instance._german)
                headText.text = "Wählen Sie ein Kneipe";
            else if (Game.Instance._french)
                headText.text = "Choisissez un pub";
            else if (Game.Instance._spanish)
                headText.text = "Elige el pub";

            // When the parent is an AutoWorkWindow with job_index 4, an extra "all pubs" row comes
            // before the pub rows. It has no pub assigned and shows only specText.
            if (parent.GetComponent<AutoWorkWindow>() != null && parent.GetComponent<AutoWorkWindow>().job_index == 4)
            {
                PubMiniLine pubmini = Instantiate(Game.Instance.pubminiLinePrefab, content.transform).GetComponent<PubMiniLine>();
                pubmini.backImage._choise = true;
                pubmini.pubnameText.gameObject.SetActive(false);
                pubmini.pPanel.gameObject.SetActive(false);
                pubmini.specText.gameObject.SetActive(true);

                if (Game.Instance._russian)
                    pubmini.specText.text = "Все пабы";
                else if (Game.Instance._english)
                    pubmini.specText.text = "All pubs";
                else if (Game.Instance._german)
                    pubmini.specText.text = "Alle Kneipen";
                else if (Game.Instance._french)
                    pubmini.specText.text = "Toutes les pubs";
                else if (Game.Instance._spanish)
                    pubmini.specText.text = "Todos los pubs";

                content.GetComponent<InfoPanel>().alltabs1.Add(pubmini);
            }

            // Each row gets its pub, draws itself from it and is flagged as a choice, so clicking
            // selects instead of opening details.
            for (int i = 0; i < pubmini_mas.Length; i++)
            {
                pubmini_mas[i] = Instantiate(Game.Instance.pubminiLinePrefab, content.transform).GetComponent<PubMiniLine>();
                content.GetComponent<InfoPanel>().alltabs1.Add(pubmini_mas[i]);
                pubmini_mas[i].pub = list[i];
                pubmini_mas[i].ShowLine(list[i]);
                pubmini_mas[i].backImage._choise = true;
            }
        }
        //competitors
        else
        {
            // One competitor row per pub, so a chief who owns two pubs in the list appears twice.
            EnemyMiniLine[] emini_mas = new EnemyMiniLine[list.Count];

            if (Game.Instance._russian)
                headText.text = "Выберите конкурента";
            else if (Game.Instance._english)
                headText.text = "Choose the competitor";
            else if (Game.Instance._german)
                headText.text = "Wählen Sie ein Konkurrent";
            else if (Game.Instance._french)
                headText.text = "Choisissez un concurrent";
            else if (Game.Instance._spanish)
                headText.text = "Elige un competidor";

            for (int i = 0; i < emini_mas.Length; i++)
            {
                emini_mas[i] = Instantiate(Game.Instance.enemyminiLinePrefab, content.transform).GetComponent<EnemyMiniLine>();
                content.GetComponent<InfoPanel>().alltabs1.Add(emini_mas[i]);
                emini_mas[i].company = list[i].chief;
                emini_mas[i].ShowEnemyMini(emini_mas[i].company);
                emini_mas[i].backImage._choise = true;
            }
        }

        // alltabs1 is never cleared here, so rows added by earlier calls on the same content stay
        // in the laid-out list.
        content.GetComponent<InfoPanel>().FormingPanel(content.GetComponent<InfoPanel>().alltabs1, 0);
    }
}
