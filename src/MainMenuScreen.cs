/*
 * Drives the main menu buttons. Each of the four public handlers clones the shared window canvas
 * and attaches it to whichever of the map, main menu or brewing cameras is active. It then stacks
 * the canvas above the one opened before it and instantiates a window prefab on it. Opened
 * canvases are recorded in Game.Instance.active_canvas, and the load and settings canvases also go
 * into block_canvas, so the windows can find and remove them when they close. The exit handler
 * reuses the generic dialog window as a confirmation that quits the application.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MainMenuScreen : MonoBehaviour
{
    public SpriteRenderer back;
    public Image menuPanel;

    public Button newgameButton;
    public Button loadgameButton;
    public Button settingsButton;
    public Button exitButton;

    public Text newgameText;
    public Text loadgameText;
    public Text settingsText;
    public Text exitText;
    
    public ParticleSystem sparks1;
    public ParticleSystem sparks2;
    public ParticleSystem sparks3;

    public Image rus_lang;
    public Image eng_lang;
    public Image ger_lang;
    public Image fre_lang;
    public Image spa_lang;

    public SpriteRenderer blackImage;
    
    /// <summary>
    /// Opens the brewery naming window. Unlike the load and settings windows, its canvas is added
    /// only to active_canvas and not to block_canvas.
    /// </summary>
    public void ShowNewGameWindow()
    {
        // Each call clones Game.Instance.wCanvas, so every open window gets a canvas of its own.
        Canvas window_Canvas = Instantiate(Game.Instance.wCanvas) as Canvas;
        window_Canvas.renderMode = RenderMode.ScreenSpaceCamera;
        // Picks the first active camera in the order map, main menu, brewing. If none is active,
        // worldCamera keeps whatever value the cloned prefab had.
        if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
            window_Canvas.worldCamera = Game.Instance.mapCamera;
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
            window_Canvas.worldCamera = Game.Instance.mainmenuCamera;
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
            window_Canvas.worldCamera = Game.Instance.brewingCamera;
        // A plane distance of 1 places the canvas just in front of the chosen camera.
        window_Canvas.planeDistance = 1;
        // The canvas is added before its order is computed, so the canvas opened just before it
        // sits at index Count - 2. Stacking starts at 210 and adds 10 per level: with one window
        // open at 210, the next one gets 220, then 230.
        Game.Instance.active_canvas.Add(window_Canvas);
        if (Game.Instance.active_canvas.Count > 1)
            window_Canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        else
            window_Canvas.sortingOrder = 210;
        // Scales fully by screen height (match 1) and copies the map canvas's reference
        // resolution, so these windows scale the same way as the map UI.
        window_Canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        window_Canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        window_Canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
        window_Canvas.gameObject.SetActive(true);
        // The window prefab is parented to the new canvas and then told to show itself.
        GameObject windows = Instantiate(Game.Instance.brewerynameWindowPrefab, window_Canvas.transform);
        BreweryNameWindow breweryname_window = windows.GetComponent<BreweryNameWindow>();
        breweryname_window.ShowBreweryNameWindow();
    }

    /// <summary>
    /// Uses the same canvas setup as ShowNewGameWindow, but also registers the canvas in
    /// block_canvas.
    /// </summary>
    public void ShowLoadGameWindow()
    {
        Canvas window_Canvas = Instantiate(Game.Instance.wCanvas) as Canvas;
        window_Canvas.renderMode = RenderMode.ScreenSpaceCamera;
        if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
            window_Canvas.worldCamera = Game.Instance.mapCamera;
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
            window_Canvas.worldCamera = Game.Instance.mainmenuCamera;
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
            window_Canvas.worldCamera = Game.Instance.brewingCamera;
        window_Canvas.planeDistance = 1;
        Game.Instance.active_canvas.Add(window_Canvas);
        Game.Instance.block_canvas.Add(window_Canvas);
        if (Game.Instance.active_canvas.Count > 1)
            window_Canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        else
            window_Canvas.sortingOrder = 210;
        window_Canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        window_Canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        window_Canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
        window_Canvas.gameObject.SetActive(true);
        GameObject windows = Instantiate(Game.Instance.loadgameWindowPrefab, window_Canvas.transform);
        LoadGameWindow loadgame_window = windows.GetComponent<LoadGameWindow>();
        loadgame_window.ShowLoadGameWindow(true);
    }
    
    /// <summary>
    /// Opens the settings window with the same canvas setup, also registered in block_canvas.
    /// </summary>
    public void ShowSettingsWindow()
    {
        Canvas window_Canvas = Instantiate(Game.Instance.wCanvas) as Canvas;
        window_Canvas.renderMode = RenderMode.ScreenSpaceCamera;
        if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
            window_Canvas.worldCamera = Game.Instance.mapCamera;
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
            window_Canvas.worldCamera = Game.Instance.mainmenuCamera;
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
            window_Canvas.worldCamera = Game.Instance.brewingCamera;
        window_Canvas.planeDistance = 1;
        Game.Instance.active_canvas.Add(window_Canvas);
        Game.Instance.block_canvas.Add(window_Canvas);
        if (Game.Instance.active_canvas.Count > 1)
            window_Canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        else
            window_Canvas.sortingOrder = 210;
        window_Canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        window_Canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        window_Canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
        window_Canvas.gameObject.SetActive(true);
        GameObject windows = Instantiate(Game.Instance.settingsWindowPrefab, window_Canvas.transform);
        SettingsWindow settings_window = windows.GetComponent<SettingsWindow>();
        settings_window.ShowSettingsWindow();
    }

    /// <summary>
    /// Asks for confirmation before quitting, using the generic dialog window prefab on its own
    /// stacked canvas.
    /// </summary>
    public void ExitGameClick()
    {
        Canvas window_Canvas = Instantiate(Game.Instance.wCanvas) as Canvas;
        window_Canvas.renderMode = RenderMode.ScreenSpaceCamera;
        if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
            window_Canvas.worldCamera = Game.Instance.mapCamera;
        else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
            window_Canvas.worldCamera = Game.Instance.mainmenuCamera;
        else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
            window_Canvas.worldCamera = Game.Instance.brewingCamera;
        window_Canvas.planeDistance = 1;
        Game.Instance.active_canvas.Add(window_Canvas);
        if (Game.Instance.active_canvas.Count > 1)
            window_Canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
        else
            window_Canvas.sortingOrder = 210;
        window_Canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        window_Canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        window_Canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
        window_Canvas.gameObject.SetActive(true);
        GameObject windows = Instantiate(Game.Instance.dialogWindowPrefab, window_Canvas.transform);
        DialogWindow diawindow = windows.GetComponent<DialogWindow>();
        // The prompt follows the first language flag that is set. If no flag is set, the prefab's
        // own text stays.
        if (Game.Instance._russian)
            diawindow.txt.text = "Выйти из игры?";
        else if (Game.Instance._english)
            diawindow.txt.text = "Quit?";
        else if (Game.Instance._german)
            diawindow.txt.text = "Beenden?";
        else if (Game.Instance._french)
            diawindow.txt.text = "Quitter?";
        else if (Game.Instance._spanish)
            diawindow.txt.text = "Salir?";
        // Hides the cup panel and the four in/out buttons so that the dialog shows only the
        // question and its two answer buttons.
        diawindow.cupPanel.gameObject.SetActive(false);
        diawindow.allinButton.gameObject.SetActive(false);
        diawindow.alloutButton.gameObject.SetActive(false);
        diawindow.oneinButton.gameObject.SetActive(false);
        diawindow.oneoutButton.gameObject.SetActive(false);
        // RemoveAllListeners clears runtime listeners on this prefab copy before new ones are
        // wired: button2 closes the dialog together with its canvas, and button1 quits.
        diawindow.button2.onClick.RemoveAllListeners();
        diawindow.button2.onClick.AddListener(() => { diawindow.CloseWindow(diawindow.gameObject, diawindow.GetComponentInParent<Canvas>()); });
        diawindow.button1.onClick.RemoveAllListeners();
        diawindow.button1.onClick.AddListener(() => { ExitGame(); });
    }

    /// <summary>
    /// Application.Quit closes a built player; in the Unity editor it has no effect.
    /// </summary>
    public void ExitGame()
    {
        Application.Quit();
    }
    
}
