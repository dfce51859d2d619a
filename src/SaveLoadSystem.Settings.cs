/*
 * Writes the game's current settings to an XML file in the application data folder, replacing any
 * earlier file. Volumes, language flags, auto-pause, windowed mode, autosave period, the map
 * canvas reference resolution and ten save-slot names are read from the Game singleton and its
 * save system. Each value becomes one child element under a single root element.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class SaveLoadSystem : MonoBehaviour
{

    public void SaveSettings()
    {
        // Any existing file is removed before the new document is built, so if a later step
        // throws, no settings file remains on disk.
        if (System.IO.File.Exists(Application.dataPath + "/SaveSettings.xml"))
        {
            System.IO.File.Delete(Application.dataPath + "/SaveSettings.xml");
        }
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        System.Xml.XmlNode node = doc.CreateElement("SaveSets");
        doc.AppendChild(node);
        System.Xml.XmlNode node1 = doc.CreateElement("Sound_Volume");
        node1.InnerText = Game.Instance.sound_volume.ToString();
        node.AppendChild(node1);
        node1 = doc.CreateElement("Music_Volume");
        node1.InnerText = Game.Instance.music_volume.ToString();
        node.AppendChild(node1);
        node1 = doc.CreateElement("_English");
        // Booleans are stored as "1" or "0" rather than True/False, so whatever reads this file
        // must parse these digits.
        if (Game.Instance._english) { node1.InnerText = "1"; } else { node1.InnerText = "0"; }
        node.AppendChild(node1);
        node1 = doc.CreateElement("_Russian");
        if (Game.Instance._russian) { node1.InnerText = "1"; } else { node1.InnerText = "0"; }
        node.AppendChild(node1);
        node1 = doc.CreateElement("_German");
        if (Game.Instance._german) { node1.InnerText = "1"; } else { node1.InnerText = "0"; }
        node.AppendChild(node1);
        node1 = doc.CreateElement("_French");
        if (Game.Instance._french) { node1.InnerText = "1"; } else { node1.InnerText = "0"; }
        node.AppendChild(node1);
        node1 = doc.CreateElement("_Spanish");
        if (Game.Instance._spanish) { node1.InnerText = "1"; } else { node1.InnerText = "0"; }
        node.AppendChild(node1);
        node1 = doc.CreateElement("_AutoPause");
        if (Game.Instance.timer._autopause) { node1.InnerText = "1"; } else { node1.InnerText = "0"; }
        node.AppendChild(node1);
        node1 = doc.CreateElement("_Windowed");
        if (Game.Instance._windowed) { node1.InnerText = "1"; } else { node1.InnerText = "0"; }
        node.AppendChild(node1);
        node1 = doc.CreateElement("AutoSave_Period");
        node1.InnerText = Game.Instance.autosave_period.ToString();
        node.AppendChild(node1);
        node1 = doc.CreateElement("Width");
        // Width and Height come from the map canvas's CanvasScaler reference resolution, not the
        // screen size; if mapCanvas has no CanvasScaler, GetComponent returns null and this line
        // throws.
        node1.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x.ToString();
        node.AppendChild(node1);
        node1 = doc.CreateElement("Height");
        node1.InnerText = Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y.ToString();
        node.AppendChild(node1);
        // Exactly ten slots are written, named Save1_Name through Save10_Name (q = 0 gives
        // Save1_Name); save_cell_name must hold at least ten entries.
        for (int q = 0;q < 10;q++)
        {
            node1 = doc.CreateElement("Save" + (q + 1).ToString() + "_Name");
            node1.InnerText = Game.Instance.slSystem.save_cell_name[q];
            node.AppendChild(node1);
        }
        // The whole document is written at once to the same path that was checked and deleted
        // above.
        doc.Save(Application.dataPath + "/SaveSettings.xml");
    }
}
