/*
 * Holds one customer group's taste profile and tests beers and beer sorts against it. SetRaitings
 * fills prefs_beer by matching groupSprite against Game.Instance.clienticons. NewRaitings zeroes
 * drink and reshuffles the preference lists. ClientWantsBeer and ClientWantsSort read
 * prefs_category, prefs_color, prefs_alco, prefs_sweet and prefs_crea to decide whether an item
 * fits. The group whose icon is clienticons[8] skips the band checks and is judged by category
 * alone.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClientGroup : MonoBehaviour
{
    public string group_name;//наименование группы
    public Sprite groupSprite;//иконка группы
    public int num;//число клиентов в группе
    public List<BeerCategory> group_category = new List<BeerCategory>();//список подходящих категорий
    /// <summary>
    /// Each of these six arrays holds a two-value range, with index 0 as the lower bound and index
    /// 1 as the upper; none of them is read in this class.
    /// </summary>
    public int[] group_alcohol_1 = new int[2];//алкоголь от и до - для выбора сорта
    public int[] group_alcohol_2 = new int[2];//алкоголь от и до - для выбора пива
    public int[] group_sweetness_1 = new int[2];//сахар от и до - для выбора сорта
    public int[] group_sweetness_2 = new int[2];//сахар от и до - для выбора пива
    public int[] group_creativity_1 = new int[2];//креативность от и до - для выбора сорта
    public int[] group_creativity_2 = new int[2];//креативность от и до - для выбора пива
    /// <summary>
    /// Seventy slots, all reset to 0 by NewRaitings; nothing else in this class reads or writes
    /// them.
    /// </summary>
    public int[] drink = new int[70];//принятые в текущий момент предпочтения группы

    public List<BeerSort> prefs_beer = new List<BeerSort>();
    public List<BeerColor> prefs_color = new List<BeerColor>();
    public List<BeerCategory> prefs_category = new List<BeerCategory>();
    /// <summary>
    /// prefs_alco, prefs_sweet and prefs_crea hold band codes: -1 means below 35, 0 means 35 to 65,
    /// and 1 means above 65, as tested in the two Wants methods; an empty band list makes both
    /// methods return false for every group except icon 8.
    /// </summary>
    public List<int> prefs_alco = new List<int>();
    public List<int> prefs_sweet = new List<int>();
    public List<Beer> wants_beer = new List<Beer>();
    public List<int> prefs_crea = new List<int>();

    //метод задает рейтинги, между которыми будет выбирать группа клиентов
    public void NewRaitings()
    {
        //обнуление предпочтений
        for (int i = 0; i < drink.Length; i++)  drink[i] = 0;

        //перемешивание списков
        prefs_beer.Clear();
        // Shuffling does not change the result of ClientWantsBeer or ClientWantsSort, which try
        // every combination; prefs_color is shuffled at any size, the other lists only when they
        // have two or more entries.
        Game.Shuffle(prefs_color);
        if(prefs_category.Count>1) Game.Shuffle(prefs_category);
        if (prefs_alco.Count > 1) Game.Shuffle(prefs_alco);
        if (prefs_sweet.Count > 1) Game.Shuffle(prefs_sweet);
        if (prefs_crea.Count > 1) Game.Shuffle(prefs_crea);
    }

    //метод задает основные врани
    public void SetRaitings()
    {
        // Cleared first so that a repeated call replaces the list instead of appending to it; if
        // groupSprite matches none of the twelve icons checked, the list stays empty.
        prefs_beer.Clear();
        // The group is identified by comparing its sprite with clienticons indexes 0 to 11, each
        // tied to one of Game's per-group preference lists; the first match wins.
        if (groupSprite == Game.Instance.clienticons[0])
        {
            foreach (BeerSort bs in Game.Instance.students_prefs)
            {
                // Elements are copied into this group's own list, so clearing prefs_beer later
                // leaves the shared Game list untouched.
                prefs_beer.Add(bs);
            }
        }
        else if (groupSprite == Game.Instance.clienticons[1])
        {
            foreach (BeerSort bs in Game.Instance.hipsters_prefs)
            {
                prefs_beer.Add(bs);
            }
        }
        else if (groupSprite == Game.Instance.clienticons[2])
        {
            foreach (BeerSort bs in Game.Instance.clubbers_prefs)
            {
                prefs_beer.Add(bs);
            }
        }
        else if (groupSprite == Game.Instance.clienticons[3])
        {
            foreach (BeerSort bs in Game.Instance.women_prefs)
            {
                prefs_beer.Add(bs);
            }
        }
        else if (groupSprite == Game.Instance.clienticons[4])
        {
            foreach (BeerSort bs in Game.Instance.workers_prefs)
            {
                prefs_beer.Add(bs);
            }
        }
        else if (groupSprite == Game.Instance.clienticons[5])
        {
            foreach (BeerSort bs in Game.Instance.officers_prefs)
            {
                prefs_beer.Add(bs);
            }
        }
        else if (groupSprite == Game.Instance.clienticons[6])
        {
            foreach (BeerSort bs in Game.Instance.fans_prefs)
            {
                prefs_beer.Add(bs);
            }
        }
        else if (groupSprite == Game.Instance.clienticons[7])
        {
            foreach (BeerSort bs in Game.Instance.vips_prefs)
            {
                prefs_beer.Add(bs);
            }
        }
        else if (groupSprite == Game.Instance.clienticons[8])
        {
            foreach (BeerSort bs in Game.Instance.alcoholics_prefs)
            {
                prefs_beer.Add(bs);
            }
        }
        else if (groupSprite == Game.Instance.clienticons[9])
        {
            foreach (BeerSort bs in Game.Instance.spilburgers_prefs)
            {
                prefs_beer.Add(bs);
            }
        }
        else if (groupSprite == Game.Instance.clienticons[10])
        {
            foreach (BeerSort bs in Game.Instance.maylanders_prefs)
            {
                prefs_beer.Add(bs);
            }
        }
        else if (groupSprite == Game.Instance.clienticons[11])
        {
            foreach (BeerSort bs in Game.Instance.haimyners_prefs)
            {
                prefs_beer.Add(bs);
            }
        }
    }

    //метод возвращает TRUE, если клиент хочет данное пиво
    public bool ClientWantsBeer(Beer b)
    {
        //если клиент хочет самогон - для него выбираем только категорию
        if (groupSprite == Game.Instance.clienticons[8])
        {
            // For the icon-8 group only the category counts: a beer whose sort category sprite
            // equals that of categories[0] is wanted, whatever its color or numbers.
            if (b.sort.sort_category.categorySprite == Game.Instance.categories[0].categorySprite) return true;
            else return false;
        }
        else
        {
            // The other groups never want a beer whose sort logo equals that of sorts[0].
            if (b.sort.logoSprite == Game.Instance.sorts[0].logoSprite) return false;//если это лужа
            // Returns true on the first combination where all three bands, the color and the
            // category agree. For example, alcohol 50, sweetness 20 and creativity 70 pass with
            // codes 0, -1 and 1 in the lists, and the beer then still needs a listed color and
            // category with the same sprites as its sort.
            foreach (BeerCategory cat in prefs_category)
            {
                foreach (BeerColor col in prefs_color)
                {
                    foreach (int a in prefs_alco)
                    {
                        foreach (int s in prefs_sweet)
                        {
                            foreach (int c in prefs_crea)
                            {
                                // Band edges: 34 is low, 35 and 65 are middle, and 66 is high.
                                if ((c == -1 && b.beer_creativity < 35) || (c == 0 && b.beer_creativity > 34 && b.beer_creativity < 66) || (c == 1 && b.beer_creativity > 65))
                                {
                                    if ((s == 0 && b.beer_sweetness > 34 && b.beer_sweetness < 66) || ((s == -1 && b.beer_sweetness < 35) || s == 1 && b.beer_sweetness > 65))
                                    {
                                        if ((a == -1 && b.beer_alcohol < 35) || (a == 0 && b.beer_alcohol > 34 && b.beer_alcohol < 66) || (a == 1 && b.beer_alcohol > 65))
                                        {
                                            if (b.sort.sort_color.colorSprite == col.colorSprite && b.sort.sort_category.categorySprite == cat.categorySprite) return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
    }

    //метод возвращает TRUE, если клиент хочет данный сорт пива
    public bool ClientWantsSort(BeerSort bs)
    {
        //если клиент хочет самогон - для него выбираем только категорию
        if (groupSprite == Game.Instance.clienticons[8])
        {
            if (bs.sort_category.categorySprite == Game.Instance.categories[0].categorySprite) return true;
            else return false;
        }
        else
        {
            if (bs.logoSprite == Game.Instance.sorts[0].logoSprite) return false;//если это лужа
            foreach (BeerCategory cat in prefs_category)
            {
                foreach (BeerColor col in prefs_color)
                {
                    foreach (int a in prefs_alco)
                    {
                        foreach (int s in prefs_sweet)
                        {
                            foreach (int c in prefs_crea)
                            {
                                // A sort is judged by its whole range, with index 0 as the low end
                                // and 1 as the high end. It fits band -1 only if its top is under
                                // 35, band 0 only if it lies wholly within 35 to 65, and band 1
                                // only if its bottom is over 65. A range such as alcohol 30 to 50
                                // straddles two bands and matches none.
                                if ((c == -1 && bs.sort_creativity[1] < 35) || (c == 0 && bs.sort_creativity[0]>=35 && bs.sort_creativity[1]<=65) || (c == 1 && bs.sort_creativity[0] > 65))
                                {
                                    if ((s == 0 && bs.sort_sweetness[0]>=35 && bs.sort_sweetness[1] <= 65) || ((s == -1 && bs.sort_sweetness[1]<35) || s == 1 && bs.sort_sweetness[0] > 65))
                                    {
                                        if ((a == -1 && bs.sort_alcohol[1]<35) || (a == 0 && bs.sort_alcohol[0]>=35 && bs.sort_alcohol[1] <= 65) || (a == 1 && bs.sort_alcohol[0] > 65))
                                        {
                                            if (bs.sort_color.colorSprite == col.colorSprite && bs.sort_category.categorySprite == cat.categorySprite) return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
