/*
 * Drives the in-game pause menu: ShowMenuWindow sets the five button labels for the chosen
 * language and wires their click handlers, and each handler plays the click sound before acting.
 * Save, load, settings and exit each build a fresh screen-space canvas from Game.Instance.wCanvas.
 * Each pushes that canvas onto the shared active_canvas list (and, except for exit, block_canvas),
 * sorts it 10 above the canvas beneath it, and fills it with a window prefab. Closing, by button
 * or Escape, removes the canvas from those lists, destroys it unless it is the brewing canvas, and
 * unblocks the cursor.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MenuWindow : MonoBehaviour
{
    /// <summary>
    /// Each Button is paired with the Text that ShowMenuWindow relabels, and ShowMenuWindow uses
    /// the buttons every time it runs, so they must be set before it is called.
    /// </summary>
    public Button closeButton;
    public Text closeText;
    public Button saveButton;
    public Text saveText;
    public Button loadButton;
    public Text loadText;
    public Button settingsButton;
    public Text settingsText;
    public Button exitButton;
    public Text exitText;

    public void Update()
    {
        // Escape closes the menu only when its canvas is the last entry in active_canvas, that is,
        // the topmost open canvas. While a save or settings canvas is stacked above it, Escape
        // does not close the menu. GetComponentInParent also finds a Canvas on this object itself.
        if (Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
        {
            Game.Instance.SpecialClickAudio();
            CloseWindow(this.gameObject, GetComponentInParent<Canvas>());
        }
    }

    /// <summary>
    /// Tears down a window and its canvas. The canvas lists are touched only when the canvas is
    /// active in the hierarchy. An inactive canvas stays in both lists and is not destroyed, but
    /// the window is still destroyed and the cursor still unblocked.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas)
    {  
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            // The canvas named BrewingCanvas is only dropped from the lists and stays alive; every
            // other canvas is destroyed, and with it all its child objects.
            if (canvas.name != "BrewingCanvas")
            {
                Destroy(canvas.gameObject);
            }
        }

        // Cleared on every call, whether or not the canvas was active.
        Game.Instance.kursor._blocked = false;
        

        // A null window is allowed; then only the canvas bookkeeping and the cursor reset happen.
        if (window != null)
            Destroy(window);
    }

    public void ShowMenuWindow()
    {
        // Save and load are disabled while Game.Instance.infotip is set and re-enabled otherwise,
        // so each opening reflects the state at that moment.
        if (Game.Instance.infotip != null)
        {
            saveButton.interactable = false;
            loadButton.interactable = false;
        }
        else
        {
            saveButton.interactable = true;
            loadButton.interactable = true;
        }

        // Only the first true flag applies, checked in the order Russian, English, German, French,
        // Spanish. If none is set, the labels keep whatever text they already had.
        if (Game.Instance._russian)
        {
            closeText.text = "ВОЗВРАТ В ИГРУ";
            saveText.text = "СОХРАНИТЬ ИГРУ";
            loadText.text = "ЗАГРУЗИТЬ ИГРУ";
            settingsText.text = "НАСТРОЙКИ";
            exitText.text = "ВЫЙТИ В ГЛАВНОЕ МЕНЮ";
        }
        else if (Game.Instance._english)
        {
            closeText.text = "BACK TO GAME";
            saveText.text = "SAVE GAME";
            loadText.text = "LOAD GAME";
            settingsText.text = "SETTINGS";
            exitText.text = "EXIT TO MAIN MENU";
        }

        else if (Game.Instance._german)
        {
            closeText.text = "ZURÜCK ZUM SPIEL";
            saveText.text = "SPIEL SPEICHERN";
            loadText.text = "LADEN SPIEL";
            settingsText.text = "EINSTELLUNG";
            exitText.text = "HAUPTMENÜ";
        }

        else if (Game.Instance._french)
        {
            closeText.text = "RETOUR AU JEU";
            saveText.text = "ENREGISTRER LE JEU";
            loadText.text = "CHARGEMENT DE JEU";
            settingsText.text = "PARAMÈTRE";
            exitText.text = "SORTIE VERS LE MENU PRINCIPAL";
        }

        else if (Game.Instance._spanish)
        {
            closeText.text = "VOLVER AL JUEGO";
            saveText.text = "GUARDAR JUEGO";
            loadText.text = "CARGAR JUEGO";
            settingsText.text = "CONFIGURACIÓN";
            exitText.text = "SALIR AL MENÚ PRINCIPAL";
        }
         


        // Runtime listeners are cleared first so repeated calls do not stack handlers and fire an
        // action several times. Each button then plays the click sound and runs its action, in the
        // order added.
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        // Closes this menu object together with its nearest parent canvas, the same path Escape
        // takes in Update.
        closeButton.onClick.AddListener(() => { CloseWindow(this.gameObject, GetComponentInParent<Canvas>()); });

        saveButton.onClick.RemoveAllListeners();
        saveButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        saveButton.onClick.AddListener(() => { ShowSaveGameWindow(); });

        loadButton.onClick.RemoveAllListeners();
        loadButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        loadButton.onClick.AddListener(() => { ShowLoadGameWindow(); });

        settingsButton.onClick.RemoveAllListeners();
        settingsButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        settingsButton.onClick.AddListener(() => { ShowSettingsWindow(); });

        exitButton.onClick.RemoveAllListeners();
        exitButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        exitButton.onClick.AddListener(() => { ExitChapter(); });
    }

    /// <summary>
    /// Opens the shared save/load window: the same loadgameWindowPrefab that ShowLoadGameWindow
    /// uses, but passed false instead of true.
    /// </summary>
    public void ShowSaveGameWindow()
    {

        var mapCanvas = Instantiate(Game.Instance.wCanvas);

        mapCanvas.renderMode = RenderMode.ScreenSpaceCamera;

        // The canvas renders through the first active camera among map, main menu and brewing. If
        // none is active, worldCamera keeps its value from the prefab.
        if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
        {
            mapCanvas.worldCamera = Game.Instance.mapCamera;

        }
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
        {
            mapCanvas.worldCamera = Game.Instance.mainmenuCamera;
        }
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
        {
            mapCanvas.worldCamera = Game.Instance.brewingCamera;
        }

        mapCanvas.planeDistance = 1;

        Game.Instance.active_canvas.Add(mapCanvas);
        Game.Instance.block_canvas.Add(mapCanvas);

        // The new canvas is already the last entry, so Count - 2 is the one beneath it. Example: a
        // menu canvas at 210 below gives 220, and a dialog opened above that gets 230. With
        // nothing beneath, the order is 210.
        if (Game.Instance.active_canvas.Count > 1)
        {
            mapCanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;


        }
        else
        {
            mapCanvas.sortingOrder = 210;
        }
        // Scales with screen size against the reference resolution copied from
        // Game.Instance.mapCanvas; matchWidthOrHeight of 1 scales by height alone.
        mapCanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        mapCanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        mapCanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;


        var window = Instantiate(Game.Instance.loadgameWindowPrefab, mapCanvas.transform);

        var loadGameWindow = window.GetComponent<LoadGameWindow>();

        // Activated only after camera, order and scaling are set, and before the window is filled.
        mapCanvas.gameObject.SetActive(true);

        loadGameWindow.ShowLoadGameWindow(false);
    }

    /// <summary>
    /// Same canvas setup as ShowSaveGameWindow, but the shared prefab is passed true instead of
    /// false.
    /// </summary>
    public void ShowLoadGameWindow()
    {

        var mapCanvas = Instantiate(Game.Instance.wCanvas);

        mapCanvas.renderMode = RenderMode.ScreenSpaceCamera;

        if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
        {
            mapCanvas.worldCamera = Game.Instance.mapCamera;

        }
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
        {
            mapCanvas.worldCamera = Game.Instance.mainmenuCamera;
        }
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
        {
            mapCanvas.worldCamera = Game.Instance.brewingCamera;
        }

        mapCanvas.planeDistance = 1;

        Game.Instance.active_canvas.Add(mapCanvas);
        Game.Instance.block_canvas.Add(mapCanvas);

        if (Game.Instance.active_canvas.Count > 1)
        {
            mapCanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;


        }
        else
        {
            mapCanvas.sortingOrder = 210;
        }
        mapCanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        mapCanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        mapCanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;


        var window = Instantiate(Game.Instance.loadgameWindowPrefab, mapCanvas.transform);

        var loadGameWindow = window.GetComponent<LoadGameWindow>();

        mapCanvas.gameObject.SetActive(true);

        loadGameWindow.ShowLoadGameWindow(true);
    }


    /// <summary>
    /// Same canvas setup as the save and load windows, filled from settingsWindowPrefab and driven
    /// through its SettingsWindow component.
    /// </summary>
    public void ShowSettingsWindow()
    {
        var mapCanvas = Instantiate(Game.Instance.wCanvas);

        mapCanvas.renderMode = RenderMode.ScreenSpaceCamera;

        if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
        {
            mapCanvas.worldCamera = Game.Instance.mapCamera;

        }
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
        {
            mapCanvas.worldCamera = Game.Instance.mainmenuCamera;
        }
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
        {
            mapCanvas.worldCamera = Game.Instance.brewingCamera;
        }

        mapCanvas.planeDistance = 1;

        Game.Instance.active_canvas.Add(mapCanvas);
        Game.Instance.block_canvas.Add(mapCanvas);

        if (Game.Instance.active_canvas.Count > 1)
        {
            mapCanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;


        }
        else
        {
            mapCanvas.sortingOrder = 210;
        }
        mapCanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        mapCanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        mapCanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;


        var window = Instantiate(Game.Instance.settingsWindowPrefab, mapCanvas.transform);

        var settingsWindow = window.GetComponent<SettingsWindow>();

        mapCanvas.gameObject.SetActive(true);

        settingsWindow.ShowSettingsWindow();
    }

    /// <summary>
    /// Does not leave directly: it opens a dialog on its own stacked canvas, and what follows is up
    /// to DialogWindow.
    /// </summary>
    public void ExitChapter()
    {

        var mapCanvas = Instantiate(Game.Instance.wCanvas);

        mapCanvas.renderMode = RenderMode.ScreenSpaceCamera;

        if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
        {
            mapCanvas.worldCamera = Game.Instance.mapCamera;

        }
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
        {
            mapCanvas.worldCamera = Game.Instance.mainmenuCamera;
        }
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
        {
            mapCanvas.worldCamera = Game.Instance.brewingCamera;
        }

        mapCanvas.planeDistance = 1;

        // Unlike the other three windows, this canvas is added to active_canvas only, not to
        // block_canvas.
        Game.Instance.active_canvas.Add(mapCanvas);

        if (Game.Instance.active_canvas.Count > 1)
        {
            mapCanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;


        }
        else
        {
            mapCanvas.sortingOrder = 210;
        }
        mapCanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        mapCanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        mapCanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
        mapCanvas.gameObject.SetActive(true);

        var window = Instantiate(Game.Instance.dialogWindowPrefab, mapCanvas.transform);
        var DialogWindow = window.GetComponent<DialogWindow>();





        mapCanvas.gameObject.SetActive(true);
        // The dialog receives its canvas, this menu object and exitButton, with null as the third
        // argument.
        DialogWindow.ShowDialogWindow(mapCanvas, this.gameObject, null, exitButton);
    }

}
