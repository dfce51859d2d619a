/*
 * Fills a tab derived from SortTab with one Recipe's details, and separately fills a SpecialPanel
 * with ingredient amounts for a given portion count. ShowRecipeTab stores the recipe and copies
 * its sort into the inherited sort field. ShowIngredients reads both, so ShowRecipeTab must run
 * first. Amounts use the same integer division by 40 and the same two-malt split as Recipe. Each
 * amount turns green when the player's matching stock covers it and red otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecipeTab : SortTab
{
    public Recipe recipe;
    public RectTransform infoPanel;
    public Image brandedImage;
    public Button brewButton;

    /// <summary>
    /// Branded recipes show the brand name, the branded image and the quality percent; plain ones
    /// show sort_name and hide the image and quality panel. fix_srok and prepare_srok are divided
    /// by 24 with integer division, so 50 shows as 2.
    /// </summary>
    public void ShowRecipeTab(Recipe r)
    {
        recipe = r;
        sort = r.sort;
        cupImage.sprite = r.sort.cupSprite;
        logoIcon.sprite = r.sort.logoSprite;

        diffText.text = r.sort.difficult.ToString();
        fixsrokText.text = (r.sort.fix_srok / 24).ToString();
        fermentText.text = (r.sort.prepare_srok / 24).ToString();
        if (!r._branded)
        {
            brandedImage.gameObject.SetActive(false);
            qualityPanel.gameObject.SetActive(false);
            nameText.text = r.sort.sort_name;
        }
        else
        {
            brandedImage.gameObject.SetActive(true);
            qualityPanel.gameObject.SetActive(true);
            qualityText.text = r.quality.ToString() + "%";
            nameText.text = r.brand;
        }

        // Resets the first TabIncrease found among the children to scale 1 when one exists.
        if (GetComponentInChildren<TabIncrease>() != null)
        {
            GetComponentInChildren<TabIncrease>().GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        }
    }

    /// <summary>
    /// Hop and yeast need pi / 40 units each. A color is set only when the player has an entry with
    /// the matching sprite; otherwise the text keeps whatever color it had.
    /// </summary>
    public void ShowIngredients(SpecialPanel spanel, int pi)
    {
        spanel.hopImage.sprite = recipe.sort.hop_type.hopSprite;
        spanel.hopText.text = (pi / 40).ToString();
        foreach (HopType h in Game.Instance.player.hop)
        {
            if (sort.hop_type.hopSprite == h.hopSprite)
            {
                if (h.num >= pi / 40)
                {
                    spanel.hopText.color = new Color(0f, 0.7f, 0f, 1f);
                }
                else
                {
                    spanel.hopText.color = new Color(1f, 0f, 0f, 1f);
                }
            }
        }

        spanel.yeastImage.sprite = recipe.sort.yeast_type.yeastSprite;
        spanel.yeastText.text = (pi / 40).ToString();
        foreach (YeastType h in Game.Instance.player.yeast)
        {
            if (sort.yeast_type.yeastSprite == h.yeastSprite)
            {
                if (h.num >= pi / 40)
                {
                    spanel.yeastText.color = new Color(0f, 0.7f, 0f, 1f);
                }
                else
                {
                    spanel.yeastText.color = new Color(1f, 0f, 0f, 1f);
                }
            }
        }

        // malt1 is slot 0's malt, counted in c1. c2 counts the other non-empty slots, and
        // malt2Image takes the last of their sprites, matching Recipe.MaxPortionsByRaw.
        spanel.malt1Image.sprite = recipe.sort.malt_type[0].maltSprite;
        int c1 = 1;
        int c2 = 0;
        for (int i = 1; i < 8; i++)
        {
            if (recipe.sort.malt_type[i].maltSprite == spanel.malt1Image.sprite)
            {
                c1++;
            }
            else if (recipe.sort.malt_type[i].maltSprite != spanel.malt1Image.sprite && recipe.sort.malt_type[i].maltSprite != Game.Instance.malttypes[0].maltSprite)
            {
                spanel.malt2Image.sprite = recipe.sort.malt_type[i].maltSprite;
                c2++;
            }
        }
        spanel.malt1Text.text = (c1 * pi / 40).ToString();
        // With one malt the first icon sits at x 55; with two it moves to x 20 beside the second.
        if (c2 == 0)
        {
            spanel.malt2Image.gameObject.SetActive(false);
            spanel.malt1Image.GetComponent<RectTransform>().anchoredPosition = new Vector2(55, 0);
        }
        else
        {
            spanel.malt1Image.GetComponent<RectTransform>().anchoredPosition = new Vector2(20, 0);
            spanel.malt2Image.gameObject.SetActive(true);
            spanel.malt2Text.text = (c2 * pi / 40).ToString();
        }
        foreach (MaltType m in Game.Instance.player.malt)
        {
            // Player entries holding the empty sprite are skipped, so an empty slot image cannot
            // match them.
            if (m.maltSprite != Game.Instance.malttypes[0].maltSprite && spanel.malt1Image.sprite == m.maltSprite)
            {
                if (m.num >= c1 * pi / 40)
                {
                    spanel.malt1Text.color = new Color(0f, 0.7f, 0f, 1f);
                }
                else
                {
                    spanel.malt1Text.color = new Color(1f, 0f, 0f, 1f);
                }
            }
        }
        foreach (MaltType m in Game.Instance.player.malt)
        {
            if (m.maltSprite != Game.Instance.malttypes[0].maltSprite && spanel.malt2Image.sprite == m.maltSprite)
            {
                if (m.num >= c2 * pi / 40)
                {
                    spanel.malt2Text.color = new Color(0f, 0.7f, 0f, 1f);
                }
                else
                {
                    spanel.malt2Text.color = new Color(1f, 0f, 0f, 1f);
                }
            }
        }

        // First additive empty hides both icons, even when the second slot is filled. Both filled
        // shows both, with the first at x 20. Only the first filled shows it alone at x 55.
        if (recipe.sort.addi_type[0].addiSprite == Game.Instance.additypes[0].addiSprite)
        {
            spanel.addi1Image.gameObject.SetActive(false);
            spanel.addi2Image.gameObject.SetActive(false);
        }
        else if (recipe.sort.addi_type[0].addiSprite != Game.Instance.additypes[0].addiSprite && recipe.sort.addi_type[1].addiSprite != Game.Instance.additypes[0].addiSprite)
        {
            spanel.addi1Image.gameObject.SetActive(true);
            spanel.addi2Image.gameObject.SetActive(true);
            spanel.addi1Image.sprite = recipe.sort.addi_type[0].addiSprite;
            spanel.addi2Image.sprite = recipe.sort.addi_type[1].addiSprite;
            spanel.addi1Image.GetComponent<RectTransform>().anchoredPosition = new Vector2(20, 0);
        }
        else if (recipe.sort.addi_type[0].addiSprite != Game.Instance.additypes[0].addiSprite && recipe.sort.addi_type[1].addiSprite == Game.Instance.additypes[0].addiSprite)
        {
            spanel.addi1Image.gameObject.SetActive(true);
            spanel.addi2Image.gameObject.SetActive(false);
            spanel.addi1Image.sprite = recipe.sort.addi_type[0].addiSprite;
            spanel.addi1Image.GetComponent<RectTransform>().anchoredPosition = new Vector2(55, 0);
        }

        // Both texts get pi / 40 even when their icon is hidden. Their colors then follow the same
        // stock test used for hops.
        spanel.addi1Text.text = (pi / 40).ToString();
        spanel.addi2Text.text = (pi / 40).ToString();
        foreach (AddiType h in Game.Instance.player.addis)
        {
            if (h.addiSprite != Game.Instance.additypes[0].addiSprite && spanel.addi1Image.sprite == h.addiSprite)
            {
                if (h.num >= pi / 40)
                {
                    spanel.addi1Text.color = new Color(0f, 0.7f, 0f, 1f);
                }
                else
                {
                    spanel.addi1Text.color = new Color(1f, 0f, 0f, 1f);
                }
            }
        }
        foreach (AddiType h in Game.Instance.player.addis)
        {
            if (h.addiSprite != Game.Instance.additypes[0].addiSprite && spanel.addi2Image.sprite == h.addiSprite)
            {
                if (h.num >= pi / 40)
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
