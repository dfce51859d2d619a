/*
 * Fills one row of the district list from a District: a localized heading, the twelve current
 * consumer counts and a panel for the player's pub. The pub part shows one of three states chosen
 * from district.playerPub. These are no pub yet, with the opening price; a pub still being
 * prepared, with its remaining hours; or a working pub, with its stats, its stock and an open or
 * close button. The language comes from the Game.Instance flags, checked Russian first. If no flag
 * is set, the labels keep their previous text while the numbers still update.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistrictLine : InfoTab
{
    /// <summary>
    /// This must be assigned before ShowDistrictLine is called. Every value is read from it at call
    /// time, so the row stays unchanged until the method is called again.
    /// </summary>
    public District district;

    // визуальные элементы линии района
    public Button districtButton;
    public Text districtText;
    public Text headclientsText;
    public Text studentsnumText;
    public Text hipstersnumText;
    public Text clubbersnumText;
    public Text womennumText;
    public Text workersnumText;
    public Text officersnumText;
    public Text fansnumText;
    public Text vipsnumText;
    public Text alcoholicsnumText;
    public Text spilburgersnumText;
    public Text maylandersnumText;
    public Text haimynersnumText;
    public Image pubPanel;
    public Text headpubText;
    public Text populText;
    public Text rentText;
    public Text messText;
    public Text beerText;
    public Button pubButton;
    public Button openpubButton;
    public Button closepubButton;
    public Text nopubText;
    public Button newpubButton;
    public Text newcounterText;

    // обновление района
    public void ShowDistrictLine()
    {
        // Only the Russian variant prefixes the name with the word for district; the other
        // languages show the bare name.
        if (Game.Instance._russian == true)
        {
            districtText.text = "Район   " + district.district_name;
            headclientsText.text = "Количество потребителей";
        }
        else if (Game.Instance._english == true)
        {
            districtText.text = district.district_name;
            headclientsText.text = "Number of consumers";
        }
        else if (Game.Instance._german == true)
        {
            districtText.text = district.district_name;
            headclientsText.text = "Anzahl der Verbraucher";
        }
        else if (Game.Instance._french == true)
        {
            districtText.text = district.district_name;
            headclientsText.text = "Nombre de consommateurs";
        }
        else if (Game.Instance._spanish == true)
        {
            districtText.text = district.district_name;
            headclientsText.text = "Número de consumidores";
        }

        // The slots follow the District.clientgroups order, 0 students through 11, and show num as
        // last rolled by ClientGroupsChange.
        studentsnumText.text = district.clientgroups[0].num.ToString();
        hipstersnumText.text = district.clientgroups[1].num.ToString();
        clubbersnumText.text = district.clientgroups[2].num.ToString();
        womennumText.text = district.clientgroups[3].num.ToString();
        workersnumText.text = district.clientgroups[4].num.ToString();
        officersnumText.text = district.clientgroups[5].num.ToString();
        fansnumText.text = district.clientgroups[6].num.ToString();
        vipsnumText.text = district.clientgroups[7].num.ToString();
        alcoholicsnumText.text = district.clientgroups[8].num.ToString();
        spilburgersnumText.text = district.clientgroups[9].num.ToString();
        maylandersnumText.text = district.clientgroups[10].num.ToString();
        haimynersnumText.text = district.clientgroups[11].num.ToString();

        // With no pub, both the stats panel and the countdown are hidden, and the opening button
        // is offered together with pub_cost.
        if (district.playerPub == null)
        {
            newcounterText.gameObject.SetActive(false);

            pubPanel.gameObject.SetActive(false);
            nopubText.gameObject.SetActive(true);
            newpubButton.gameObject.SetActive(true);

            if (Game.Instance._russian == true) nopubText.text = "Цена открытия нового паба\r\n$ " + district.pub_cost.ToString();
            else if (Game.Instance._english == true) nopubText.text = "The cost of opening a new pub\r\n$ " + district.pub_cost.ToString();
            else if (Game.Instance._german == true) nopubText.text = "Kosten für die Eröffnung einer neuen Kneipe\r\n$ " + district.pub_cost.ToString();
            else if (Game.Instance._french == true) nopubText.text = "Le coût de l'ouverture d'un nouveau pub\r\n$ " + district.pub_cost.ToString();
            else if (Game.Instance._spanish == true) nopubText.text = "El costo de abrir un nuevo pub\r\n$ " + district.pub_cost.ToString();
        }
        else if (district.playerPub.new_counter > 0)
        {
            // A pub whose new_counter is above zero is still being prepared. Only the countdown,
            // in hours, is shown, and the purchase offer stays hidden.
            pubPanel.gameObject.SetActive(false);
            newcounterText.gameObject.SetActive(true);

            nopubText.gameObject.SetActive(false);
            newpubButton.gameObject.SetActive(false);

            if (Game.Instance._russian == true) newcounterText.text = "Паб будет готов к открытию через " + district.playerPub.new_counter.ToString() + " ч";
            else if (Game.Instance._english == true) newcounterText.text = "This pub will be ready to open in " + district.playerPub.new_counter.ToString() + " h";
            else if (Game.Instance._german == true) newcounterText.text = "Die Kneipe wird in " + district.playerPub.new_counter.ToString() + " Std geöffnet sein";
            else if (Game.Instance._french == true) newcounterText.text = "Le pub sera prêt à être ouvert dans " + district.playerPub.new_counter.ToString() + " h";
            else if (Game.Instance._spanish == true) newcounterText.text = "Este pub estará listo para abrir en " + district.playerPub.new_counter.ToString() + " h";
        }
        else
        {
            // For a ready pub, the stats panel replaces both the countdown and the offer.
            newcounterText.gameObject.SetActive(false);

            pubPanel.gameObject.SetActive(true);

            nopubText.gameObject.SetActive(false);
            newpubButton.gameObject.SetActive(false);

            if (Game.Instance._russian == true)
            {
                headpubText.text = "Информация о вашем пабе";
                // The (int) casts truncate toward zero, so a popularity of 57.9 shows as 57; the
                // same holds for rent and mess in every language.
                populText.text = "Популярность " + ((int)district.playerPub.popularity).ToString();
                rentText.text = "Рентабельность " + ((int)district.playerPub.rent).ToString();
                messText.text = "Беспорядок " + ((int)district.playerPub.mess).ToString();
            }

            else if (Game.Instance._english == true)
            {
                headpubText.text = "Pub information";
                populText.text = "Popularity " + ((int)district.playerPub.popularity).ToString();
                rentText.text = "Profitability " + ((int)district.playerPub.rent).ToString();
                messText.text = "Disorder " + ((int)district.playerPub.mess).ToString();
            }

            else if (Game.Instance._german == true)
            {
                headpubText.text = "Kneipe Informationen";
                populText.text = "Popularität " + ((int)district.playerPub.popularity).ToString();
                rentText.text = "Rentabilität " + ((int)district.playerPub.rent).ToString();
                messText.text = "Unordnung " + ((int)district.playerPub.mess).ToString();
            }

            else if (Game.Instance._french == true)
            {
                headpubText.text = "Informations sur le pub";
                populText.text = "Popularité " + ((int)district.playerPub.popularity).ToString();
                rentText.text = "Rentabilité " + ((int)district.playerPub.rent).ToString();
                messText.text = "Désordre " + ((int)district.playerPub.mess).ToString();
            }

            else if (Game.Instance._spanish == true)
            {
                headpubText.text = "Información del pub";
                populText.text = "Popularidad " + ((int)district.playerPub.popularity).ToString();
                rentText.text = "Rentabilidad " + ((int)district.playerPub.rent).ToString();
                messText.text = "Desorden " + ((int)district.playerPub.mess).ToString();
            }

            // Stock is shown as used over capacity, where capacity is 1600 plus 400 per level of
            // pubups[1]. At level 2 that is 1600 + 800 = 2400.
            beerText.text = district.playerPub.OccupiedPubStock().ToString()+"/"+(1600+400*district.playerPub.pubups[1].current_level).ToString();

            // Exactly one of the two buttons is visible: the open button while the pub is closed,
            // and the close button while it is open.
            if (district.playerPub._open == true)
            {
                openpubButton.gameObject.SetActive(false);
                closepubButton.gameObject.SetActive(true);
            }
            else
            {
                openpubButton.gameObject.SetActive(true);
                closepubButton.gameObject.SetActive(false);
            }
        }
    }
}
