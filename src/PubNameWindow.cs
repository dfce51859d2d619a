/*
 * One text-entry dialog serves three purposes, chosen by the number passed to ShowPubNameWindow:
 * -1 names a pub, -2 names the boss, and any other value names a save in that slot. The input
 * field is prefilled with a localized prompt, and each confirm handler refuses empty text or those
 * prompts, so nothing is named until the player types. On success the handler writes the name into
 * game state, refreshes the affected screens and calls CloseWindow, which also runs on Escape or
 * the no button and tears down the hosting canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class PubNameWindow : MonoBehaviour {

	/// <summary>
	/// District passed to OpenNewPub when the parent object has no PubWindow.
	/// </summary>
	public District distr;
	/// <summary>
	/// Object that opened the dialog; its PubWindow or LoadGameWindow component decides what
	/// NamePub and NameSave update.
	/// </summary>
	public GameObject parent;

	public InputField nameField;
	public Text nameText;
	public Button noButton;
	public Button yesButton;
	
	// Update is called once per frame
	public void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape only closes this dialog when its canvas is the last entry in active_canvas,
            // so a window stacked above it gets the key first.
            if (Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
            {
                Game.Instance.SpecialClickAudio();

                CloseWindow();
            }
        }
    }

    public void CloseWindow()
    {
        // The shared info tip is moved to the map canvas before this canvas can be destroyed,
        // otherwise it would be destroyed along with it.
        if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
        {
            Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
        }

        if (GetComponentInParent<Canvas>().gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(GetComponentInParent<Canvas>());
            Game.Instance.block_canvas.Remove(GetComponentInParent<Canvas>());
            // A canvas named BrewingCanvas is only dropped from the lists and left in place; any
            // other host canvas is destroyed.
            if (GetComponentInParent<Canvas>().name != "BrewingCanvas")
            {

                Destroy(GetComponentInParent<Canvas>().gameObject);
            }
        }

        // Releases the cursor block in every case, even when the canvas was already inactive.
        Game.Instance.kursor._blocked = false;

        if (gameObject != null)
        {
            Destroy(gameObject);
        }
    }

    public void ShowPubNameWindow(int n) {

        nameField.characterLimit = 30;

        // Listeners are cleared before adding, so reopening the dialog does not stack duplicate
        // handlers.
        noButton.onClick.RemoveAllListeners();
        noButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
        noButton.onClick.AddListener(() => { CloseWindow(); });

        if (n == -1)
        {
            if (Game.Instance._russian)
            {
                nameField.text = "Дайте название пабу";
            }
            else if (Game.Instance._english)
            {
                nameField.text = "Name your pub";
            }
            else if (Game.Instance._french)
            {
                nameField.text = "Donnez un nom à votre pub";
            }
            else if (Game.Instance._german)
            {
                nameField.text = "Benennen Sie Ihre Kneipe";
            }
            else if (Game.Instance._spanish)
            {
                nameField.text = "Dé el nombre a su pub";
            }

            yesButton.onClick.RemoveAllListeners();
            yesButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
            yesButton.onClick.AddListener(() => { NamePub(); });
        }
        else if (n == -2)
        {
            // Boss names get a 15-character limit instead of the 30 set above.
            nameField.characterLimit = 15;

            if (Game.Instance._russian)
            {
                nameField.text = "Имя...";
            }
            else if (Game.Instance._english || Game.Instance._german)
            {
                nameField.text = "Name...";
            }
            else if (Game.Instance._french)
            {
                nameField.text = "Nom...";
            }
            else if (Game.Instance._spanish)
            {
                nameField.text = "Nombre...";
            }

            yesButton.onClick.RemoveAllListeners();
            yesButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
            yesButton.onClick.AddListener(() => { NameBoss(); });
        }
        else
        {
            if (Game.Instance._russian)
            {
                nameField.text = "Название файла";
            }
            else if (Game.Instance._english)
            {
                nameField.text = "File name";
            }
            else if (Game.Instance._french)
            {
                nameField.text = "Nom de fichier";
            }
            else if (Game.Instance._german)
            {
                nameField.text = "Dateiname";
            }
            else if (Game.Instance._spanish)
            {
                nameField.text = "Nombre de archivo";
            }

            yesButton.onClick.RemoveAllListeners();
            yesButton.onClick.AddListener(() => { Game.Instance.SpecialClickAudio(); });
            // The captured n is the slot index; NameSave stores it one higher, so n = 0 saves to
            // slot 1.
            yesButton.onClick.AddListener(() => { NameSave(n); });
        }
    }

    public void NamePub() {

        // Reads nameText rather than nameField, and returns without closing while it still holds
        // any localized prompt, so the dialog stays open.
        if (nameText == null || nameText.text == string.Empty || nameText.text == "Дайте название пабу" || nameText.text == "Donnez un nom à votre pub" || nameText.text == "Name your pub" || nameText.text == "Benennen Sie Ihre Kneipe" || nameText.text == "Dé el nombre a su pub") {

			return;

		}

		string newname = nameText.text;

		// Without a PubWindow on the parent, a new pub is opened in distr for the first company;
		// with one, that window's existing pub is renamed.
		if (parent.GetComponent<PubWindow>() == null) {

            Game.Instance.player.OpenNewPub(this.distr, Game.Instance.companies[0], newname);
        
		} else {

            parent.GetComponent<PubWindow>().pub.pub_name = newname;

        }
              

		Game.Instance.CheckWindows(true, true, true);
		
		CloseWindow();

	}

    public void NameSave(int nn)
    {
        // "---" is rejected as well as the localized prompts.
        if (nameText == null || nameText.text == string.Empty || nameText.text == "Название файла" || nameText.text == "Nombre de archivo" || nameText.text == "File name" || nameText.text == "Nom de fichier" || nameText.text == "Dateiname" || nameText.text == "---")
        {
            return;
        }

        string newname = nameText.text;

        Game.Instance.slSystem.SaveGame(nn + 1, newname);

        parent.GetComponent<LoadGameWindow>().ShowLoadGameWindow(false);

        CloseWindow();
    }


    public void NameBoss()
    {
        if (nameText == null || nameText.text == string.Empty || nameText.text == "Имя..." || nameText.text == "Name..." || nameText.text == "Nom..." || nameText.text == "Nombre...")
        {
            return;
        }

        string newname = nameText.text;

        Game.Instance.boss_name = newname;

        // Only panels that are currently active are redrawn, so they show the new boss name.
        if (Game.Instance.breweryPanel.gameObject.activeInHierarchy)
        {
            Game.Instance.breweryPanel.ShowInfoScreen(Game.Instance.cur_bpanel);
        }

        if (Game.Instance.managementPanel.gameObject.activeInHierarchy)
        {
            Game.Instance.managementPanel.ShowInfoScreen(Game.Instance.cur_mpanel);
        }

        CloseWindow();
    }
}
