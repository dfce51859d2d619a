/*
 * Fills a kettle info tab from the BrewingKettle held in kettle, showing its sprite, name,
 * localized size and price labels, impurity and current job. ShowBoilerTab is the single entry
 * point, and kettle must be assigned before it runs. The controls it shows depend on two things:
 * whether the tab has an InfoPanel on itself or an ancestor, and the _buy argument. A final step
 * hides selling and cleaning whenever the kettle is busy. All wording comes from the language
 * flags on Game.Instance, so the active flag must be set before the call.
 */
using UnityEngine;
using UnityEngine.UI;

public class KettleTab : InfoTab
{
    /// <summary>
    /// The kettle whose data is displayed; every branch of ShowBoilerTab reads it, so it must be
    /// set first.
    /// </summary>
    public BrewingKettle kettle;

    public RectTransform boilerPanel;
    public Image kettleImage;
    public Text nameText;
    public Text sizeText;
    public Text priceText;
    public Image impImage;
    public Text impText;
    public Button cleanButton;
    public Text freeText;
    public RectTransform workPanel;
    public Image workImage;
    public Text workText;
    public Button stopjobButton;

    public Button buyButton;
    public Button sellButton;
    public Text specText;

    /// <summary>
    /// Rebuilds the whole tab in one pass: labels first, then visibility for the chosen layout,
    /// then the busy-kettle override, then the scale reset. _buy only matters when an InfoPanel is
    /// found; otherwise the read-only layout is used whatever is passed.
    /// </summary>
    public void ShowBoilerTab(bool _buy)
    {
        kettleImage.sprite = kettle.kettleSprite;
        nameText.text = kettle.kettle_name;
        // The first set flag wins, checked in the order Russian, English, German, French, Spanish;
        // if none is set, the size, free and price labels keep whatever text they had before.
        if (Game.Instance._russian)
        {
            sizeText.text = "Объем  " + kettle.kettle_pints.ToString();
            freeText.text = "Свободен";
            priceText.text = "Цена  $ " + kettle.kettle_price.ToString();
        }
        else if (Game.Instance._english)
        {
            sizeText.text = "Size  " + kettle.kettle_pints.ToString();
            freeText.text = "Unused";
            priceText.text = "Price  $ " + kettle.kettle_price.ToString();
        }
        else if (Game.Instance._german)
        {
            sizeText.text = "Volumen  " + kettle.kettle_pints.ToString();
            freeText.text = "Ungenutzt";
            priceText.text = "Preis  $ " + kettle.kettle_price.ToString();
        }
        else if (Game.Instance._french)
        {
            sizeText.text = "Volume  " + kettle.kettle_pints.ToString();
            freeText.text = "Inutilisé";
            priceText.text = "Prix  $ " + kettle.kettle_price.ToString();
        }
        else if (Game.Instance._spanish)
        {
            sizeText.text = "Volumen  " + kettle.kettle_pints.ToString();
            freeText.text = "No utilizado";
            priceText.text = "Precio  $ " + kettle.kettle_price.ToString();
        }

        // GetComponentInParent also searches this object itself, so the check succeeds whether the
        // InfoPanel sits here or on an ancestor.
        if (this.GetComponentInParent<InfoPanel>() != null)
        {

            // Owned-kettle layout: impurity, clean and sell controls are shown and the buy button
            // is hidden.
            if (!_buy)
            {
                boilerPanel.gameObject.SetActive(true);
                impImage.gameObject.SetActive(true);
                impText.gameObject.SetActive(true);
                cleanButton.gameObject.SetActive(true);
                // Impurity is shown as its raw value plus a percent sign, e.g. 12 becomes "12%".
                impText.text = kettle.impurity.ToString() + "%";
                sellButton.gameObject.SetActive(true);
                buyButton.gameObject.SetActive(false);

                // Cleaning is tested before brewing, so if both flags were set the cleaning icon
                // and time would be shown.
                if (kettle._cleaning)
                {
                    freeText.gameObject.SetActive(false);
                    workPanel.gameObject.SetActive(true);
                    workImage.sprite = Game.Instance.jobs[3].job_icon;
                    // The worker's time_last gets the language's hour abbreviation, e.g. 5 gives
                    // "5 h" in English, French or Spanish and "5 Std" in German. Because of this,
                    // kettle.worker must be set whenever the kettle is busy.
                    if (Game.Instance._russian)
                        workText.text = kettle.worker.time_last.ToString() + " ч";
                    else if (Game.Instance._english || Game.Instance._french || Game.Instance._spanish)
                        workText.text = kettle.worker.time_last.ToString() + " h";
                    else if(Game.Instance._german)
                        workText.text = kettle.worker.time_last.ToString() + " Std";
                }
                else if (kettle._brewing)
                {
                    freeText.gameObject.SetActive(false);
                    workPanel.gameObject.SetActive(true);
                    // The work icon comes from the sort of the beer being brewed, so brew_beer and
                    // its sort must be set while _brewing is true.
                    workImage.sprite = kettle.brew_beer.sort.logoSprite;
                    if (Game.Instance._russian)
                        workText.text = kettle.worker.time_last.ToString() + " ч";
                    else if (Game.Instance._english || Game.Instance._french || Game.Instance._spanish)
                        workText.text = kettle.worker.time_last.ToString() + " h";
                    else if (Game.Instance._german)
                        workText.text = kettle.worker.time_last.ToString() + " Std";
                    // The stop-job button is locked only while tutorial flag 18 is set and flag 44
                    // is not; every other combination enables it. Its state is updated only in
                    // this branch.
                    if (Game.Instance.tutorialSystem._info[18] && Game.Instance.tutorialSystem._info[44] == false)
                        stopjobButton.interactable = false;
                    else
                        stopjobButton.interactable = true;
                }
                else
                {
                    // An idle kettle shows the free label in place of the work panel.
                    freeText.gameObject.SetActive(true);
                    workPanel.gameObject.SetActive(false);
                }
            }
            else
            {
                // Purchase layout: the panel is shown without impurity or work information; the
                // clean, sell and free elements are not changed here.
                boilerPanel.gameObject.SetActive(true);
                impImage.gameObject.SetActive(false);
                impText.gameObject.SetActive(false);
                buyButton.gameObject.SetActive(false);
                workPanel.gameObject.SetActive(false);
            }
        }
        else
        {
            // Without an InfoPanel the tab is read-only: impurity and job status are shown, but
            // the clean, sell and buy controls are all hidden.
            boilerPanel.gameObject.SetActive(true);
            impImage.gameObject.SetActive(true);
            impText.gameObject.SetActive(true);
            cleanButton.gameObject.SetActive(false);
            impText.text = kettle.impurity.ToString() + "%";
            sellButton.gameObject.SetActive(false);
            buyButton.gameObject.SetActive(false);

            if (kettle._cleaning)
            {
                freeText.gameObject.SetActive(false);
                workPanel.gameObject.SetActive(true);
                workImage.sprite = Game.Instance.jobs[3].job_icon;
                if (Game.Instance._russian)
                    workText.text = kettle.worker.time_last.ToString() + " ч";
                else if (Game.Instance._english || Game.Instance._french || Game.Instance._spanish)
                    workText.text = kettle.worker.time_last.ToString() + " h";
                else if (Game.Instance._german)
                    workText.text = kettle.worker.time_last.ToString() + " Std";
            }
            else if (kettle._brewing)
            {
                freeText.gameObject.SetActive(false);
                workPanel.gameObject.SetActive(true);
                workImage.sprite = kettle.brew_beer.sort.logoSprite;
                if (Game.Instance._russian)
                    workText.text = kettle.worker.time_last.ToString() + " ч";
                else if (Game.Instance._english || Game.Instance._french || Game.Instance._spanish)
                    workText.text = kettle.worker.time_last.ToString() + " h";
                else if (Game.Instance._german)
                    workText.text = kettle.worker.time_last.ToString() + " Std";
            }
            else
            {
                freeText.gameObject.SetActive(true);
                workPanel.gameObject.SetActive(false);
            }
        }
        // This runs after every branch, so a brewing or cleaning kettle can't be sold or cleaned
        // from this tab, even in the owned layout that just enabled those buttons.
        if (kettle._brewing || kettle._cleaning)
        {
            sellButton.gameObject.SetActive(false);
            cleanButton.gameObject.SetActive(false);
        }
        // Resets the first TabIncrease found on this object or its children to unit scale, so each
        // refresh starts at normal size; one must exist there for this line to succeed.
        this.GetComponentInChildren<TabIncrease>().GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
    }
}
