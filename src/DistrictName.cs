/*
 * Makes a district's outline on the map hoverable and clickable. Update switches the
 * PolygonCollider2D on or off every frame according to which map is shown, the tutorial state and
 * any blocking UI, and this decides whether Unity's mouse callbacks fire at all. Hovering fades
 * the border sprite in and grows the district's waypoints, and leaving reverses both, with each
 * side first stopping the other's coroutines. A click opens a new window canvas holding a
 * DistrictWindow for distr, which SetDistrict picks from the object's name.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DistrictName : MonoBehaviour
{
    public GameObject districtBorder;
    /// <summary>
    /// This must be set before Update runs, because Update reads distr.district_name every frame.
    /// </summary>
    public District distr;
    /// <summary>
    /// These are handles to the fade-in and fade-out coroutines, and null means not started. A
    /// handle is not cleared when its fade finishes, only when the opposite mouse event stops it.
    /// So repeated enters without an exit start nothing new.
    /// </summary>
    private Coroutine sgCor;
    private Coroutine hgCor;

    public void Start()
    {
        sgCor = null;
        hgCor = null;
    }

    public void Update()
    {
        // On map2 only districts[0] can be clicked, and only once tutorial flag _info[34] is true.
        // Districts are matched by name.
        if (Game.Instance.mapCamera.gameObject.activeInHierarchy == true && Game.Instance.map2.activeInHierarchy == true &&
            (distr.district_name != Game.Instance.districts[0].district_name || Game.Instance.tutorialSystem._info[34] == false))
        {
            GetComponent<PolygonCollider2D>().enabled = false;
        }
        else if (Game.Instance.mapCamera.gameObject.activeInHierarchy == true && Game.Instance.map1.activeInHierarchy == true &&
            distr.district_name != Game.Instance.districts[0].district_name && distr.district_name != Game.Instance.districts[1].district_name &&
            distr.district_name != Game.Instance.districts[2].district_name && distr.district_name != Game.Instance.districts[3].district_name)
        {
            // On map1 only the first four districts stay clickable.
            GetComponent<PolygonCollider2D>().enabled = false;
        }
        else if (Game.Instance.block_canvas.Count > 0 || Game.Instance.nightCanvas.gameObject.activeInHierarchy == true ||
            Game.Instance.kursor._blocked == true || Game.Instance.blockCanvas.gameObject.activeInHierarchy == true ||
            Game.Instance.mapCamera.gameObject.activeInHierarchy == false)
        {
            // Any entry in block_canvas, the night screen, a blocked cursor, an active blockCanvas
            // or a hidden map camera disables every district.
            GetComponent<PolygonCollider2D>().enabled = false;
        }
        else GetComponent<PolygonCollider2D>().enabled = true;
    }

    public void OnMouseEnter()
    {
        // A fade-out in progress is cancelled first, so the two fades don't both change the alpha.
        if(hgCor != null)
        {
            StopCoroutine(hgCor);
            hgCor = null;
        }
        if (sgCor == null)
        {
            sgCor = StartCoroutine(ShowGran());
        }

        // Each waypoint stores its own grow and shrink coroutine handles, and the same
        // stop-then-start rule is applied to them.
        foreach (Waypoint w in distr.waypoints)
        {
            if (w.dCor != null) // Если идет исчезновение
            {
                StopCoroutine(w.dCor); //Остановить
                w.dCor = null;
            }
            if (w.iCor == null) // Если не происходит увеличение
            {
                w.iCor = StartCoroutine(w.Increase());
            }
        }
    }

    public void OnMouseExit()
    {
        if (sgCor != null)
        {
            StopCoroutine(sgCor);
            sgCor = null;
        }
        if (hgCor == null)
        {
            hgCor = StartCoroutine(HideGran());
        }

        foreach (Waypoint w in distr.waypoints)
        {
            if (w.iCor != null) // Если идет появление
            {
                StopCoroutine(w.iCor); //Остановить
                w.iCor = null;
            }
            if (w.dCor == null) // Если не происходит исчезновение
            {
                w.dCor = StartCoroutine(w.Decrease()); //Начать исчезновение
            }
        }
    }

    public void OnMouseDown()
    {
        Game.Instance.SpecialClickAudio();
        DistrictClick();
    }

    public void DistrictClick()
    {
        // Clicks are ignored while tutorial tip 35, 36 or 37 is showing.
        if (Game.Instance.infotip != null)
            if (Game.Instance.infotip.number == 35 || Game.Instance.infotip.number == 36 || Game.Instance.infotip.number == 37)
                return;

        Game.Instance.CheckWindows(false, false, false);

        // Each click builds a fresh canvas from the wCanvas template and renders it with whichever
        // camera is active, checked in the order map, main menu, brewing. If none is active, the
        // template's camera is kept.
        Canvas newWindow = Instantiate(Game.Instance.wCanvas);
        newWindow.renderMode = RenderMode.ScreenSpaceCamera;

        if (Game.Instance.mapCamera.gameObject.activeInHierarchy) newWindow.worldCamera = Game.Instance.mapCamera;
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy) newWindow.worldCamera = Game.Instance.mainmenuCamera;
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy) newWindow.worldCamera = Game.Instance.brewingCamera;

        newWindow.planeDistance = 1;

        Game.Instance.active_canvas.Add(newWindow);

        // A new window is drawn 10 above the canvas before it in active_canvas, and the first one
        // starts at 210. With canvases at 210 and 220 already open, the next gets 230.
        if (Game.Instance.active_canvas.Count > 1)
            newWindow.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        else
            newWindow.sortingOrder = 210;

        newWindow.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        // The window copies the map canvas's reference resolution and matches on height (1), so it
        // scales like the map.
        newWindow.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        newWindow.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
        newWindow.gameObject.SetActive(true);

        //создание окна конкретного района
        GameObject newDistrict = Instantiate(Game.Instance.districtWindowPrefab, newWindow.transform) as GameObject;
        DistrictWindow distW = newDistrict.GetComponent<DistrictWindow>();
        newWindow.gameObject.SetActive(true);
        distW.ShowDistrictWindow(newWindow, distr);
    }

    public void SetDistrict()
    {
        // Maps the border object's name to one of districts[0] to [14]; an unknown name leaves
        // distr unchanged.
        if (name == "boduny_gran") distr = Game.Instance.districts[0];
        else if (name == "naliv_gran") distr = Game.Instance.districts[1];
        else if (name == "sinevo_gran") distr = Game.Instance.districts[2];
        else if (name == "pennoe_gran") distr = Game.Instance.districts[3];
        else if (name == "kurort_gran") distr = Game.Instance.districts[4];
        else if (name == "east_gran") distr = Game.Instance.districts[5];
        else if (name == "sunny_gran") distr = Game.Instance.districts[6];
        else if (name == "air_gran") distr = Game.Instance.districts[7];
        else if (name == "sport_gran") distr = Game.Instance.districts[8];
        else if (name == "west_gran") distr = Game.Instance.districts[9];
        else if (name == "energo_gran") distr = Game.Instance.districts[10];
        else if (name == "vokzal_gran") distr = Game.Instance.districts[11];
        else if (name == "academ_gran") distr = Game.Instance.districts[12];
        else if (name == "port_gran") distr = Game.Instance.districts[13];
        else if (name == "central_gran") distr = Game.Instance.districts[14];
    }

    public IEnumerator ShowGran()
    {
        // Alpha moves toward 0.6 at 4 units per second, so a fade from 0 takes about 0.15 s.
        // MoveTowards lands exactly on its target, which lets the exact float comparison end the
        // loop.
        while (districtBorder.GetComponent<SpriteRenderer>().color.a != 0.6f)
        {
            districtBorder.GetComponent<SpriteRenderer>().color = new Color(districtBorder.GetComponent<SpriteRenderer>().color.r, districtBorder.GetComponent<SpriteRenderer>().color.g, districtBorder.GetComponent<SpriteRenderer>().color.b, Mathf.MoveTowards(districtBorder.GetComponent<SpriteRenderer>().color.a, 0.6f, 4f * Time.deltaTime));
            yield return new WaitForEndOfFrame();
            if (districtBorder.GetComponent<SpriteRenderer>().color.a == 0.6f) break;
        }
    }

    public IEnumerator HideGran()
    {
        // This is the same fade toward 0, taking about 0.15 s from 0.6.
        while (districtBorder.GetComponent<SpriteRenderer>().color.a != 0)
        {
            districtBorder.GetComponent<SpriteRenderer>().color = new Color(districtBorder.GetComponent<SpriteRenderer>().color.r, districtBorder.GetComponent<SpriteRenderer>().color.g, districtBorder.GetComponent<SpriteRenderer>().color.b, Mathf.MoveTowards(districtBorder.GetComponent<SpriteRenderer>().color.a, 0f, 4f * Time.deltaTime));
            yield return new WaitForEndOfFrame();
            if (districtBorder.GetComponent<SpriteRenderer>().color.a == 0) break;
        }
    }
}
