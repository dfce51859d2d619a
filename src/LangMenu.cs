/*
 * Switches the game language from the main-menu language buttons and saves the choice along with
 * the other user settings. Each button tracks hover through the pointer handlers, and a left click
 * while hovered calls ChangeLang with the GameObject's name. ChangeLang marks the clicked button
 * as pressed and resets the other four. It then sets exactly one of the five language flags on
 * Game.Instance, rewrites SaveSettings.xml from the current settings and relabels the four
 * main-menu entries. Every branch repeats the same file layout, so a format change must be made in
 * all five.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Xml;
using System.IO;

/// <summary>
/// The GameObject's name decides which language a click on it selects.
/// </summary>
public class LangMenu : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// True while the pointer is over this button; Update reacts to clicks only while it is set.
    /// </summary>
    bool _mouse;

    public void OnPointerEnter(PointerEventData eventData)
    {
        _mouse = true;
    }

    /// <summary>
    /// Clearing on exit keeps a click elsewhere from being taken as a click on this button.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        _mouse = false;
    }

    public void Update()
    {
        // GetKeyDown is true only on the frame the left button goes down, so holding it down
        // produces a single language change.
        if (_mouse && Input.GetKeyDown(KeyCode.Mouse0))
        {
            Game.Instance.NormalClickAudio();
            // The click sound plays before the guard in ChangeLang, so clicking the language that
            // is already active still makes a sound but changes nothing.
            ChangeLang(this.gameObject.name);
        }
    }

    /// <summary>
    /// Expects the name of a language button; any name other than the four English, German, French
    /// and Spanish names falls through to the Russian branch.
    /// </summary>
    public void ChangeLang(string go_name)
    {
        // The pressed sprite marks the active language, so clicking it again returns before any
        // flag, file or label is touched.
        if (this.GetComponent<Image>().sprite == Game.Instance.lang_button_press)
            return;
        if (go_name == "eng_lang_button")
        {
            // This button and the other four are restyled together, which leaves exactly one
            // button pressed.
            GetComponent<Image>().sprite = Game.Instance.lang_button_press;

            Game.Instance.main_menu_screen.rus_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.ger_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.fre_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.spa_lang.sprite = Game.Instance.lang_button;
            // The flags are assigned before the document is built because the five language
            // elements below are read back from them.
            Game.Instance._russian = false;
            Game.Instance._english = true;
            Game.Instance._german = false;
            Game.Instance._french = false;
            Game.Instance._spanish = false;

            // The settings file under Application.dataPath is replaced as a whole, so any setting
            // not written below is lost on a language change.
            if (File.Exists(Application.dataPath + "/SaveSettings.xml"))
                File.Delete(Application.dataPath + "/SaveSettings.xml");

            // Root element SaveSets, with one child element per setting, each holding only text.
            XmlDocument xdoc = new XmlDocument();
            XmlNode parn = xdoc.CreateElement("SaveSets");
            xdoc.AppendChild(parn);

            XmlNode nod = xdoc.CreateElement("Sound_Volume");
            nod.InnerText = Game.Instance.sound_volume.ToString();
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("Music_Volume");
            nod.InnerText = Game.Instance.music_volume.ToString();
            parn.AppendChild(nod);

            // Booleans are stored as "1" or "0"; in this English branch that gives _English "1"
            // and the other four language elements "0".
            nod = xdoc.CreateElement("_English");
            if (Game.Instance._english)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_Russian");
            if (Game.Instance._russian)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_German");
            if (Game.Instance._german)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_French");
            if (Game.Instance._french)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_Spanish");
            if (Game.Instance._spanish)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);

            // The non-language settings are copied unchanged, so switching language keeps
            // autopause, windowed mode and the autosave period.
            nod = xdoc.CreateElement("_AutoPause");
            if (Game.Instance.timer._autopause)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("_Windowed");
            if (Game.Instance._windowed)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("AutoSave_Period");
            nod.InnerText = Game.Instance.autosave_period.ToString();
            parn.AppendChild(nod);

            // Width and Height come from the map canvas's CanvasScaler reference resolution, a
            // float pair. Float ToString uses the current culture, so 1920 is written as "1920"
            // and a fractional value uses the locale's decimal separator.
            nod = xdoc.CreateElement("Width");
            nod.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x.ToString();
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("Height");
            nod.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y.ToString();
            parn.AppendChild(nod);

            // Writes Save1_Name through Save10_Name from indices 0 to 9 of save_cell_name, which
            // therefore needs at least 10 entries.
            for (int i = 0; i < 10; i++)
            {
                nod = xdoc.CreateElement("Save" + (i + 1).ToString() + "_Name");
                nod.InnerText = Game.Instance.slSystem.save_cell_name[i];
                parn.AppendChild(nod);
            }
            // The path is rebuilt from Application.dataPath, matching the one checked and deleted
            // above.
            xdoc.Save(Application.dataPath + "/SaveSettings.xml");

            // Only the four main-menu captions are relabelled here; texts such as KettleTab's read
            // the flags when they are next shown.
            Game.Instance.main_menu_screen.newgameText.text = "NEW GAME";
            Game.Instance.main_menu_screen.loadgameText.text = "LOAD GAME";
            Game.Instance.main_menu_screen.settingsText.text = "SETTINGS";
            Game.Instance.main_menu_screen.exitText.text = "EXIT";
        }
        else if (go_name == "ger_lang_button")
        {
            // German branch: same sequence as English, differing only in the pressed button, the
            // flag that is set and the captions.
            GetComponent<Image>().sprite = Game.Instance.lang_button_press;

            Game.Instance.main_menu_screen.rus_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.eng_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.fre_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.spa_lang.sprite = Game.Instance.lang_button;
            // Only _german becomes true, so the _German element below is the one written as "1".
            Game.Instance._russian = false;
            Game.Instance._english = false;
            Game.Instance._german = true;
            Game.Instance._french = false;
            Game.Instance._spanish = false;

            if (File.Exists(Application.dataPath + "/SaveSettings.xml"))
                File.Delete(Application.dataPath + "/SaveSettings.xml");

            XmlDocument xdoc = new XmlDocument();
            XmlNode parn = xdoc.CreateElement("SaveSets");
            xdoc.AppendChild(parn);

            XmlNode nod = xdoc.CreateElement("Sound_Volume");
            nod.InnerText = Game.Instance.sound_volume.ToString();
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("Music_Volume");
            nod.InnerText = Game.Instance.music_volume.ToString();
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("_English");
            if (Game.Instance._english)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_Russian");
            if (Game.Instance._russian)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_German");
            if (Game.Instance._german)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_French");
            if (Game.Instance._french)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_Spanish");
            if (Game.Instance._spanish)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("_AutoPause");
            if (Game.Instance.timer._autopause)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);

            // _Windowed mirrors Game.Instance._windowed; the language switch doesn't change the
            // window mode itself.
            nod = xdoc.CreateElement("_Windowed");
            if (Game.Instance._windowed)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("AutoSave_Period");
            nod.InnerText = Game.Instance.autosave_period.ToString();
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("Width");
            nod.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x.ToString();
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("Height");
            nod.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y.ToString();
            parn.AppendChild(nod);

            // The same ten save-slot names; slot i+1 takes save_cell_name[i], so i = 3 writes
            // Save4_Name.
            for (int i = 0; i < 10; i++)
            {
                nod = xdoc.CreateElement("Save" + (i + 1).ToString() + "_Name");
                nod.InnerText = Game.Instance.slSystem.save_cell_name[i];
                parn.AppendChild(nod);
            }
            xdoc.Save(Application.dataPath + "/SaveSettings.xml");

            // The captions are hard-coded in each branch, so adding a menu entry means adding its
            // text to all five branches.
            Game.Instance.main_menu_screen.newgameText.text = "NEUES SPIEL";
            Game.Instance.main_menu_screen.loadgameText.text = "LADEN SPIEL";
            Game.Instance.main_menu_screen.settingsText.text = "EINSTELLUNG";
            Game.Instance.main_menu_screen.exitText.text = "BEENDEN";
        }
        else if (go_name == "fre_lang_button")
        {
            // French branch: the clicked button is pressed and the Russian, English, German and
            // Spanish buttons are reset.
            GetComponent<Image>().sprite = Game.Instance.lang_button_press;

            Game.Instance.main_menu_screen.rus_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.eng_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.ger_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.spa_lang.sprite = Game.Instance.lang_button;
            Game.Instance._russian = false;
            Game.Instance._english = false;
            Game.Instance._german = false;
            // With _french the only true flag, KettleTab's language chain reaches its French case
            // after the Russian, English and German checks fail.
            Game.Instance._french = true;
            Game.Instance._spanish = false;

            if (File.Exists(Application.dataPath + "/SaveSettings.xml"))
                File.Delete(Application.dataPath + "/SaveSettings.xml");

            XmlDocument xdoc = new XmlDocument();
            XmlNode parn = xdoc.CreateElement("SaveSets");
            xdoc.AppendChild(parn);

            XmlNode nod = xdoc.CreateElement("Sound_Volume");
            nod.InnerText = Game.Instance.sound_volume.ToString();
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("Music_Volume");
            nod.InnerText = Game.Instance.music_volume.ToString();
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("_English");
            if (Game.Instance._english)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_Russian");
            if (Game.Instance._russian)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_German");
            if (Game.Instance._german)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            // Here _French is written as "1" and the other four as "0", matching the flags set
            // above.
            nod = xdoc.CreateElement("_French");
            if (Game.Instance._french)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_Spanish");
            if (Game.Instance._spanish)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("_AutoPause");
            if (Game.Instance.timer._autopause)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("_Windowed");
            if (Game.Instance._windowed)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("AutoSave_Period");
            nod.InnerText = Game.Instance.autosave_period.ToString();
            parn.AppendChild(nod);

            // The resolution is taken from the canvas scaler, not the screen, so the stored Width
            // and Height are the UI reference size.
            nod = xdoc.CreateElement("Width");
            nod.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x.ToString();
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("Height");
            nod.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y.ToString();
            parn.AppendChild(nod);

            for (int i = 0; i < 10; i++)
            {
                nod = xdoc.CreateElement("Save" + (i + 1).ToString() + "_Name");
                nod.InnerText = Game.Instance.slSystem.save_cell_name[i];
                parn.AppendChild(nod);
            }
            xdoc.Save(Application.dataPath + "/SaveSettings.xml");

            // The labels change after the file is written, so the menu shows French only once the
            // settings have been saved.
            Game.Instance.main_menu_screen.newgameText.text = "NOUVEAU JEU";
            Game.Instance.main_menu_screen.loadgameText.text = "CHARGEMENT DE JEU";
            Game.Instance.main_menu_screen.settingsText.text = "PARAMÈTRE";
            Game.Instance.main_menu_screen.exitText.text = "SORTIE";
        }
        else if (go_name == "spa_lang_button")
        {
            // Spanish branch, with the same layout as the others and the Spanish button pressed.
            GetComponent<Image>().sprite = Game.Instance.lang_button_press;

            Game.Instance.main_menu_screen.rus_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.eng_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.ger_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.fre_lang.sprite = Game.Instance.lang_button;
            Game.Instance._russian = false;
            Game.Instance._english = false;
            Game.Instance._german = false;
            Game.Instance._french = false;
            // _spanish is the last flag KettleTab checks, so it is used there only when the other
            // four are false, which this block ensures.
            Game.Instance._spanish = true;

            if (File.Exists(Application.dataPath + "/SaveSettings.xml"))
                File.Delete(Application.dataPath + "/SaveSettings.xml");

            XmlDocument xdoc = new XmlDocument();
            XmlNode parn = xdoc.CreateElement("SaveSets");
            xdoc.AppendChild(parn);

            XmlNode nod = xdoc.CreateElement("Sound_Volume");
            nod.InnerText = Game.Instance.sound_volume.ToString();
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("Music_Volume");
            nod.InnerText = Game.Instance.music_volume.ToString();
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("_English");
            if (Game.Instance._english)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_Russian");
            if (Game.Instance._russian)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_German");
            if (Game.Instance._german)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_French");
            if (Game.Instance._french)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            // _Spanish is the element written as "1" in this branch.
            nod = xdoc.CreateElement("_Spanish");
            if (Game.Instance._spanish)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("_AutoPause");
            if (Game.Instance.timer._autopause)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("_Windowed");
            if (Game.Instance._windowed)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("AutoSave_Period");
            nod.InnerText = Game.Instance.autosave_period.ToString();
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("Width");
            nod.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x.ToString();
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("Height");
            nod.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y.ToString();
            parn.AppendChild(nod);

            // The loop always runs ten times, however many slots hold names; each element gets
            // whatever text its array entry holds.
            for (int i = 0; i < 10; i++)
            {
                nod = xdoc.CreateElement("Save" + (i + 1).ToString() + "_Name");
                nod.InnerText = Game.Instance.slSystem.save_cell_name[i];
                parn.AppendChild(nod);
            }
            xdoc.Save(Application.dataPath + "/SaveSettings.xml");

            // The captions are assigned last, after the settings file has been written again.
            Game.Instance.main_menu_screen.newgameText.text = "NUEVO JUEGO";
            Game.Instance.main_menu_screen.loadgameText.text = "CARGAR JUEGO";
            Game.Instance.main_menu_screen.settingsText.text = "CONFIGURACIÓN";
            Game.Instance.main_menu_screen.exitText.text = "SALIDA";
        }
        else
        {
            // Fallback branch: any button name other than the four checked above selects Russian,
            // so the Russian button needs no specific name.
            GetComponent<Image>().sprite = Game.Instance.lang_button_press;

            Game.Instance.main_menu_screen.eng_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.ger_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.fre_lang.sprite = Game.Instance.lang_button;
            Game.Instance.main_menu_screen.spa_lang.sprite = Game.Instance.lang_button;
            // _russian is the flag KettleTab checks first, so it would take priority there if it
            // were ever set alongside another.
            Game.Instance._russian = true;
            Game.Instance._english = false;
            Game.Instance._german = false;
            Game.Instance._french = false;
            Game.Instance._spanish = false;

            // The file is replaced here just as in the other branches.
            if (File.Exists(Application.dataPath + "/SaveSettings.xml"))
                File.Delete(Application.dataPath + "/SaveSettings.xml");

            XmlDocument xdoc = new XmlDocument();
            XmlNode parn = xdoc.CreateElement("SaveSets");
            xdoc.AppendChild(parn);

            XmlNode nod = xdoc.CreateElement("Sound_Volume");
            nod.InnerText = Game.Instance.sound_volume.ToString();
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("Music_Volume");
            nod.InnerText = Game.Instance.music_volume.ToString();
            parn.AppendChild(nod);

            // With Russian selected, _English is written as "0"; only _Russian below becomes "1".
            nod = xdoc.CreateElement("_English");
            if (Game.Instance._english)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_Russian");
            if (Game.Instance._russian)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_German");
            if (Game.Instance._german)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_French");
            if (Game.Instance._french)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("_Spanish");
            if (Game.Instance._spanish)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("_AutoPause");
            if (Game.Instance.timer._autopause)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("_Windowed");
            if (Game.Instance._windowed)
                nod.InnerText = "1";
            else
                nod.InnerText = "0";
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("AutoSave_Period");
            nod.InnerText = Game.Instance.autosave_period.ToString();
            parn.AppendChild(nod);

            nod = xdoc.CreateElement("Width");
            nod.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x.ToString();
            parn.AppendChild(nod);
            nod = xdoc.CreateElement("Height");
            nod.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y.ToString();
            parn.AppendChild(nod);

            for (int i = 0; i < 10; i++)
            {
                nod = xdoc.CreateElement("Save" + (i + 1).ToString() + "_Name");
                nod.InnerText = Game.Instance.slSystem.save_cell_name[i];
                parn.AppendChild(nod);
            }
            // After this save, SaveSettings.xml again holds every setting listed above, now with
            // the Russian flag set.
            xdoc.Save(Application.dataPath + "/SaveSettings.xml");

            // Russian captions for the four main-menu entries.
            Game.Instance.main_menu_screen.newgameText.text = "НОВАЯ ИГРА";
            Game.Instance.main_menu_screen.loadgameText.text = "ЗАГРУЗИТЬ ИГРУ";
            Game.Instance.main_menu_screen.settingsText.text = "НАСТРОЙКИ";
            Game.Instance.main_menu_screen.exitText.text = "ВЫХОД";
        }
    }
}
