/*
 * Runs the settings panel: it fills the labels in the active language, shows the current autopause
 * and autosave choices with check images, binds the panel's buttons, and writes every setting to
 * an XML file. ShowSettingsWindow has to run before the buttons do anything, because that is where
 * their click listeners are attached. After that, Update copies both slider values into the shared
 * game volumes every frame. AutoSaveClick, AutoPauseClick and CloseWindow each change shared game
 * state and then call SaveSettings, which rebuilds the whole file from that state.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using System;
using UnityEngine.UI;
using UnityEngine.Events;

public class SettingsWindow : MonoBehaviour
{
    public Text headText, soundText, autopauseText, autoperiodText, musicText, MText, SText,
    autoperiodText0, autoperiodText1, autoperiodText2, autoperiodText3;
    public Button closeButton, autopauseButton, autoperiodButton0, autoperiodButton1, autoperiodButton2,
   autoperiodButton3;
    public Slider soundSlider, musicSlider;
    /// <summary>
    /// The four autoperiod images are mutually exclusive marks for autosave periods 0 to 3, and
    /// autopauseImage marks whether autopause is on.
    /// </summary>
    public Image autopauseImage, autoperiodImage0, autoperiodImage1, autoperiodImage2, autoperiodImage3;
    /// <summary>
    /// Runs every frame, so moving a slider changes the game volume at once without any slider
    /// listener; the new volume reaches the settings file only on the next SaveSettings call.
    /// </summary>
    public void Update()
    {
        // The label shows the value times 100, rounded, and the stored volume keeps two decimals:
        // a slider value of 0.456 shows 46 and stores 0.46. Math.Round rounds halves to even, so
        // 0.125 stores 0.12.
        soundText.text = Math.Round(100 * soundSlider.value).ToString();
        Game.Instance.sound_volume = (float)Math.Round(soundSlider.value, 2);
        musicText.text = Math.Round(100 * musicSlider.value).ToString();
        Game.Instance.music_volume = (float)Math.Round(musicSlider.value, 2);
    }
    /// <summary>
    /// Closes the panel in this order: puts a shown info tip back on the map canvas, saves
    /// settings, drops the canvas from the shared active and blocking lists, destroys that canvas
    /// unless it is the brewing canvas, unblocks the cursor and finally destroys the window object.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas)
    {
        if (Game.Instance.infotip != null)
        {
            // If any InfoTip sits under this panel's canvas, the shared info tip is moved to the
            // map canvas first, because destroying the canvas would otherwise destroy it along
            // with the canvas's other children.
            if (GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
            {
                Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
            }
        }
        SaveSettings();
        // An inactive canvas is neither removed from the lists nor destroyed; the cursor unblock
        // and the window destruction below still happen.
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);

            // The canvas named BrewingCanvas stays alive and is only taken out of the two lists;
            // any other canvas is destroyed together with this panel.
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
    /// Prepares the panel each time it opens: it sets the localized labels, sets the check marks
    /// from current state, attaches fresh button listeners, and sets the sliders from the stored
    /// volumes.
    /// </summary>
    public void ShowSettingsWindow()
    {
        // Languages are checked in this order, so if several flags are true the first one wins; if
        // none is set, the labels keep their existing text.
        if (Game.Instance._russian)
        {
            headText.text = "Настройки";
            MText.text = "Громкость музыки";
            SText.text = "Громкость звуков";
            autopauseText.text = "Автопауза при завершении работы сотрудником";
            autoperiodText.text = "Автосохранение";
            autoperiodText0.text = "Никогда";
            autoperiodText1.text = "Каждую неделю";
            autoperiodText2.text = "Каждые 2 недели";
            autoperiodText3.text = "Каждый месяц";
        }
        else if (Game.Instance._english)
        {
            headText.text = "Settings";
            MText.text = "Music volume";
            SText.text = "Sounds volume";
            autopauseText.text = "Autopause at the employee completion";
            autoperiodText.text = "Autosave";
            autoperiodText0.text = "Never";
            autoperiodText1.text = "Every week";
            autoperiodText2.text = "Every 2 weeks";
            autoperiodText3.text = "Every month";
        }
        else if (Game.Instance._german)
        {
            headText.text = "Einstellung";
            MText.text = "Musiklautstärke";
            SText.text = "Soundlautstärke";
            autopauseText.text = "Auto-Pause bei Beendigung der Arbeit durch einen Mitarbeiter";
            autoperiodText.text = "Automatisches speichern";
            autoperiodText0.text = "Nie";
            autoperiodText1.text = "Wöchentlich";
            autoperiodText2.text = "Alle 2 Wochen";
            autoperiodText3.text = "Jeden Monat";
        }
        else if (Game.Instance._french)
        {
            headText.text = "Paramètre";
            MText.text = "Volume de la musique";
            SText.text = "Volume des sons";
            autopauseText.text = "Autopause à la fin du travail par un employé";
            autoperiodText.text = "Sauvegarde automatique";
            autoperiodText0.text = "Jamais";
            autoperiodText1.text = "Chaque semaine";
            autoperiodText2.text = "Toutes les 2 semaines";
            autoperiodText3.text = "Chaque mois";
        }
        else if (Game.Instance._spanish)
        {
            headText.text = "Configuración";
            MText.text = "Volumen de música";
            SText.text = "Volumen de los sonidos";
            autopauseText.text = "Autopause al final del trabajo de un empleado";
            autoperiodText.text = "Guardado automático";
            autoperiodText0.text = "Nunca";
            autoperiodText1.text = "Cada semana";
            autoperiodText2.text = "Cada dos semanas";
            autoperiodText3.text = "Cada mes";
        }
        if (Game.Instance.timer._autopause)
        {
            autopauseImage.gameObject.SetActive(true);
        }
        else
        {
            autopauseImage.gameObject.SetActive(false);
        }
        // All four marks are cleared before one is shown, so exactly one stays on; any period
        // other than 0, 1 or 2, such as 5 or -1, shows the fourth mark.
        autoperiodImage0.gameObject.SetActive(false);
        autoperiodImage1.gameObject.SetActive(false);
        autoperiodImage2.gameObject.SetActive(false);
        autoperiodImage3.gameObject.SetActive(false);
        if (Game.Instance.autosave_period == 0)
        {
            autoperiodImage0.gameObject.SetActive(true);
        }
        else if (Game.Instance.autosave_period == 1)
        {
            autoperiodImage1.gameObject.SetActive(true);
        }
        else if (Game.Instance.autosave_period == 2)
        {
            autoperiodImage2.gameObject.SetActive(true);
        }
        else
        {
            autoperiodImage3.gameObject.SetActive(true);
        }

        // Listeners added at runtime are cleared first so that reopening the panel does not stack
        // them and run a click twice. Listeners set up in the Inspector are not removed by
        // RemoveAllListeners. The click sound is added before the action, so it plays first.
        autoperiodButton0.onClick.RemoveAllListeners();
        autoperiodButton0.onClick.AddListener(() => Game.Instance.NormalClickAudio());
        autoperiodButton0.onClick.AddListener(() => AutoSaveClick(0));
        autoperiodButton1.onClick.RemoveAllListeners();
        autoperiodButton1.onClick.AddListener(() => Game.Instance.NormalClickAudio());
        autoperiodButton1.onClick.AddListener(() => AutoSaveClick(1));
        autoperiodButton2.onClick.RemoveAllListeners();
        autoperiodButton2.onClick.AddListener(() => Game.Instance.NormalClickAudio());
        autoperiodButton2.onClick.AddListener(() => AutoSaveClick(2));
        autoperiodButton3.onClick.RemoveAllListeners();
        autoperiodButton3.onClick.AddListener(() => Game.Instance.NormalClickAudio());
        autoperiodButton3.onClick.AddListener(() => AutoSaveClick(3));

        autopauseButton.onClick.RemoveAllListeners();
        autopauseButton.onClick.AddListener(() => Game.Instance.NormalClickAudio());
        autopauseButton.onClick.AddListener(() => AutoPauseClick());
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(() => Game.Instance.SpecialClickAudio());
        // GetComponentInParent runs when the button is clicked, so the canvas passed is the one
        // the panel sits under at that moment.
        closeButton.onClick.AddListener(() => CloseWindow(gameObject, GetComponentInParent<Canvas>()));
        // The next Update writes these values back rounded to two decimals. The labels are also
        // set here so they are correct before the first frame.
        soundSlider.value = Game.Instance.sound_volume;
        musicSlider.value = Game.Instance.music_volume;
        soundText.text = Math.Round(100 * soundSlider.value).ToString();
        musicText.text = Math.Round(100 * musicSlider.value).ToString();
        // Both branches set the same 700 by 750 size, so the panel size does not depend on whether
        // the main menu camera is active.
        if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
        {
            GetComponent<RectTransform>().sizeDelta = new Vector2(700f, 750f);
        }
        else
        {
            GetComponent<RectTransform>().sizeDelta = new Vector2(700f, 750f);
        }
    }
    /// <summary>
    /// Moves the mark to the chosen period, stores it, and saves at once; any n other than 0, 1 or
    /// 2, for example 7, is stored as 3.
    /// </summary>
    public void AutoSaveClick(int n)
    {
        autoperiodImage0.gameObject.SetActive(false);
        autoperiodImage1.gameObject.SetActive(false);
        autoperiodImage2.gameObject.SetActive(false);
        autoperiodImage3.gameObject.SetActive(false);
        if (n == 0)
        {
            autoperiodImage0.gameObject.SetActive(true);
            Game.Instance.autosave_period = 0;
        }
        else if (n == 1)
        {
            autoperiodImage1.gameObject.SetActive(true);
            Game.Instance.autosave_period = 1;
        }
        else if (n == 2)
        {
            autoperiodImage2.gameObject.SetActive(true);
            Game.Instance.autosave_period = 2;
        }
        else
        {
            autoperiodImage3.gameObject.SetActive(true);
            Game.Instance.autosave_period = 3;
        }
        SaveSettings();
    }
    /// <summary>
    /// Flips the timer's autopause flag, keeps its mark in step, and saves the new value
    /// immediately.
    /// </summary>
    public void AutoPauseClick()
    {
        if (Game.Instance.timer._autopause)
        {
            Game.Instance.timer._autopause = false;
            autopauseImage.gameObject.SetActive(false);
        }
        else
        {
            Game.Instance.timer._autopause = true;
            autopauseImage.gameObject.SetActive(true);
        }
        SaveSettings();
    }
    /// <summary>
    /// Removes any existing settings file, then builds a new document from current game state. The
    /// document has the root SaveSets and one child element per setting, with booleans written as 1
    /// or 0.
    /// </summary>
    public void SaveSettings()
    {

        if (System.IO.File.Exists(Application.dataPath + "/SaveSettings.xml"))
        {
            System.IO.File.Delete(Application.dataPath + "/SaveSettings.xml");
        }

        XmlDocument xd = new XmlDocument();
        XmlNode store = xd.CreateElement("SaveSets");
        xd.AppendChild(store);

        XmlNode xn = xd.CreateElement("Sound_Volume");
        // float.ToString uses the current culture, so the decimal separator in the file follows
        // the machine's settings; 0.5 may be written as 0,5.
        xn.InnerText = Game.Instance.sound_volume.ToString();
        store.AppendChild(xn);

        xn = xd.CreateElement("Music_Volume");
        xn.InnerText = Game.Instance.music_volume.ToString();
        store.AppendChild(xn);

        xn = xd.CreateElement("_English");
        if (Game.Instance._english)
        {
            xn.InnerText = "1";
        }
        else
        {
            xn.InnerText = "0";
        }
        store.AppendChild(xn);

        xn = xd.CreateElement("_Russian");
        if (Game.Instance._russian)
        {
            xn.InnerText = "1";
        }
        else
        {
            xn.InnerText = "0";
        }
        store.AppendChild(xn);

        xn = xd.CreateElement("_German");
        if (Game.Instance._german)
        {
            xn.InnerText = "1";
        }
        else
        {
            xn.InnerText = "0";
        }
        store.AppendChild(xn);

        xn = xd.CreateElement("_French");
        if (Game.Instance._french)
        {
            xn.InnerText = "1";
        }
        else
        {
            xn.InnerText = "0";
        }
        store.AppendChild(xn);

        xn = xd.CreateElement("_Spanish");
        if (Game.Instance._spanish)
        {
            xn.InnerText = "1";
        }
        else
        {
            xn.InnerText = "0";
        }
        store.AppendChild(xn);

        xn = xd.CreateElement("_AutoPause");
        if (Game.Instance.timer._autopause)
        {
            xn.InnerText = "1";
        }
        else
        {
            xn.InnerText = "0";
        }
        store.AppendChild(xn);

        xn = xd.CreateElement("_Windowed");
        if (Game.Instance._windowed)
        {
            xn.InnerText = "1";
        }
        else
        {
            xn.InnerText = "0";
        }
        store.AppendChild(xn);

        xn = xd.CreateElement("AutoSave_Period");
        xn.InnerText = Game.Instance.autosave_period.ToString();
        store.AppendChild(xn);

        xn = xd.CreateElement("Width");
        // Width and Height come from the map canvas scaler's reference resolution, not from the
        // screen.
        xn.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x.ToString();
        store.AppendChild(xn);
        xn = xd.CreateElement("Height");
        xn.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y.ToString();
        store.AppendChild(xn);
        // Writes exactly ten slot names, Save1_Name through Save10_Name, so save_cell_name must
        // hold at least ten entries; index 0 becomes Save1_Name.
        for (int i = 0; i < 10; i++)
        {
            xn = xd.CreateElement("Save" + (i + 1).ToString() + "_Name");
            xn.InnerText = Game.Instance.slSystem.save_cell_name[i];
            store.AppendChild(xn);
        }

        xd.Save(Application.dataPath + "/SaveSettings.xml");
    }
}
