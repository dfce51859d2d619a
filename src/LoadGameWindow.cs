/*
 * Shows a save/load panel with nine manual slots and one autosave slot, and wires each slot's
 * buttons to loading or saving depending on the flag passed to ShowLoadGameWindow. Slot labels are
 * read from Game.Instance.slSystem.save_cell_name, and the literal label "---" marks an empty
 * slot. Empty slots are ignored by load and delete, and on save they open a naming window instead
 * of an overwrite prompt. Prompts appear on a newly created overlay canvas that is pushed onto
 * Game.Instance.active_canvas. Deleting a slot removes its SaveN.xml file and rewrites
 * SaveSettings.xml, which stores the slot labels together with the audio, language, pause, window
 * and resolution settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class LoadGameWindow : MonoBehaviour
{
	/// <summary>
	/// Made visible only in load mode, where it describes the autosave slot.
	/// </summary>
	public Image autosaveinfoPanel;

	public Text autosaveText;

	public Button closeButton;

	public Text headText;

	public Button autoloadButton;

	/// <summary>
	/// Index i stands for slot number i + 1 and for the file Save{i+1}.xml; the label text of each
	/// button doubles as the slot's occupied/empty state.
	/// </summary>
	public Button[] loadButtons = new Button[9];

	/// <summary>
	/// Parallel to loadButtons: delButtons[i] deletes the slot shown on loadButtons[i].
	/// </summary>
	public Button[] delButtons = new Button[9];

	/// <summary>
	/// Escape closes the window only when its canvas is the last entry in active_canvas, i.e. the
	/// topmost overlay, so a prompt opened above it takes Escape first; it is also ignored while
	/// _loading is set by a handler.
	/// </summary>
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && !Game.Instance._loading && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
		{
			Game.Instance.SpecialClickAudio();
			this.CloseWindow(gameObject, GetComponentInParent<Canvas>());
		}
	}

	/// <summary>
	/// Unregisters the canvas from both canvas lists, releases the cursor block and destroys the
	/// window; the canvas is removed from the lists only if it is still active in the hierarchy.
	/// </summary>
	public void CloseWindow(GameObject window, Canvas canvas)
	{
		// The shared tooltip may have been reparented into this canvas; moving it back to the map
		// canvas first keeps it alive when the canvas is destroyed below. The check looks at this
		// component's own parent canvas, not the argument.
		if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
		{
			Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
		}
		if (canvas.gameObject.activeInHierarchy)
		{
			Game.Instance.active_canvas.Remove(canvas);
			Game.Instance.block_canvas.Remove(canvas);
			// A canvas named BrewingCanvas is only taken off the lists and kept alive; every other
			// canvas is destroyed with its contents.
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
	/// _load selects load mode (true) or save mode (false); the same nine buttons are rewired for
	/// either mode on every call. If no language flag is set, the header and autosave texts keep
	/// whatever they held before.
	/// </summary>
	public void ShowLoadGameWindow(bool _load)
	{
		Game.Instance._loading = true;
		if (_load)
		{
			if (Game.Instance._russian)
			{
				this.headText.text = "Загрузка игры";
				this.autosaveText.text = "Ячейка автосохранения\r\nАвтосохранение производится в начале нового месяца";
			}
			else if (Game.Instance._english)
			{
				this.headText.text = "Load game";
				this.autosaveText.text = "Autosave memory cell\r\nThe game is autosaved at the start of each month";
			}
			else if (Game.Instance._german)
			{
				this.headText.text = "Laden Spiel";
				this.autosaveText.text = "Autosave Speicher Zelle\r\nDas Spiel wird zu Beginn jedes Monats automatisch gespeichert";
			}
			else if (Game.Instance._french)
			{
				this.headText.text = "Chargement de jeu";
				this.autosaveText.text = "Cellule d'enregistrement automatique\r\nLe jeu est automatiquement enregistré au début de chaque mois";
			}
			else if (Game.Instance._spanish)
			{
				this.headText.text = "Cargar juego";
				this.autosaveText.text = "Autoguardar\r\nEl juego es guardado automáticamente al comienzo de cada mes";
			}
			this.autosaveinfoPanel.gameObject.SetActive(true);
			// Load mode is 120 units taller (705 vs 585) to fit the autosave panel that is shown
			// only here.
			gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(600f, 705f);
		}
		else
		{
			if (Game.Instance._russian)
			{
				this.headText.text = "Сохранение игры";
			}
			else if (Game.Instance._english)
			{
				this.headText.text = "Save game";
			}
			else if (Game.Instance._german)
			{
				this.headText.text = "Spiel speichern";
			}
			else if (Game.Instance._french)
			{
				this.headText.text = "Enregistrer le jeu";
			}
			else if (Game.Instance._spanish)
			{
				this.headText.text = "Guardar juego";
			}
			this.autosaveinfoPanel.gameObject.SetActive(false);
			gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(600f, 585f);
		}
		// Clearing runtime listeners first keeps repeated calls from stacking duplicate close
		// handlers.
		this.closeButton.onClick.RemoveAllListeners();
		this.closeButton.onClick.AddListener(delegate()
		{
			Game.Instance.SpecialClickAudio();
		});
		this.closeButton.onClick.AddListener(delegate()
		{
			this.CloseWindow(gameObject, GetComponentInParent<Canvas>());
		});
		// Each slot gets its own local, so every delegate below captures a distinct Button. A
		// lambda reading loadButtons[i] would instead see the shared loop variable after the loop
		// ended (i == 9) and index past the array.
		Button b = this.loadButtons[0];
		Button b2 = this.loadButtons[1];
		Button b3 = this.loadButtons[2];
		Button b4 = this.loadButtons[3];
		Button b5 = this.loadButtons[4];
		Button b6 = this.loadButtons[5];
		Button b7 = this.loadButtons[6];
		Button b8 = this.loadButtons[7];
		Button b9 = this.loadButtons[8];
		// Assumes both arrays hold at least nine buttons and save_cell_name holds at least ten
		// entries.
		for (int i = 0; i < 9; i++)
		{
			if (_load)
			{
				// Only listeners added from code are removed, so switching between load and save
				// mode replaces the previous mode's handler rather than adding to it.
				this.loadButtons[i].onClick.RemoveAllListeners();
				this.loadButtons[i].onClick.AddListener(delegate()
				{
					Game.Instance.SpecialClickAudio();
				});
				if (i == 0)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.LoadGameClick(b);
					});
				}
				else if (i == 1)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.LoadGameClick(b2);
					});
				}
				else if (i == 2)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.LoadGameClick(b3);
					});
				}
				else if (i == 3)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.LoadGameClick(b4);
					});
				}
				else if (i == 4)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.LoadGameClick(b5);
					});
				}
				else if (i == 5)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.LoadGameClick(b6);
					});
				}
				else if (i == 6)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.LoadGameClick(b7);
					});
				}
				else if (i == 7)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.LoadGameClick(b8);
					});
				}
				else if (i == 8)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.LoadGameClick(b9);
					});
				}
			}
			else
			{
				this.loadButtons[i].onClick.RemoveAllListeners();
				this.loadButtons[i].onClick.AddListener(delegate()
				{
					Game.Instance.SpecialClickAudio();
				});
				if (i == 0)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.SaveGameClick(b);
					});
				}
				else if (i == 1)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.SaveGameClick(b2);
					});
				}
				else if (i == 2)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.SaveGameClick(b3);
					});
				}
				else if (i == 3)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.SaveGameClick(b4);
					});
				}
				else if (i == 4)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.SaveGameClick(b5);
					});
				}
				else if (i == 5)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.SaveGameClick(b6);
					});
				}
				else if (i == 6)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.SaveGameClick(b7);
					});
				}
				else if (i == 7)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.SaveGameClick(b8);
					});
				}
				else if (i == 8)
				{
					this.loadButtons[i].onClick.AddListener(delegate()
					{
						this.SaveGameClick(b9);
					});
				}
			}
			// The delete handlers receive the matching load button, not the delete button, because
			// DeleteSaveClick reads that button's label and its position in loadButtons.
			this.delButtons[i].onClick.RemoveAllListeners();
			if (i == 0)
			{
				this.delButtons[i].onClick.AddListener(delegate()
				{
					this.DeleteSaveClick(b);
				});
			}
			else if (i == 1)
			{
				this.delButtons[i].onClick.AddListener(delegate()
				{
					this.DeleteSaveClick(b2);
				});
			}
			else if (i == 2)
			{
				this.delButtons[i].onClick.AddListener(delegate()
				{
					this.DeleteSaveClick(b3);
				});
			}
			else if (i == 3)
			{
				this.delButtons[i].onClick.AddListener(delegate()
				{
					this.DeleteSaveClick(b4);
				});
			}
			else if (i == 4)
			{
				this.delButtons[i].onClick.AddListener(delegate()
				{
					this.DeleteSaveClick(b5);
				});
			}
			else if (i == 5)
			{
				this.delButtons[i].onClick.AddListener(delegate()
				{
					this.DeleteSaveClick(b6);
				});
			}
			else if (i == 6)
			{
				this.delButtons[i].onClick.AddListener(delegate()
				{
					this.DeleteSaveClick(b7);
				});
			}
			else if (i == 7)
			{
				this.delButtons[i].onClick.AddListener(delegate()
				{
					this.DeleteSaveClick(b8);
				});
			}
			else if (i == 8)
			{
				this.delButtons[i].onClick.AddListener(delegate()
				{
					this.DeleteSaveClick(b9);
				});
			}
			// Label i comes from save_cell_name[i]; "---" there makes the slot count as empty in
			// every click handler.
			this.loadButtons[i].GetComponentInChildren<Text>().text = Game.Instance.slSystem.save_cell_name[i];
		}
		// Entry 9 of save_cell_name is the autosave slot, which maps to slot number 10 in
		// AutoLoad.
		this.autoloadButton.GetComponentInChildren<Text>().text = Game.Instance.slSystem.save_cell_name[9];
		Game.Instance._loading = false;
	}

	/// <summary>
	/// Loads the autosave slot as slot number 10. Outside the main menu it asks for confirmation in
	/// a dialog; from the main menu it loads at once.
	/// </summary>
	public void AutoLoad()
	{
		Game.Instance._loading = true;
		Game.Instance.audioSource.PlayOneShot(Game.Instance.click_special_audio, Game.Instance.sound_volume * 2.5f);
		// An autosave button still labelled "---" has nothing to load, so the click only plays the
		// sound.
		if (this.autoloadButton.GetComponentInChildren<Text>().text == "---")
		{
			Game.Instance._loading = false;
			return;
		}
		// When the main menu camera is active, nothing is in progress to lose, so no confirmation
		// is needed.
		if (!Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
		{
			Canvas canvas = Instantiate(Game.Instance.wCanvas);
			canvas.renderMode = RenderMode.ScreenSpaceCamera;
			// The overlay is bound to whichever of the map, menu or brewing cameras is active,
			// checked in that order; if none is active, worldCamera stays unset.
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
			canvas.planeDistance = 1f;
			Game.Instance.active_canvas.Add(canvas);
			// Stacks the new canvas ten above the previous top one, e.g. a previous top at 210
			// gives 220; a canvas that is the only entry starts at 210.
			if (Game.Instance.active_canvas.Count > 1)
			{
				canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
			}
			else
			{
				canvas.sortingOrder = 210;
			}
			canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
			// Copying the map canvas reference resolution and matching fully on height (1) makes
			// the overlay scale like the map UI.
			canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
			canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
			GameObject diawin = Instantiate(Game.Instance.dialogWindowPrefab, canvas.transform);
			DialogWindow diawindow = diawin.GetComponent<DialogWindow>();
			canvas.gameObject.SetActive(true);
			diawindow.ShowSaveLoadDialog(true, 10, this.autoloadButton.GetComponentInChildren<Text>().text);
		}
		else
		{
			Game.Instance.slSystem.LoadGame(10);
		}
		Game.Instance._loading = false;
	}

	/// <summary>
	/// Slot number is the button's position plus one, e.g. loadButtons[2] loads slot 3; a button
	/// not found in the array gives IndexOf -1 and slot 0.
	/// </summary>
	public void LoadGameClick(Button but)
	{
		Game.Instance.audioSource.PlayOneShot(Game.Instance.click_special_audio, Game.Instance.sound_volume * 2.5f);
		Game.Instance._loading = true;
		// An empty slot is ignored and _loading is released before returning.
		if (but.GetComponentInChildren<Text>().text == "---")
		{
			Game.Instance._loading = false;
			return;
		}
		if (!Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
		{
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
			canvas.planeDistance = 1f;
			Game.Instance.active_canvas.Add(canvas);
			if (Game.Instance.active_canvas.Count > 1)
			{
				canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
			}
			else
			{
				canvas.sortingOrder = 210;
			}
			canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
			canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
			canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
			GameObject diawin = Instantiate(Game.Instance.dialogWindowPrefab, canvas.transform);
			DialogWindow diawindow = diawin.GetComponent<DialogWindow>();
			canvas.gameObject.SetActive(true);
			// The dialog receives the slot's label text so it can name the game being loaded.
			diawindow.ShowSaveLoadDialog(true, Array.IndexOf(this.loadButtons, but) + 1, but.GetComponentInChildren<Text>().text);
		}
		else
		{
			Game.Instance.slSystem.LoadGame(Array.IndexOf(this.loadButtons, but) + 1);
		}
		Game.Instance._loading = false;
	}

	public void SaveGameClick(Button sbut)
	{
		Game.Instance._loading = true;
		Game.Instance.audioSource.PlayOneShot(Game.Instance.click_special_audio, Game.Instance.sound_volume * 2.5f);
		// A slot with a label already holds a save, so it gets an overwrite confirmation; an empty
		// slot goes to the name-entry window instead.
		if (sbut.GetComponentInChildren<Text>().text != "---")
		{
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
			canvas.planeDistance = 1f;
			Game.Instance.active_canvas.Add(canvas);
			if (Game.Instance.active_canvas.Count > 1)
			{
				canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
			}
			else
			{
				canvas.sortingOrder = 210;
			}
			canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
			canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
			canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
			GameObject diawin = Instantiate(Game.Instance.dialogWindowPrefab, canvas.transform);
			DialogWindow diawindow = diawin.GetComponent<DialogWindow>();
			canvas.gameObject.SetActive(true);
			// false puts the shared dialog into save mode, with the same one-based slot number
			// that LoadGameClick uses.
			diawindow.ShowSaveLoadDialog(false, Array.IndexOf(this.loadButtons, sbut) + 1, sbut.GetComponentInChildren<Text>().text);
		}
		else
		{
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
			canvas.planeDistance = 1f;
			Game.Instance.active_canvas.Add(canvas);
			if (Game.Instance.active_canvas.Count > 1)
			{
				canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
			}
			else
			{
				canvas.sortingOrder = 210;
			}
			canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
			canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
			canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
			GameObject pnwin = Instantiate(Game.Instance.pubnameWindowPrefab, canvas.transform);
			PubNameWindow pnwindow = pnwin.GetComponent<PubNameWindow>();
			canvas.gameObject.SetActive(true);
			// Gives the name window a reference back to this panel.
			pnwindow.parent = gameObject;
			// Unlike the dialog calls, this passes the zero-based index, e.g. loadButtons[0]
			// passes 0.
			pnwindow.ShowPubNameWindow(Array.IndexOf(this.loadButtons, sbut));
		}
		Game.Instance._loading = false;
	}

	public void DeleteSaveClick(Button lbut)
	{
		Game.Instance.audioSource.PlayOneShot(Game.Instance.click_special_audio, Game.Instance.sound_volume * 2.5f);
		// Deleting an empty slot does nothing beyond the click sound.
		if (lbut.GetComponentInChildren<Text>().text == "---")
		{
			Game.Instance._loading = false;
			return;
		}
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
		canvas.planeDistance = 1f;
		Game.Instance.active_canvas.Add(canvas);
		if (Game.Instance.active_canvas.Count > 1)
		{
			canvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
		}
		else
		{
			canvas.sortingOrder = 210;
		}
		canvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
		canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
		canvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
		canvas.gameObject.SetActive(true);
		GameObject diawin = Instantiate(Game.Instance.dialogWindowPrefab, canvas.transform);
		DialogWindow diawindow = diawin.GetComponent<DialogWindow>();
		if (Game.Instance._russian)
		{
			diawindow.txt.text = "Удалить сохранение?";
		}
		else if (Game.Instance._english)
		{
			diawindow.txt.text = "Delete saved game?";
		}
		else if (Game.Instance._german)
		{
			diawindow.txt.text = "Gespeicherte Spiel löschen?";
		}
		else if (Game.Instance._french)
		{
			diawindow.txt.text = "Supprimer jeu?";
		}
		else if (Game.Instance._spanish)
		{
			diawindow.txt.text = "Eliminar la juego guardada?";
		}
		// The generic dialog prefab is reduced to its text and two buttons: button1 confirms and
		// button2 cancels.
		diawindow.cupPanel.gameObject.SetActive(false);
		diawindow.allinButton.gameObject.SetActive(false);
		diawindow.alloutButton.gameObject.SetActive(false);
		diawindow.oneinButton.gameObject.SetActive(false);
		diawindow.oneoutButton.gameObject.SetActive(false);
		diawindow.button2.onClick.RemoveAllListeners();
		diawindow.button2.onClick.AddListener(delegate()
		{
			diawindow.CloseWindow(diawindow.gameObject, diawindow.GetComponentInParent<Canvas>());
		});
		diawindow.button1.onClick.RemoveAllListeners();
		// Listeners run in the order added, so the save is deleted before the dialog closes; the
		// slot index is looked up when the button is clicked.
		diawindow.button1.onClick.AddListener(delegate()
		{
			this.DeleteSave(Array.IndexOf(this.loadButtons, lbut));
		});
		diawindow.button1.onClick.AddListener(delegate()
		{
			diawindow.CloseWindow(diawindow.gameObject, diawindow.GetComponentInParent<Canvas>());
		});
	}

	/// <summary>
	/// ind is zero-based: ind 0 clears loadButtons[0], save_cell_name[0] and Save1.xml. The label
	/// and the in-memory name both become "---", so every handler treats the slot as empty from
	/// then on.
	/// </summary>
	public void DeleteSave(int ind)
	{
		this.loadButtons[ind].GetComponentInChildren<Text>().text = "---";
		Game.Instance.slSystem.save_cell_name[ind] = "---";
		// File.Delete does not throw when the file is absent, so clearing a slot whose file is
		// already gone still succeeds.
		File.Delete(Application.dataPath + "/Save" + (ind + 1).ToString() + ".xml");
		// Rewrites the settings file so the "---" label for the cleared slot persists across
		// restarts.
		this.SaveSettings();
	}

	/// <summary>
	/// Rebuilds SaveSettings.xml from current game state under a root element SaveSets. Booleans
	/// are written as "1" or "0", and numbers go through ToString() in the current culture, so the
	/// reader must parse them the same way.
	/// </summary>
	public void SaveSettings()
	{
		if (File.Exists(Application.dataPath + "/SaveSettings.xml"))
		{
			File.Delete(Application.dataPath + "/SaveSettings.xml");
		}
		XmlDocument xmlDocument = new XmlDocument();
		XmlNode xmlNode = xmlDocument.CreateElement("SaveSets");
		xmlDocument.AppendChild(xmlNode);
		XmlNode xmlNode2 = xmlDocument.CreateElement("Sound_Volume");
		xmlNode2.InnerText = Game.Instance.sound_volume.ToString();
		xmlNode.AppendChild(xmlNode2);
		xmlNode2 = xmlDocument.CreateElement("Music_Volume");
		xmlNode2.InnerText = Game.Instance.music_volume.ToString();
		xmlNode.AppendChild(xmlNode2);
		xmlNode2 = xmlDocument.CreateElement("_English");
		if (Game.Instance._english)
		{
			xmlNode2.InnerText = "1";
		}
		else
		{
			xmlNode2.InnerText = "0";
		}
		xmlNode.AppendChild(xmlNode2);
		xmlNode2 = xmlDocument.CreateElement("_Russian");
		if (Game.Instance._russian)
		{
			xmlNode2.InnerText = "1";
		}
		else
		{
			xmlNode2.InnerText = "0";
		}
		xmlNode.AppendChild(xmlNode2);
		xmlNode2 = xmlDocument.CreateElement("_German");
		if (Game.Instance._german)
		{
			xmlNode2.InnerText = "1";
		}
		else
		{
			xmlNode2.InnerText = "0";
		}
		xmlNode.AppendChild(xmlNode2);
		xmlNode2 = xmlDocument.CreateElement("_French");
		if (Game.Instance._french)
		{
			xmlNode2.InnerText = "1";
		}
		else
		{
			xmlNode2.InnerText = "0";
		}
		xmlNode.AppendChild(xmlNode2);
		xmlNode2 = xmlDocument.CreateElement("_Spanish");
		if (Game.Instance._spanish)
		{
			xmlNode2.InnerText = "1";
		}
		else
		{
			xmlNode2.InnerText = "0";
		}
		xmlNode.AppendChild(xmlNode2);
		xmlNode2 = xmlDocument.CreateElement("_AutoPause");
		if (Game.Instance.timer._autopause)
		{
			xmlNode2.InnerText = "1";
		}
		else
		{
			xmlNode2.InnerText = "0";
		}
		xmlNode.AppendChild(xmlNode2);
		xmlNode2 = xmlDocument.CreateElement("_Windowed");
		if (Game.Instance._windowed)
		{
			xmlNode2.InnerText = "1";
		}
		else
		{
			xmlNode2.InnerText = "0";
		}
		xmlNode.AppendChild(xmlNode2);
		xmlNode2 = xmlDocument.CreateElement("AutoSave_Period");
		xmlNode2.InnerText = Game.Instance.autosave_period.ToString();
		xmlNode.AppendChild(xmlNode2);
		xmlNode2 = xmlDocument.CreateElement("Width");
		// Width and Height store the map canvas reference resolution, which the overlays above
		// also copy.
		xmlNode2.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x.ToString();
		xmlNode.AppendChild(xmlNode2);
		xmlNode2 = xmlDocument.CreateElement("Height");
		xmlNode2.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y.ToString();
		xmlNode.AppendChild(xmlNode2);
		// Writes Save1_Name through Save10_Name from save_cell_name[0..9]; Save10_Name holds the
		// autosave label.
		for (int i = 0; i < 10; i++)
		{
			xmlNode2 = xmlDocument.CreateElement("Save" + (i + 1).ToString() + "_Name");
			xmlNode2.InnerText = Game.Instance.slSystem.save_cell_name[i];
			xmlNode.AppendChild(xmlNode2);
		}
		xmlDocument.Save(Application.dataPath + "/SaveSettings.xml");
	}
}
