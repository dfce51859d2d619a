/*
 * Shows a beer sort's stats and the ingredients its recipe needs, colouring each required count
 * green when the player's stock covers it and red when it does not. ShowSortTab works on the sort
 * passed to it, while ShowIngredients reads the sort field, so that field must be set first.
 * Ingredients are matched to stock by sprite. The first entry of the game's malt and additive type
 * lists is treated as an empty slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class SortTab : InfoTab
{
    public BeerSort sort;
    public RectTransform diffPanel, fixsrokPanel, fermentPanel, qualityPanel;
    public Image cupImage, logoIcon;
    public Text diffText, fixsrokText, fermentText, nameText, qualityText;
    public Button learnButton;
    public void ShowSortTab(BeerSort bs)
    {
        cupImage.sprite = bs.cupSprite;
        logoIcon.sprite = bs.logoSprite;
        diffText.text = bs.difficult.ToString();
        // Both periods are shown divided by 24, so a fix_srok of 72 displays as 3.
        fixsrokText.text = (bs.fix_srok / 24).ToString();
        fermentText.text = (bs.prepare_srok / 24).ToString();
        nameText.text = bs.sort_name;
    }
    public void ShowIngredients(SpecialPanel spanel)
    {
        // Hop and yeast always need one unit. The count colour is set only when a stock entry with
        // the same sprite exists; with no match, the text keeps whatever colour it had.
        spanel.hopImage.sprite = sort.hop_type.hopSprite;
        spanel.hopText.text = "1";
        foreach (HopType hop in Game.Instance.player.hop)
        {
            if (sort.hop_type.hopSprite == hop.hopSprite)
            {
                if (hop.num >= 1)
                {
                    spanel.hopText.color = new Color(0f, 0.7f, 0f, 1f);
                }
                else
                {
                    spanel.hopText.color = new Color(1f, 0f, 0f, 1f);
                }
            }
        }
        spanel.yeastImage.sprite = sort.yeast_type.yeastSprite;
        spanel.yeastText.text = "1";
        foreach (YeastType yeast in Game.Instance.player.yeast)
        {
            if (sort.yeast_type.yeastSprite == yeast.yeastSprite)
            {
                if (yeast.num >= 1)
                {
                    spanel.yeastText.color = new Color(0f, 0.7f, 0f, 1f);
                }
                else
                {
                    spanel.yeastText.color = new Color(1f, 0f, 0f, 1f);
                }
            }
        }

        // Slot 0 picks the first malt, and slots 1 to 7 of malt_type, so at least eight entries
        // are needed, either add to its count or, if not empty, go to the second malt. Slots
        // A,A,B,B,A plus three empty ones give mn 3 and mn2 2. If two other malts appear, the
        // second image shows the last one seen and mn2 counts both.
        spanel.malt1Image.sprite = sort.malt_type[0].maltSprite;
        int mn = 1, mn2 = 0;
        for (int i = 1; i < 8; i++)
        {
            if (sort.malt_type[i].maltSprite == spanel.malt1Image.sprite)
            {
                mn++;
            }
            else if (sort.malt_type[i].maltSprite != spanel.malt1Image.sprite && sort.malt_type[i].maltSprite != Game.Instance.malttypes[0].maltSprite)
            {
                spanel.malt2Image.sprite = sort.malt_type[i].maltSprite;
                mn2++;
            }
        }
        spanel.malt1Text.text = mn.ToString();
        // With one malt, its icon sits centred at x 55; with two, the first moves to x 20 to make
        // room for the second.
        if (mn2 == 0)
        {
            spanel.malt2Image.gameObject.SetActive(false);
            spanel.malt1Image.GetComponent<RectTransform>().anchoredPosition = new Vector2(55, 0);
        }
        else
        {
            spanel.malt1Image.GetComponent<RectTransform>().anchoredPosition = new Vector2(20, 0);
            spanel.malt2Image.gameObject.SetActive(true);
            spanel.malt2Text.text = mn2.ToString();
        }
        // Green needs at least mn units of the first malt in stock, for example 3 for the recipe
        // above; stock entries with the empty sprite are skipped.
        foreach (MaltType malt in Game.Instance.player.malt)
        {
            if ((malt.maltSprite != Game.Instance.malttypes[0].maltSprite) && (spanel.malt1Image.sprite == malt.maltSprite))
            {
                if (malt.num >= mn)
                {
                    spanel.malt1Text.color = new Color(0f, 0.7f, 0f, 1f);
                }
                else
                {
                    spanel.malt1Text.color = new Color(1f, 0f, 0f, 1f);
                }
            }
        }
        foreach (MaltType malt in Game.Instance.player.malt)
        {
            if ((malt.maltSprite != Game.Instance.malttypes[0].maltSprite) && (spanel.malt2Image.sprite == malt.maltSprite))
            {
                if (malt.num >= mn2)
                {
                    spanel.malt2Text.color = new Color(0f, 0.7f, 0f, 1f);
                }
                else
                {
                    spanel.malt2Text.color = new Color(1f, 0f, 0f, 1f);
                }
            }
        }


        // An empty first additive slot hides both icons even if the second slot is filled. Two
        // filled slots show both icons with the first at x 20. One filled slot shows its icon
        // centred at x 55.
        if (sort.addi_type[0].addiSprite == Game.Instance.additypes[0].addiSprite)
        {
            spanel.addi1Image.gameObject.SetActive(false);
            spanel.addi2Image.gameObject.SetActive(false);
        }
        else if (sort.addi_type[0].addiSprite != Game.Instance.additypes[0].addiSprite && (sort.addi_type[1].addiSprite != Game.Instance.additypes[0].addiSprite))
        {
            spanel.addi1Image.gameObject.SetActive(true);
            spanel.addi2Image.gameObject.SetActive(true);
            spanel.addi1Image.sprite = sort.addi_type[0].addiSprite; spanel.addi2Image.sprite = sort.addi_type[1].addiSprite;
            spanel.addi1Image.GetComponent<RectTransform>().anchoredPosition = new Vector2(20, 0);
        }
        else if (sort.addi_type[0].addiSprite != Game.Instance.additypes[0].addiSprite && (sort.addi_type[1].addiSprite == Game.Instance.additypes[0].addiSprite))
        {
            spanel.addi1Image.gameObject.SetActive(true);
            spanel.addi2Image.gameObject.SetActive(false);
            spanel.addi1Image.sprite = sort.addi_type[0].addiSprite;
            spanel.addi1Image.GetComponent<RectTransform>().anchoredPosition = new Vector2(55, 0);
        }

        // Each additive needs one unit, so both counts are fixed at 1 and only the colours depend
        // on stock.
        spanel.addi1Text.text = "1";
        spanel.addi2Text.text = "1";

        foreach (AddiType addi in Game.Instance.player.addis)
        {
            if ((addi.addiSprite != Game.Instance.additypes[0].addiSprite) && (spanel.addi1Image.sprite == addi.addiSprite))
            {
                if (addi.num >= 1)
                {
                    spanel.addi1Text.color = new Color(0f, 0.7f, 0f, 1f);
                }
                else
                {
                    spanel.addi1Text.color = new Color(1f, 0f, 0f, 1f);
                }
            }
        }
        foreach (AddiType addi in Game.Instance.player.addis)
        {
            if ((addi.addiSprite != Game.Instance.additypes[0].addiSprite) && (spanel.addi2Image.sprite == addi.addiSprite))
            {
                if (addi.num >= 1)
                {
                    spanel.addi2Text.color = new Color(0f, 0.7f, 0f, 1f);
                }
                else
                {
                    spanel.addi2Text.color = new Color(1f, 0f, 0f, 1f);
                }
            }
        }
    }
}
