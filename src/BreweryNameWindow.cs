/*
 * Runs the new-brewery dialog. ShowBreweryNameWindow fills the prompt and difficulty labels in the
 * active language and wires the buttons. The easy and normal buttons toggle which marker image is
 * active, and CallBrewery starts the campaign. The chosen difficulty is kept only as which of
 * easyImage and normImage is active, and CallBrewery reads it from there. Yes and no both close
 * the window with the same canvas tear-down, but only yes initializes data and starts a campaign.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class BreweryNameWindow : MonoBehaviour
{
	public Image block;
    public Image borders;
    public Image shadow;
    public Image back;
    
    public Button yesButton;
    public Button noButton;
    public InputField field;
    public Text nameText;

    public Text diffheadText;

    public Text easyText;
    public Text normText;
    public Image easyImage;
    public Image normImage;
    public Button easyButton;
    public Button normButton;

    /// <summary>
    /// An active canvas is removed from Game.Instance.active_canvas and destroyed, unless it is
    /// named BrewingCanvas, which is only removed from the list. The main menu is then shown and
    /// kursor unblocked whether or not the canvas was active.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas)
    {
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            if (canvas.name != "BrewingCanvas")
                Destroy(canvas.gameObject);
        }

        Game.Instance.ShowMainMenu();
        Game.Instance.kursor._blocked = false;
        if (window != null)
            Destroy(window);
    }

    public void ShowBreweryNameWindow()
    {
        // The prompt is written into field.text, and CallBrewery treats each of these prompts as
        // no name. If no language flag is set, the texts stay as they were.
        if (Game.Instance._russian)
        {
            field.text = "Дайте название своей пивоварне";
            diffheadText.text = "Выберите уровень сложности";
            easyText.text = "Легкий";
            normText.text = "Нормальный";
        }
        else if (Game.Instance._english)
        {
            field.text = "Name your brewery";
            diffheadText.text = "Choose difficulty level";
            easyText.text = "Easy";
            normText.text = "Normal";
        }
        else if (Game.Instance._german)
        {
            field.text = "Benennen Sie Ihre Brauerei";
            diffheadText.text = "Wählen Sie den Schwierigkeitsgrad";
            easyText.text = "Einfach";
            normText.text = "Normal";
        }
        else if (Game.Instance._french)
        {
            field.text = "Donnez un nom à votre brasserie";
            diffheadText.text = "Choisissez le niveau de difficulté";
            easyText.text = "Facile";
            normText.text = "Normal";
        }
        else if (Game.Instance._spanish)
        {
            field.text = "Dé el nombre a su cervecería";
            diffheadText.text = "Elegir nivel de dificultad";
            easyText.text = "Sencillo";
            normText.text = "Normal";
        }

        // Each button's listeners are cleared before new ones are added, so showing the window
        // again does not stack duplicate handlers.
        noButton.onClick.RemoveAllListeners();
        noButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
        noButton.onClick.AddListener(delegate { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });

        yesButton.onClick.RemoveAllListeners();
        yesButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
        yesButton.onClick.AddListener(delegate { CallBrewery(); });

        // The dialog always opens with easy selected.
        easyImage.gameObject.SetActive(true);
        normImage.gameObject.SetActive(false);
        easyButton.onClick.RemoveAllListeners();
        easyButton.onClick.AddListener(delegate { Game.Instance.NormalClickAudio(); });
        easyButton.onClick.AddListener(delegate { ChangeDifficulty(0); });
        normButton.onClick.RemoveAllListeners();
        normButton.onClick.AddListener(delegate { Game.Instance.NormalClickAudio(); });
        normButton.onClick.AddListener(delegate { ChangeDifficulty(1); });
    }

    public void CallBrewery()
    {
        // Reads nameText, not field.text. It returns with nothing changed when nameText is
        // missing, empty or still one of the five localized prompts.
        if ((nameText == null) || (nameText.text == string.Empty) || (nameText.text == "Дайте название своей пивоварне") || (nameText.text == "Name your brewery") || (nameText.text == "Benennen Sie Ihre Brauerei") || (nameText.text == "Donnez un nom à votre brasserie") || (nameText.text == "Dé el nombre a su cervecería"))
        {
            return;
        }
		// The steps run in this order: InitData first, then the name into player_company_name and
		// companies[0], then the difficulty flag, then the window tear-down, and StartNewCampaign
		// last.
		Game.Instance.InitData();
        Game.Instance.player_company_name = nameText.text;
        Game.Instance.companies[0].company_name = nameText.text;

        // _easy is true exactly when the easy marker image is active.
        if (easyImage.gameObject.activeInHierarchy)
        {
            Game.Instance._easy = true;
        }
        else
        {
            Game.Instance._easy = false;
        }

        // This is the same tear-down as CloseWindow. Unity's Destroy takes effect only after the
        // current frame's update, so StartNewCampaign still runs while this object is alive.
        if (GetComponentInParent<Canvas>().gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(GetComponentInParent<Canvas>());
            if (GetComponentInParent<Canvas>().name != "BrewingCanvas")
                Destroy(GetComponentInParent<Canvas>().gameObject);
        }

        Game.Instance.ShowMainMenu();
        Game.Instance.kursor._blocked = false;
        if (gameObject != null)
            Destroy(gameObject);

        Game.Instance.StartNewCampaign();
    }

    /// <summary>
    /// 0 selects easy; any other value selects normal.
    /// </summary>
    public void ChangeDifficulty(int n)
    {
        if (n == 0)
        {
            easyImage.gameObject.SetActive(true);
            normImage.gameObject.SetActive(false);
        }
        else
        {
            easyImage.gameObject.SetActive(false);
            normImage.gameObject.SetActive(true);
        }
    }
}
