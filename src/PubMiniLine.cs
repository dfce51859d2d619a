/*
 * Fills a compact pub summary row from a Pub. It shows the pub's beer stock against a limit that
 * depends on an upgrade level, plus the pub's name and its rounded popularity, disorder and
 * profitability. Labels come in whichever language flag on Game.Instance is set. ShowLine stores
 * the pub, writes each Text directly, then resets a TabIncrease child's scale.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PubMiniLine : InfoTab {

    /// <summary>
    /// Set by ShowLine to the last pub shown.
    /// </summary>
    public Pub pub;

    public Text headpubText;

    public Text populText;
    public Text rentText;
    public Text messText;
    public Text beerText;

    public Text pubnameText;

    public Text specText;

    public RectTransform pPanel;

    public void ShowLine(Pub p)
    {
        this.pub = p;

        // The right-hand number is 1600 plus 400 per level of the upgrade at index 1 of pubups, so
        // level 2 shows for example "x/2400".
        beerText.text = p.OccupiedPubStock().ToString() + "/" + (1600 + 400 * p.pubups[1].current_level).ToString();

        // Flags are tested in order and the first true one wins; if none is set, the name and stat
        // labels keep their previous text while the stock line is still updated.
        if (Game.Instance._russian)
        {
            pubnameText.text = "Паб \"" + p.pub_name + "\"";

            // Casting to int truncates toward zero, so a popularity of 7.9 shows as 7.
            populText.text = "Популярность " + ((int)p.popularity).ToString();
            messText.text = "Беспорядок " + ((int)p.mess).ToString();
            rentText.text = "Рентабельность " + ((int)p.rent).ToString();

            headpubText.text = "Информация о пабе";
        }
        else if (Game.Instance._english)
        {
            pubnameText.text = "Pub \"" + p.pub_name + "\"";

            populText.text = "Popularity " + ((int)p.popularity).ToString();
            messText.text = "Disorder " + ((int)p.mess).ToString();
            rentText.text = "Profitability " + ((int)p.rent).ToString();

            headpubText.text = "Pub information";
        }
        else if (Game.Instance._german)
        {
            pubnameText.text = "Kneipe \"" + p.pub_name + "\"";

            populText.text = "Popularität " + ((int)p.popularity).ToString();
            messText.text = "Unordnung " + ((int)p.mess).ToString();
            rentText.text = "Rentabilität " + ((int)p.rent).ToString();

            headpubText.text = "Bierstube Informationen";
        }
        else if (Game.Instance._french)
        {
            pubnameText.text = "Pub \"" + p.pub_name + "\"";

            populText.text = "Popularité " + ((int)p.popularity).ToString();
            messText.text = "Désordre " + ((int)p.mess).ToString();
            rentText.text = "Rentabilité " + ((int)p.rent).ToString();

            headpubText.text = "Informations sur le pub";
        }
        else if (Game.Instance._spanish)
        {
            pubnameText.text = "Pub \"" + p.pub_name + "\"";

            populText.text = "Popularidad " + ((int)p.popularity).ToString();
            messText.text = "Desorden " + ((int)p.mess).ToString();
            rentText.text = "Rentabilidad " + ((int)p.rent).ToString();

            headpubText.text = "Información del pub";
        }

        // Expects a TabIncrease somewhere under this object; its scale is set back to one each
        // time a pub is shown.
        GetComponentInChildren<TabIncrease>().gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

    }

}
