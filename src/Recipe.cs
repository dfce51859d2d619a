/*
 * Works out what brewing a batch of one beer sort needs, and what it would cost, by comparing the
 * sort against the player's stock held in Game.Instance. The sort's eight malt slots are read as
 * at most two malts: the malt in slot 0 and one other. Game.Instance.malttypes[0] counts as an
 * empty slot. Malt1, Malt2 and their Need counts feed EnoughMoney and the DopMalt methods.
 * Ingredients are matched by sprite. Hop and yeast use the same index in the catalogue and player
 * arrays, while malt and additive catalogue entry k reads player index k-1. The quality method and
 * SortIndex read only the sort and global game state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Recipe : MonoBehaviour
{
    /// <summary>
    /// Supplies malt_type (read as slots 0 to 7), hop_type, yeast_type, two addi_type slots and
    /// difficult; every method reads it, so it must be set before any call.
    /// </summary>
    public BeerSort sort;
    /// <summary>
    /// When true, RecipeTab shows brand and quality instead of the sort name.
    /// </summary>
    public bool _branded;
    /// <summary>
    /// Shown with a percent sign by RecipeTab for branded recipes.
    /// </summary>
    public int quality;
    public int alco;
    public int sweet;
    public int crea;

    /// <summary>
    /// Display name used in place of sort_name when _branded is true.
    /// </summary>
    public string brand;

    /// <summary>
    /// Counts the slots among 0 to 7 that hold the same sprite as slot 0, starting at 1 for slot 0
    /// itself, so the result is 1 to 8. Example: slots A, A, B, A and four empty slots give 3.
    /// </summary>
    public int Malt1Need()
    {
        int count = 1;
        var m1s = sort.malt_type[0].maltSprite;

        for (int i = 1; i < 8; i++)
        {
            if (sort.malt_type[i].maltSprite == m1s)
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Counts slots 1 to 7 whose sprite is neither slot 0's nor the empty malttypes[0] sprite;
    /// every such slot is counted, whatever its malt. Example: A, B, C and five empty slots give 2.
    /// </summary>
    public int Malt2Need()
    {
        int count = 0;
        var m1s = sort.malt_type[0].maltSprite;
        var m2s = Game.Instance.malttypes[0].maltSprite;

        for (int i = 1; i < 8; i++)
        {
            if (sort.malt_type[i].maltSprite != m1s && sort.malt_type[i].maltSprite != Game.Instance.malttypes[0].maltSprite)
            {
                m2s = sort.malt_type[i].maltSprite;
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Maps slot 0's sprite to the matching Game catalogue entry among indices 1 to 5 and returns
    /// the Game object, not the sort's own entry; any other sprite, the empty one included, falls
    /// through to malttypes[0].
    /// </summary>
    public MaltType Malt1()
    {
        if (sort.malt_type[0].maltSprite == Game.Instance.malttypes[1].maltSprite)
        {
            return Game.Instance.malttypes[1];
        }
        else if (sort.malt_type[0].maltSprite == Game.Instance.malttypes[2].maltSprite)
        {
            return Game.Instance.malttypes[2];
        }
        else if (sort.malt_type[0].maltSprite == Game.Instance.malttypes[3].maltSprite)
        {
            return Game.Instance.malttypes[3];
        }
        else if (sort.malt_type[0].maltSprite == Game.Instance.malttypes[4].maltSprite)
        {
            return Game.Instance.malttypes[4];
        }
        else if (sort.malt_type[0].maltSprite == Game.Instance.malttypes[5].maltSprite)
        {
            return Game.Instance.malttypes[5];
        }

        return Game.Instance.malttypes[0];
    }

    /// <summary>
    /// Returns the last slot in 1 to 7 that is neither empty nor slot 0's malt. It is the sort's
    /// own entry, so callers compare its maltSprite. With no second malt it returns malttypes[0],
    /// which EnoughMoney and DopMalt2 use to skip the second malt.
    /// </summary>
    public MaltType Malt2()
    {
        MaltType m2 = Game.Instance.malttypes[0];

        for (int i = 1; i < 8; i++)
        {
            if (sort.malt_type[i].maltSprite != Game.Instance.malttypes[0].maltSprite && sort.malt_type[i].maltSprite != sort.malt_type[0].maltSprite)
            {
                m2 = sort.malt_type[i];
            }
        }

        return m2;
    }

    /// <summary>
    /// Returns how many portions the player's stock covers. This is the minimum, over hop, yeast,
    /// both malts and both additives, of stock times 40, with malt stock first divided by its slot
    /// count. An ingredient the player has no entry for leaves its value at 0, which makes the
    /// result 0.
    /// </summary>
    public int MaxPortionsByRaw(Player pl)
    {
        int pm1, pm2, ph, pm, pm3, pam;
        pm1 = pm2 = ph = pm = pm3 = pam = 0;

        foreach (HopType h in pl.hop)
        {
            if (h.hopSprite == sort.hop_type.hopSprite)
            {
                // Later matches overwrite earlier ones, so only the last matching hop entry
                // counts.
                ph = h.num * 40;
            }
        }

        foreach (YeastType yt in pl.yeast)
        {
            if (yt.yeastSprite == sort.yeast_type.yeastSprite)
            {
                pm = yt.num * 40;
            }
        }

        int count = 1;
        int count2 = 0;
        // Same slot split as Malt1Need and Malt2Need, done in one pass: count for slot 0's malt,
        // count2 and m2s for the last distinct non-empty malt.
        var m1s = sort.malt_type[0];
        var m2s = Game.Instance.malttypes[0];

        for (int i = 1; i < 8; i++)
        {
            if (sort.malt_type[i].maltSprite == m1s.maltSprite)
            {
                count++;
            }
            else if (sort.malt_type[i].maltSprite != m1s.maltSprite && sort.malt_type[i].maltSprite != Game.Instance.malttypes[0].maltSprite)
            {
                m2s = sort.malt_type[i];
                count2++;
            }
        }

        foreach (MaltType mt in pl.malt)
        {
            if (mt.maltSprite == m1s.maltSprite)
            {
                // Divides before multiplying: stock 10 over 4 slots gives 10 / 4 = 2, then 80
                // portions, not 100.
                pm1 = mt.num / count * 40;
                break;
            }
        }

        // Without a second malt, pm2 copies pm1 so it cannot lower the minimum.
        if (count2 == 0)
        {
            pm2 = pm1;
        }
        else
        {
            foreach (MaltType mt in pl.malt)
            {
                if (mt.maltSprite == m2s.maltSprite)
                {
                    pm2 = mt.num / count2 * 40;
                    break;
                }
            }
        }

        var addi1 = sort.addi_type[0];
        var addi2 = sort.addi_type[1];

        // Compares the slot with the additypes[0] object itself; when it is that object, pam
        // copies pm1 so an unused additive never limits the result.
        if (addi1 != Game.Instance.additypes[0])
        {
            foreach (AddiType ad in pl.addis)
            {
                if (ad.addiSprite == addi1.addiSprite)
                {
                    pam = ad.num * 40;
                }
            }
        }
        else
        {
            pam = pm1;
        }

        // An empty second additive copies pam, which may itself be pm1, keeping it neutral in the
        // minimum.
        if (addi2.addiSprite != Game.Instance.additypes[0].addiSprite)
        {
            foreach (AddiType ad in pl.addis)
            {
                if (ad.addiSprite == addi2.addiSprite)
                {
                    pm3 = ad.num * 40;
                }
            }
        }
        else
        {
            pm3 = pam;
        }

        // Example: hop stock 3 gives 120, yeast 2 gives 80, malt1 stock 10 over 4 slots gives 80,
        // and there is no second malt or additive; the array is 80, 80, 120, 80, 80, 80 and the
        // result is 80.
        int[] pmas = new int[6] { pam, pm3, ph, pm1, pm2, pm };

        return Mathf.Min(pmas);
    }

    /// <summary>
    /// Prices the shortfall of each ingredient for pi portions and returns whether the player's
    /// money covers the total s. Needed units are pi / 40 for hop, yeast and each additive, and
    /// MaltNeed * pi / 40 per malt, all with integer division. Hop, yeast and malt units cost price
    /// / 4 each, additives their full addi_price. The Dop methods below compute the same
    /// shortfalls, so a change to the branch mapping here must be repeated there.
    /// </summary>
    public bool EnoughMoney(int pi)
    {
        int lack1, lack2, lack3, lack4, lack5, lack6;
        lack1 = lack2 = lack3 = lack4 = lack5 = lack6 = 0;
        float s = 0;

        // Hop and yeast use the same index in the catalogue and the player arrays; a sprite that
        // matches neither entry 0 nor entry 1 is treated as entry 2.
        if (sort.hop_type.hopSprite == Game.Instance.hoptypes[0].hopSprite)
        {
            if (Game.Instance.player.hop[0].num < pi / 40)
            {
                // Example: pi 120 needs 3 units; with 1 in stock lack3 is 2 and adds hop_price / 4
                // * 2 to s. A pi below 40 needs 0 units and adds nothing.
                lack3 = pi / 40 - Game.Instance.player.hop[0].num;
                s += Game.Instance.hoptypes[0].hop_price / 4f * lack3;
            }
        }
        else if (sort.hop_type.hopSprite == Game.Instance.hoptypes[1].hopSprite)
        {
            if (Game.Instance.player.hop[1].num < pi / 40)
            {
                lack3 = pi / 40 - Game.Instance.player.hop[1].num;
                s += Game.Instance.hoptypes[1].hop_price / 4f * lack3;
            }
        }
        else
        {
            if (Game.Instance.player.hop[2].num < pi / 40)
            {
                lack3 = pi / 40 - Game.Instance.player.hop[2].num;
                s += Game.Instance.hoptypes[2].hop_price / 4f * lack3;
            }
        }

        if (sort.yeast_type.yeastSprite == Game.Instance.yeasttypes[0].yeastSprite)
        {
            if (Game.Instance.player.yeast[0].num < pi / 40)
            {
                lack6 = pi / 40 - Game.Instance.player.yeast[0].num;
                s += Game.Instance.yeasttypes[0].yeast_price / 4f * lack6;
            }
        }
        else if (sort.yeast_type.yeastSprite == Game.Instance.yeasttypes[1].yeastSprite)
        {
            if (Game.Instance.player.yeast[1].num < pi / 40)
            {
                lack6 = pi / 40 - Game.Instance.player.yeast[1].num;
                s += Game.Instance.yeasttypes[1].yeast_price / 4f * lack6;
            }
        }
        else
        {
            if (Game.Instance.player.yeast[2].num < pi / 40)
            {
                lack6 = pi / 40 - Game.Instance.player.yeast[2].num;
                s += Game.Instance.yeasttypes[2].yeast_price / 4f * lack6;
            }
        }

        // Malt catalogue entry k pairs with player.malt[k-1] because malttypes[0] is the empty
        // slot; a sprite that matches none of entries 1 to 4 falls to entry 5 and player.malt[4].
        if (Malt1().maltSprite == Game.Instance.malttypes[1].maltSprite)
        {
            if (Game.Instance.player.malt[0].num < Malt1Need() * pi / 40)
            {
                // Multiplying before dividing keeps more of the amount: need 3 and pi 100 give 300
                // / 40 = 7 units, where 3 * (100 / 40) would give 6.
                lack1 = Malt1Need() * pi / 40 - Game.Instance.player.malt[0].num;
                s += Game.Instance.malttypes[1].malt_price / 4f * lack1;
            }
        }
        else if (Malt1().maltSprite == Game.Instance.malttypes[2].maltSprite)
        {
            if (Game.Instance.player.malt[1].num < Malt1Need() * pi / 40)
            {
                lack1 = Malt1Need() * pi / 40 - Game.Instance.player.malt[1].num;
                s += Game.Instance.malttypes[2].malt_price / 4f * lack1;
            }
        }
        else if (Malt1().maltSprite == Game.Instance.malttypes[3].maltSprite)
        {
            if (Game.Instance.player.malt[2].num < Malt1Need() * pi / 40)
            {
                lack1 = Malt1Need() * pi / 40 - Game.Instance.player.malt[2].num;
                s += Game.Instance.malttypes[3].malt_price / 4f * lack1;
            }
        }
        else if (Malt1().maltSprite == Game.Instance.malttypes[4].maltSprite)
        {
            if (Game.Instance.player.malt[3].num < Malt1Need() * pi / 40)
            {
                lack1 = Malt1Need() * pi / 40 - Game.Instance.player.malt[3].num;
                s += Game.Instance.malttypes[4].malt_price / 4f * lack1;
            }
        }
        else
        {
            if (Game.Instance.player.malt[4].num < Malt1Need() * pi / 40)
            {
                lack1 = Malt1Need() * pi / 40 - Game.Instance.player.malt[4].num;
                s += Game.Instance.malttypes[5].malt_price / 4f * lack1;
            }
        }

        // Skipped entirely when Malt2 returns the empty entry, that is when the sort has only one
        // malt.
        if (Malt2().maltSprite != Game.Instance.malttypes[0].maltSprite)
        {
            if (Malt2().maltSprite == Game.Instance.malttypes[1].maltSprite)
            {
                if (Game.Instance.player.malt[0].num < Malt2Need() * pi / 40)
                {
                    lack2 = Malt2Need() * pi / 40 - Game.Instance.player.malt[0].num;
                    s += Game.Instance.malttypes[1].malt_price / 4f * lack2;
                }
            }
            else if (Malt2().maltSprite == Game.Instance.malttypes[2].maltSprite)
            {
                if (Game.Instance.player.malt[1].num < Malt2Need() * pi / 40)
                {
                    lack2 = Malt2Need() * pi / 40 - Game.Instance.player.malt[1].num;
                    s += Game.Instance.malttypes[2].malt_price / 4f * lack2;
                }
            }
            else if (Malt2().maltSprite == Game.Instance.malttypes[3].maltSprite)
            {
                if (Game.Instance.player.malt[2].num < Malt2Need() * pi / 40)
                {
                    lack2 = Malt2Need() * pi / 40 - Game.Instance.player.malt[2].num;
                    s += Game.Instance.malttypes[3].malt_price / 4f * lack2;
                }
            }
            else if (Malt2().maltSprite == Game.Instance.malttypes[4].maltSprite)
            {
                if (Game.Instance.player.malt[3].num < Malt2Need() * pi / 40)
                {
                    lack2 = Malt2Need() * pi / 40 - Game.Instance.player.malt[3].num;
                    s += Game.Instance.malttypes[4].malt_price / 4f * lack2;
                }
            }
            else
            {
                if (Game.Instance.player.malt[4].num < Malt2Need() * pi / 40)
                {
                    lack2 = Malt2Need() * pi / 40 - Game.Instance.player.malt[4].num;
                    s += Game.Instance.malttypes[5].malt_price / 4f * lack2;
                }
            }
        }

        // Additive entry k pairs with player.addis[k-1]; entries other than 1 and 2 go to entry 3
        // and addis[2]. Additives are charged addi_price per unit, without the division by 4.
        if (sort.addi_type[0].addiSprite != Game.Instance.additypes[0].addiSprite)
        {
            if (sort.addi_type[0].addiSprite == Game.Instance.additypes[1].addiSprite)
            {
                if (Game.Instance.player.addis[0].num < pi / 40)
                {
                    lack4 = pi / 40 - Game.Instance.player.addis[0].num;
                    s += Game.Instance.additypes[1].addi_price * lack4;
                }
            }
            else if (sort.addi_type[0].addiSprite == Game.Instance.additypes[2].addiSprite)
            {
                if (Game.Instance.player.addis[1].num < pi / 40)
                {
                    lack4 = pi / 40 - Game.Instance.player.addis[1].num;
                    s += Game.Instance.additypes[2].addi_price * lack4;
                }
            }
            else
            {
                if (Game.Instance.player.addis[2].num < pi / 40)
                {
                    lack4 = pi / 40 - Game.Instance.player.addis[2].num;
                    s += Game.Instance.additypes[3].addi_price * lack4;
                }
            }
        }

        // The second slot reads the same player.addis entries as the first, each compared with pi
        // / 40 on its own.
        if (sort.addi_type[1].addiSprite != Game.Instance.additypes[0].addiSprite)
        {
            if (sort.addi_type[1].addiSprite == Game.Instance.additypes[1].addiSprite)
            {
                if (Game.Instance.player.addis[0].num < pi / 40)
                {
                    lack5 = pi / 40 - Game.Instance.player.addis[0].num;
                    s += Game.Instance.additypes[1].addi_price * lack5;
                }
            }
            else if (sort.addi_type[1].addiSprite == Game.Instance.additypes[2].addiSprite)
            {
                if (Game.Instance.player.addis[1].num < pi / 40)
                {
                    lack5 = pi / 40 - Game.Instance.player.addis[1].num;
                    s += Game.Instance.additypes[2].addi_price * lack5;
                }
            }
            else
            {
                if (Game.Instance.player.addis[2].num < pi / 40)
                {
                    lack5 = pi / 40 - Game.Instance.player.addis[2].num;
                    s += Game.Instance.additypes[3].addi_price * lack5;
                }
            }
        }

        // Money exactly equal to the cost counts as enough.
        if (Game.Instance.player.money >= s)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the units of the first malt still missing for pi portions, or 0 when stock suffices,
    /// using the same index pairing and rounding as EnoughMoney.
    /// </summary>
    public int DopMalt1(int pi)
    {
        int n = 0;

        if (Malt1().maltSprite == Game.Instance.malttypes[1].maltSprite)
        {
            if (Game.Instance.player.malt[0].num < Malt1Need() * pi / 40)
            {
                n = Malt1Need() * pi / 40 - Game.Instance.player.malt[0].num;
            }
        }
        else if (Malt1().maltSprite == Game.Instance.malttypes[2].maltSprite)
        {
            if (Game.Instance.player.malt[1].num < Malt1Need() * pi / 40)
            {
                n = Malt1Need() * pi / 40 - Game.Instance.player.malt[1].num;
            }
        }
        else if (Malt1().maltSprite == Game.Instance.malttypes[3].maltSprite)
        {
            if (Game.Instance.player.malt[2].num < Malt1Need() * pi / 40)
            {
                n = Malt1Need() * pi / 40 - Game.Instance.player.malt[2].num;
            }
        }
        else if (Malt1().maltSprite == Game.Instance.malttypes[4].maltSprite)
        {
            if (Game.Instance.player.malt[3].num < Malt1Need() * pi / 40)
            {
                n = Malt1Need() * pi / 40 - Game.Instance.player.malt[3].num;
            }
        }
        else
        {
            if (Game.Instance.player.malt[4].num < Malt1Need() * pi / 40)
            {
                n = Malt1Need() * pi / 40 - Game.Instance.player.malt[4].num;
            }
        }

        return n;
    }

    /// <summary>
    /// Returns 0 when the sort has no second malt; otherwise it returns the missing units of that
    /// malt, computed as in EnoughMoney.
    /// </summary>
    public int DopMalt2(int pi)
    {
        int n = 0;

        if (Malt2().maltSprite != Game.Instance.malttypes[0].maltSprite)
        {
            if (Malt2().maltSprite == Game.Instance.malttypes[1].maltSprite)
            {
                if (Game.Instance.player.malt[0].num < Malt2Need() * pi / 40)
                {
                    n = Malt2Need() * pi / 40 - Game.Instance.player.malt[0].num;
                }
            }
            else if (Malt2().maltSprite == Game.Instance.malttypes[2].maltSprite)
            {
                if (Game.Instance.player.malt[1].num < Malt2Need() * pi / 40)
                {
                    n = Malt2Need() * pi / 40 - Game.Instance.player.malt[1].num;
                }
            }
            else if (Malt2().maltSprite == Game.Instance.malttypes[3].maltSprite)
            {
                if (Game.Instance.player.malt[2].num < Malt2Need() * pi / 40)
                {
                    n = Malt2Need() * pi / 40 - Game.Instance.player.malt[2].num;
                }
            }
            else if (Malt2().maltSprite == Game.Instance.malttypes[4].maltSprite)
            {
                if (Game.Instance.player.malt[3].num < Malt2Need() * pi / 40)
                {
                    n = Malt2Need() * pi / 40 - Game.Instance.player.malt[3].num;
                }
            }
            else
            {
                if (Game.Instance.player.malt[4].num < Malt2Need() * pi / 40)
                {
                    n = Malt2Need() * pi / 40 - Game.Instance.player.malt[4].num;
                }
            }
        }

        return n;
    }

    /// <summary>
    /// Returns pi / 40 minus the matching hop stock, or 0 when the stock suffices; a sprite that
    /// matches neither entry 0 nor entry 1 reads index 2.
    /// </summary>
    public int DopHop(int pi)
    {
        int n = 0;

        if (sort.hop_type.hopSprite == Game.Instance.hoptypes[0].hopSprite)
        {
            if (Game.Instance.player.hop[0].num < pi / 40)
            {
                n = pi / 40 - Game.Instance.player.hop[0].num;
            }
        }
        else if (sort.hop_type.hopSprite == Game.Instance.hoptypes[1].hopSprite)
        {
            if (Game.Instance.player.hop[1].num < pi / 40)
            {
                n = pi / 40 - Game.Instance.player.hop[1].num;
            }
        }
        else
        {
            if (Game.Instance.player.hop[2].num < pi / 40)
            {
                n = pi / 40 - Game.Instance.player.hop[2].num;
            }
        }

        return n;
    }

    /// <summary>
    /// Same as DopHop for yeast, with yeasttypes[k] paired with player.yeast[k].
    /// </summary>
    public int DopYeast(int pi)
    {
        int n = 0;

        if (sort.yeast_type.yeastSprite == Game.Instance.yeasttypes[0].yeastSprite)
        {
            if (Game.Instance.player.yeast[0].num < pi / 40)
            {
                n = pi / 40 - Game.Instance.player.yeast[0].num;
            }
        }
        else if (sort.yeast_type.yeastSprite == Game.Instance.yeasttypes[1].yeastSprite)
        {
            if (Game.Instance.player.yeast[1].num < pi / 40)
            {
                n = pi / 40 - Game.Instance.player.yeast[1].num;
            }
        }
        else
        {
            if (Game.Instance.player.yeast[2].num < pi / 40)
            {
                n = pi / 40 - Game.Instance.player.yeast[2].num;
            }
        }

        return n;
    }

    /// <summary>
    /// Returns the missing units of the first additive, or 0 when the slot is empty or stock
    /// suffices; catalogue entry k reads player.addis[k-1].
    /// </summary>
    public int DopAddi1(int pi)
    {
        int n = 0;

        if (sort.addi_type[0].addiSprite != Game.Instance.additypes[0].addiSprite)
        {
            if (sort.addi_type[0].addiSprite == Game.Instance.additypes[1].addiSprite)
            {
                if (Game.Instance.player.addis[0].num < pi / 40)
                {
                    n = pi / 40 - Game.Instance.player.addis[0].num;
                }
            }
            else if (sort.addi_type[0].addiSprite == Game.Instance.additypes[2].addiSprite)
            {
                if (Game.Instance.player.addis[1].num < pi / 40)
                {
                    n = pi / 40 - Game.Instance.player.addis[1].num;
                }
            }
            else
            {
                if (Game.Instance.player.addis[2].num < pi / 40)
                {
                    n = pi / 40 - Game.Instance.player.addis[2].num;
                }
            }
        }

        return n;
    }

    /// <summary>
    /// Same as DopAddi1 for the second slot, reading the same player.addis entries.
    /// </summary>
    public int DopAddi2(int pi)
    {
        int n = 0;

        if (sort.addi_type[1].addiSprite != Game.Instance.additypes[0].addiSprite)
        {
            if (sort.addi_type[1].addiSprite == Game.Instance.additypes[1].addiSprite)
            {
                if (Game.Instance.player.addis[0].num < pi / 40)
                {
                    n = pi / 40 - Game.Instance.player.addis[0].num;
                }
            }
            else if (sort.addi_type[1].addiSprite == Game.Instance.additypes[2].addiSprite)
            {
                if (Game.Instance.player.addis[1].num < pi / 40)
                {
                    n = pi / 40 - Game.Instance.player.addis[1].num;
                }
            }
            else
            {
                if (Game.Instance.player.addis[2].num < pi / 40)
                {
                    n = pi / 40 - Game.Instance.player.addis[2].num;
                }
            }
        }

        return n;
    }

    /// <summary>
    /// Computes a quality percentage from the player's first three skill levels and the sort's
    /// difficult value. The high value rises with skill and the low value falls with it. Difficulty
    /// 1 to 7 each have their own constants, and any other value uses the last branch. The result
    /// is then raised for high or lowered for low, by 30 in easy mode or 10 otherwise, and clamped
    /// to 0..100.
    /// </summary>
    public int RandomQualityPlayer(bool _high)
    {
        int n;
        // skillav holds the sum of skills 0 to 2, and every formula divides it by 27.
        int skillav = 0;
        for (int i = 0; i < 3; i++)
        {
            skillav += Game.Instance.player.skills[i].current_level;
        }

        if (sort.difficult == 1)
        {
            if (_high)
            {
                // 100 - (101 - x) reduces to x - 1, with integer division truncating first.
                // Example: skillav 27 gives 79 + 21 - 1 = 99; skillav 0 gives 20.
                n = 100 - (101 - (79 * skillav / 27 + 21));
            }
            else
            {
                n = 9 - 9 * skillav / 27;
            }
        }
        else if (sort.difficult == 2)
        {
            if (_high)
            {
                n = 100 - (101 - (71 * skillav / 27 + 18));
            }
            else
            {
                n = 22 - 21 * skillav / 27;
            }
        }
        else if (sort.difficult == 3)
        {
            if (_high)
            {
                // Example for skillav 9: high is 63 * 9 / 27 = 21, plus 15 makes 36, minus 1 makes
                // 35; low is 35 - 297 / 27 = 35 - 11 = 24. Outside easy mode these become 45 and
                // 14.
                n = 100 - (101 - (63 * skillav / 27 + 15));
            }
            else
            {
                n = 35 - 33 * skillav / 27;
            }
        }
        else if (sort.difficult == 4)
        {
            if (_high)
            {
                n = 100 - (101 - (55 * skillav / 27 + 12));
            }
            else
            {
                n = 48 - 45 * skillav / 27;
            }
        }
        else if (sort.difficult == 5)
        {
            if (_high)
            {
                n = 100 - (101 - (47 * skillav / 27 + 9));
            }
            else
            {
                n = 61 - 57 * skillav / 27;
            }
        }
        else if (sort.difficult == 6)
        {
            if (_high)
            {
                n = 100 - (101 - (39 * skillav / 27 + 6));
            }
            else
            {
                n = 74 - 69 * skillav / 27;
            }
        }
        else if (sort.difficult == 7)
        {
            if (_high)
            {
                n = 100 - (101 - (31 * skillav / 27 + 3));
            }
            else
            {
                n = 87 - 81 * skillav / 27;
            }
        }
        else
        {
            if (_high)
            {
                // This branch has no constant offset, so skillav 0 gives 100 - 101 = -1 before the
                // mode shift and clamp.
                n = 100 - (101 - (23 * skillav / 27));
            }
            else
            {
                n = 100 - 93 * skillav / 27;
            }
        }

        // Applied after the difficulty formula, so the clamp below also absorbs the shift: a low
        // value of 9 in easy mode becomes -21 and is clamped to 0.
        if (Game.Instance._easy)
        {
            if (_high)
            {
                n += 30;
            }
            else
            {
                n -= 30;
            }
        }
        else
        {
            if (_high)
            {
                n += 10;
            }
            else
            {
                n -= 10;
            }
        }

        if (n < 0)
        {
            n = 0;
        }
        if (n > 100)
        {
            n = 100;
        }
        return n;
    }

    /// <summary>
    /// Returns the position in Game.Instance.sorts of the first sort whose logo sprite matches this
    /// recipe's sort, or -1 if none does. The loop variable hides the field, hence this.sort, and
    /// IndexOf then returns that element's index.
    /// </summary>
    public int SortIndex()
    {
        foreach (var sort in Game.Instance.sorts)
        {
            if (sort.logoSprite == this.sort.logoSprite)
            {
                return System.Array.IndexOf(Game.Instance.sorts, sort);
            }
        }

        return -1;

    }
}
