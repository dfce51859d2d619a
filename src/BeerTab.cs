/*
 * Shows one Beer in a SortTab-derived tab: pints, current_srok divided by 24, logo, cup, quality
 * and name. It also holds an editable note that is written back to the Beer when editing ends.
 * Update allows note editing only when the tab sits under an InfoScreen or a PubWindow.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using System.Xml.Serialization;

public class BeerTab : SortTab
{
    public Beer beer;
    public RectTransform pintsPanel;
    public Text pintsText;
    public Button pourButton;
    public Button priceButton;
    public RectTransform cursrokPanel;
    public Text cursrokText;
    public Text arriveText;
    public Button stoptransButton;
    public RectTransform infoPanel;

    public InputField noteField;
    public Text noteText;

    public void Update()
    {
        if ((GetComponentInParent<InfoScreen>() != null) || GetComponentInParent<PubWindow>() != null)
            noteField.interactable = true;
        else
            noteField.interactable = false;
    }

    public void ShowBeerTab(Beer b)
    {
        beer = b;
        sort = b.sort;
        pintsText.text = b.pints.ToString(); 
        // Shows current_srok / 24 while it still equals fix_srok, and otherwise one more than the
        // integer quotient. With fix 72, current 72 shows 3, current 50 shows 3 and current 47
        // shows 2.
        if (beer.current_srok == beer.sort.fix_srok)
        {
            cursrokText.text = (b.current_srok / 24).ToString();
        }
        else
        {
            cursrokText.text = ((1 + (b.current_srok / 24))).ToString();
        }
        logoIcon.sprite = b.sort.logoSprite;
        cupImage.sprite = b.sort.cupSprite;
        qualityText.text = b.quality.ToString() + " %";
        nameText.text = b.beer_name;

        noteField.text = beer.beer_note;
        // SetNote reads the beer field when editing ends, so the note goes to whichever Beer the
        // tab shows at that moment.
        noteField.onEndEdit.AddListener(delegate { SetNote(); });

        GetComponentInChildren<TabIncrease>().GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
    }

    public void SetNote()
    {
        beer.beer_note = noteField.text;
    }
}
