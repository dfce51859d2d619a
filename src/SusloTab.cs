/*
 * Fills a sort tab with a brewing wort's art, pints, time, quality and note, and appends a wort
 * label in the active language; edits to the note are written back to the beer.
 */
using UnityEngine;
using UnityEngine.UI;

public class SusloTab : SortTab
{
    public Suslo suslo;
    public RectTransform pintsPanel;
    public Text pintsText;
    public Button pourButton;
    public RectTransform timePanel;
    public Text timeText;
    public Image reserveImage;
    public Text reserveText;
    public InputField noteField;
    public Text noteText;

    public void ShowSusloTab(Suslo s)
    {
        sort = s.sort;
        cupImage.sprite = s.sort.cupSprite;
        logoIcon.sprite = s.sort.logoSprite;
        pintsText.text = s.pints.ToString();
        timeText.text = s.time.ToString();
        // The note is read from the suslo field, not the parameter, so that field must already
        // point at the shown wort for the note and SetNote to match it.
        noteField.text = suslo.beer.beer_note;
        noteField.onEndEdit.AddListener(delegate { SetNote(); });
        qualityText.text = s.beer.quality.ToString() + "%";

        // If no language flag is set, nameText keeps its previous text.
        if (Game.Instance._russian) {
            nameText.text = s.beer.beer_name + " (сусло)";
        }
        else if (Game.Instance._english) {
            nameText.text = s.beer.beer_name + " (wort)";
        }
        else if (Game.Instance._german) {
            nameText.text = s.beer.beer_name + " (Bierwürze)";
        }
        else if (Game.Instance._spanish) {
            nameText.text = s.beer.beer_name + " (mosto)";
        }
        else if (Game.Instance._french) {
            nameText.text = s.beer.beer_name + " (moût)";
        }
    }

    public void SetNote()
    {
        suslo.beer.beer_note = noteField.text;
    }
}
