/*
 * Describes a beer sort: its color, category, fixed price and fix_srok, taste ranges, and
 * ingredient slots (eight malt, two additive, one hop and one yeast). Malt1Need, Malt2Need and
 * Malt2 read the malt slots as a first malt in slot 0 plus a second malt. All three skip slots
 * whose sprite matches Game.Instance.malttypes[0]. BrewingCost repeats that scan to price a batch.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using System.Xml.Serialization;

public class BeerSort : MonoBehaviour
{
	public BeerColor sort_color;
	public BeerCategory sort_category;
	public string sort_name;
	public int difficult;
	public int fix_srok;
	public float fix_price;

	public int[] sort_alcohol = new int[2];
	public int[] sort_sweetness = new int[2];
	public int[] sort_creativity = new int[2];

	public MaltType[] malt_type = new MaltType[8];
	public AddiType[] addi_type = new AddiType[2];
	public HopType hop_type;
	public YeastType yeast_type;

	public Sprite cupSprite;
	public Sprite logoSprite;

	public int prepare_srok;

	public BeerSort() { }
	public BeerSort(string name, float f, int srok, BeerColor color, MaltType malt, float price, HopType hop, int dif, YeastType yeast, int prepare, BeerCategory category)
	{
		sort_name = name; fix_srok = srok; sort_color = color; malt_type[0] = malt; fix_price = price;
		hop_type = hop; difficult = dif; yeast_type = yeast; prepare_srok = prepare; sort_category = category;
	}

	/// <summary>
	/// Counts slot 0 plus every later slot with the same sprite. Slots A, A, B, B followed by four
	/// malttypes[0] give 2.
	/// </summary>
	public int Malt1Need()
	{
        int n1 = 1;
        Sprite s1 = malt_type[0].maltSprite;
        for (int i = 1; i < 8; i++)
        {
            if (malt_type[i].maltSprite == s1)
            {
                n1++;
            }
        }
        return n1;
    }

	/// <summary>
	/// Counts slots 1 to 7 that differ from both slot 0 and malttypes[0], whatever malt they hold.
	/// The same example slots give 2.
	/// </summary>
	public int Malt2Need()
	{
		int n2 = 0;
        Sprite s1 = malt_type[0].maltSprite;
		Sprite s2 = Game.Instance.malttypes[0].maltSprite;
        for (int i = 1; i < 8; i++)
        {
            if ((malt_type[i].maltSprite != s1) && (malt_type[i].maltSprite != Game.Instance.malttypes[0].maltSprite))
            {
                s2 = malt_type[i].maltSprite;
                n2++;
            }
        }

        return n2;
    }

	/// <summary>
	/// Returns the last slot from 1 to 7 that is neither the first malt nor malttypes[0], or
	/// malttypes[0] when there is none; the example slots return B.
	/// </summary>
	public MaltType Malt2()
	{
		MaltType mal2 = Game.Instance.malttypes[0];
        for (int i = 1; i < 8; i++)
        {
            if ((malt_type[i].maltSprite != Game.Instance.malttypes[0].maltSprite) && (malt_type[i].maltSprite != malt_type[0].maltSprite))
            {
                mal2 = malt_type[i];
            }
        }
        return mal2;
    }

	/// <summary>
	/// Sums a quarter of each ingredient price: hop, yeast, each additive not matching
	/// additypes[0], n1 quarters of the first malt and n2 quarters of the second. For example, hop
	/// 8, yeast 4, no additives, six A at 2 and two B at 4 give 2 + 1 + 3 + 2 = 8. Math.Round keeps
	/// two decimals and rounds midpoints to even.
	/// </summary>
	public float BrewingCost()
	{
		float reg_price = 0f;

        reg_price += hop_type.hop_price / 4f;
		reg_price += yeast_type.yeast_price / 4f;

		if (addi_type[0].addiSprite != Game.Instance.additypes[0].addiSprite)
		{
			reg_price += addi_type[0].addi_price / 4f;
		}
		if (addi_type[1].addiSprite != Game.Instance.additypes[0].addiSprite)
		{
			reg_price += addi_type[1].addi_price / 4f;
		}

		int n1 = 1;
		int n2 = 0;
        Sprite s1 = malt_type[0].maltSprite;

		MaltType mal1 = malt_type[0];

		Sprite s2 = Game.Instance.malttypes[0].maltSprite;
		MaltType mal2 = Game.Instance.malttypes[0];
		for (int i = 1; i < 8; i++)
		{
			if (malt_type[i].maltSprite == s1)
			{
				n1++;
            }
            else if ((malt_type[i].maltSprite != s1) && (malt_type[i].maltSprite != Game.Instance.malttypes[0].maltSprite))
            {
                s2 = malt_type[i].maltSprite;
				mal2 = malt_type[i];
				n2++;
            }
        }

		reg_price += n1 * (mal1.malt_price / 4f);

		// The second-malt cost is skipped when no slot held a second malt, which leaves s2 at
		// malttypes[0]'s sprite.
		if (s2 != Game.Instance.malttypes[0].maltSprite)
		{
			reg_price += n2 * (mal2.malt_price / 4f);
		}

		reg_price = (float)Math.Round(reg_price, 2);

		return reg_price;
	}
}
