/*
 * Shows the end-of-festival results screen and tears it down afterwards. ShowFestItogWindow fills
 * a fixed five-by-three grid from five beer arrays: five categories, each with first, second and
 * third place. It also picks the label texts from the active language flag and wires the close
 * button to CloseWindow. CloseWindow counts how many of the best-beer category winners belong to
 * the company at index 0 and reports that count to the task system. It then destroys every beer
 * object passed in and removes the window's canvas from Game.Instance's canvas lists before
 * destroying the canvas and the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// The grid fields are named by two digits: the first is the category (1 strong, 2 light, 3 sweet,
/// 4 bitter, 5 creative, matching festText1..5), and the second is the place (1 to 3, matching
/// array indices 0 to 2).
/// </summary>
public class FestItogWindow : MonoBehaviour
{

    /// <summary>
    /// Intro paragraph set per language in ShowFestItogWindow.
    /// </summary>
    public Text itogText;
    /// <summary>
    /// Canvas whose sortingOrder is raised above the parent canvas each time the window is shown.
    /// </summary>
    public Canvas festCanvas;
    public Button closeButton;
    public Scrollbar scrollBar;
    /// <summary>
    /// Category heading for the strong-beer row; festText2 to festText5 head the other rows in the
    /// same order.
    /// </summary>
    public Text festText1;
    public Image companyImage11,
        companyImage12,
        companyImage13;
    /// <summary>
    /// Per-cell texts: the company name, the localized place label, the quality with a " %" suffix,
    /// and the beer name.
    /// </summary>
    public Text nameText11, nameText12, nameText13,
        placeText11, placeText12, placeText13,
        qualText11, qualText12, qualText13;
    public Text beerText11, beerText12, beerText13;

    public Text festText2;
    public Image companyImage21,
        companyImage22,
        companyImage23;
    public Text nameText21, nameText22, nameText23,
        placeText21, placeText22, placeText23,
        qualText21, qualText22, qualText23;
    public Text beerText21, beerText22, beerText23;

    public Text festText3;
    public Image companyImage31,
        companyImage32,
        companyImage33;
    public Text nameText31, nameText32, nameText33,
        placeText31, placeText32, placeText33,
        qualText31, qualText32, qualText33;
    public Text beerText31, beerText32, beerText33;


    public Text festText4;
    public Image companyImage41,
        companyImage42,
        companyImage43;
    public Text nameText41, nameText42, nameText43,
        placeText41, placeText42, placeText43,
        qualText41, qualText42, qualText43;
    public Text beerText41, beerText42, beerText43;


    public Text festText5;
    public Image companyImage51,
        companyImage52,
        companyImage53;
    public Text nameText51, nameText52, nameText53,
        placeText51, placeText52, placeText53,
        qualText51, qualText52, qualText53;
    public Text beerText51, beerText52, beerText53;

    /// <summary>
    /// Runs only through the close button listener added in ShowFestItogWindow, which passes the
    /// same arrays used to fill the grid plus this window and its parent canvas. Every array and
    /// every element must be non-null, because each element's gameObject is read while destroying.
    /// </summary>
    public void CloseWindow(Beer[] strong_s,
                            Beer[] light_s,
                            Beer[] sweet_s,
                            Beer[] bitter_s,
                            Beer[] crea_s,
                            GameObject window,
                            Canvas canvas)
    {

        // Counts the five Game.Instance best-beer categories whose winner was authored by
        // companies[0], so the result ranges from 0 to 5. A category with no winner (null) is
        // skipped rather than counted. Example: companies[0] wins strong and bitter only, so
        // players_nomin is 2.
        int players_nomin = 0;
        if (Game.Instance.best_strong_beer != null
            && Game.Instance.best_strong_beer.author == Game.Instance.companies[0])
        {
            players_nomin++;
        }
        if (Game.Instance.best_light_beer != null
            && Game.Instance.best_light_beer.author == Game.Instance.companies[0])
        {
            players_nomin++;
        }
        if (Game.Instance.best_sweet_beer != null
            && Game.Instance.best_sweet_beer.author == Game.Instance.companies[0])
        {
            players_nomin++;
        }
        if (Game.Instance.best_bitter_beer != null
            && Game.Instance.best_bitter_beer.author == Game.Instance.companies[0])
        {
            players_nomin++;
        }
        if (Game.Instance.best_crea_beer != null
            && Game.Instance.best_crea_beer.author == Game.Instance.companies[0])
        {
            players_nomin++;
        }

        // Stored on the player so that later code can read how many categories were won.
        Game.Instance.player.win_nomin = players_nomin;

        Game.Instance.audioSource.PlayOneShot(Game.Instance.event_2_audio, Game.Instance.sound_volume * 2);
        // With 0 or 1 category wins, task slot 5 is flagged complete and its task window is shown.
        // With 2 or more wins, TaskComplete() is called instead. In the example above, 2 wins
        // takes the else branch.
        if (players_nomin < 2)
        {
            Game.Instance.tasksSystem.task_comlete[5] = true;
            Game.Instance.tasksSystem.ShowTaskWindow(false, 5, true);
        }
        else
        {
            Game.Instance.tasksSystem.TaskComplete();
        }

        // The beer objects exist only for this results screen, so each one in every category array
        // is destroyed. An array of length 0 simply skips its loop.
        for (int i = 0; i < strong_s.Length; i++)
        {
            Destroy(strong_s[i].gameObject);
        }
        for (int i = 0; i < light_s.Length; i++)
        {
            Destroy(light_s[i].gameObject);
        }
        for (int i = 0; i < sweet_s.Length; i++)
        {
            Destroy(sweet_s[i].gameObject);
        }
        for (int i = 0; i < bitter_s.Length; i++)
        {
            Destroy(bitter_s[i].gameObject);
        }
        for (int i = 0; i < crea_s.Length; i++)
        {
            Destroy(crea_s[i].gameObject);
        }


        // If the shared info tip currently sits under this window's canvas, it is moved back to
        // the map canvas first. Destroying the canvas below would otherwise destroy the tip along
        // with it, because Unity destroys child objects with their parent. The check uses this
        // component's own parent canvas, not the canvas argument.
        if (Game.Instance.infotip != null
            && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
        {
            Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
        }

        // The canvas is unregistered from both Game.Instance lists only while it is active in the
        // hierarchy. The canvas named "BrewingCanvas" is removed from the lists but is never
        // destroyed, so it can be reused.
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);

            if (canvas.name != "BrewingCanvas")
            {
                Destroy(canvas.gameObject);
            }
        }
        // Unblocks the cursor regardless of which canvas branch ran.
        Game.Instance.kursor._blocked = false;
        if (window != null)
        {
            Destroy(window);
        }
    }

    /// <summary>
    /// Expects each array to hold at least three beers, ordered first, second and third place at
    /// indices 0, 1 and 2. A shorter array throws IndexOutOfRangeException partway through filling
    /// the grid, leaving it half set. The arrays are kept by the close button so CloseWindow can
    /// destroy the same beer objects later.
    /// </summary>
    public void ShowFestItogWindow(Beer[] strongs,
                                   Beer[] lights,
                                   Beer[] sweets,
                                   Beer[] bitters,
                                   Beer[] creas)
    {

        // The end-of-festival sound is skipped if the festival audio source is still playing, so
        // the two clips do not overlap.
        if (!Game.Instance.fest_audioSource.isPlaying)
        {
            Game.Instance.fest_audioSource.PlayOneShot(Game.Instance.end_fest_audio, Game.Instance.sound_volume * 2);
        }

        // Clearing first keeps repeated calls from stacking extra CloseWindow listeners that would
        // run teardown more than once. Only listeners added from code are removed.
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
        // GetComponentInParent is evaluated when the button is clicked, not when the listener is
        // added, so it picks up whatever canvas is the parent at that moment.
        closeButton.onClick.AddListener(delegate
        {
            CloseWindow(strongs,
                        lights,
                        sweets,
                        bitters,
                        creas,
                        gameObject,
                        GetComponentInParent<Canvas>());
        });

        // Draws the results two layers above the hosting canvas. For example, a parent
        // sortingOrder of 5 gives 7.
        festCanvas.sortingOrder = 2 + GetComponentInParent<Canvas>().sortingOrder;

        companyImage11.sprite = strongs[0].author.companySprite;
        companyImage12.sprite = strongs[1].author.companySprite;
        companyImage13.sprite = strongs[2].author.companySprite;
        companyImage21.sprite = lights[0].author.companySprite;
        companyImage22.sprite = lights[1].author.companySprite;
        companyImage23.sprite = lights[2].author.companySprite;
        companyImage31.sprite = sweets[0].author.companySprite;
        companyImage32.sprite = sweets[1].author.companySprite;
        companyImage33.sprite = sweets[2].author.companySprite;
        companyImage41.sprite = bitters[0].author.companySprite;
        companyImage42.sprite = bitters[1].author.companySprite;
        companyImage43.sprite = bitters[2].author.companySprite;
        companyImage51.sprite = creas[0].author.companySprite;
        companyImage52.sprite = creas[1].author.companySprite;
        companyImage53.sprite = creas[2].author.companySprite;

        nameText11.text = strongs[0].author.company_name;
        nameText12.text = strongs[1].author.company_name;
        nameText13.text = strongs[2].author.company_name;
        nameText21.text = lights[0].author.company_name;
        nameText22.text = lights[1].author.company_name;
        nameText23.text = lights[2].author.company_name;
        nameText31.text = sweets[0].author.company_name;
        nameText32.text = sweets[1].author.company_name;
        nameText33.text = sweets[2].author.company_name;
        nameText41.text = bitters[0].author.company_name;
        nameText42.text = bitters[1].author.company_name;
        nameText43.text = bitters[2].author.company_name;
        nameText51.text = creas[0].author.company_name;
        nameText52.text = creas[1].author.company_name;
        nameText53.text = creas[2].author.company_name;

        // Quality is shown as its ToString value with a " %" suffix, so a quality of 87 reads "87
        // %".
        qualText11.text = strongs[0].quality.ToString() + " %";
        qualText12.text = strongs[1].quality.ToString() + " %";
        qualText13.text = strongs[2].quality.ToString() + " %";
        qualText21.text = lights[0].quality.ToString() + " %";
        qualText22.text = lights[1].quality.ToString() + " %";
        qualText23.text = lights[2].quality.ToString() + " %";
        qualText31.text = sweets[0].quality.ToString() + " %";
        qualText32.text = sweets[1].quality.ToString() + " %";
        qualText33.text = sweets[2].quality.ToString() + " %";
        qualText41.text = bitters[0].quality.ToString() + " %";
        qualText42.text = bitters[1].quality.ToString() + " %";
        qualText43.text = bitters[2].quality.ToString() + " %";
        qualText51.text = creas[0].quality.ToString() + " %";
        qualText52.text = creas[1].quality.ToString() + " %";
        qualText53.text = creas[2].quality.ToString() + " %";

        beerText11.text = strongs[0].beer_name;
        beerText12.text = strongs[1].beer_name;
        beerText13.text = strongs[2].beer_name;
        beerText21.text = lights[0].beer_name;
        beerText22.text = lights[1].beer_name;
        beerText23.text = lights[2].beer_name;
        beerText31.text = sweets[0].beer_name;
        beerText32.text = sweets[1].beer_name;
        beerText33.text = sweets[2].beer_name;
        beerText41.text = bitters[0].beer_name;
        beerText42.text = bitters[1].beer_name;
        beerText43.text = bitters[2].beer_name;
        beerText51.text = creas[0].beer_name;
        beerText52.text = creas[1].beer_name;
        beerText53.text = creas[2].beer_name;

        // The first language flag that is set wins, checked in the order Russian, English, German,
        // French, Spanish. If none is set, the intro, heading and place texts keep whatever the
        // prefab already holds, while the names, qualities and sprites above are still filled.
        if (Game.Instance._russian)
        {
            itogText.text = "Новоприморский Пивной Фестиваль подошел к концу!\r\nПодведены итоги конкурса пивоваров, и жюри огласило список лауреатов!";

            festText1.text = "Лучшее крепкое пиво";
            festText2.text = "Лучшее легкое пиво";
            festText3.text = "Лучшее сладкое пиво";
            festText4.text = "Лучшее горькое пиво";
            festText5.text = "Лучшее креативное пиво";

            placeText11.text = "1-е место";
            placeText21.text = "1-е место";
            placeText31.text = "1-е место";
            placeText41.text = "1-е место";
            placeText51.text = "1-е место";


            placeText12.text = "2-е место";
            placeText22.text = "2-е место";
            placeText32.text = "2-е место";
            placeText42.text = "2-е место";
            placeText52.text = "2-е место";


            placeText13.text = "3-е место";
            placeText23.text = "3-е место";
            placeText33.text = "3-е место";
            placeText43.text = "3-е место";
            placeText53.text = "3-е место";
        }
        else if (Game.Instance._english)
        {
            itogText.text = "Novoprimorsk Beer Festival came to an end!\r\nThe brewer contest is complete and the jury has announced the winners!";

            festText1.text = "Best Strong Beer";
            festText2.text = "Best Light Beer";
            festText3.text = "Best Sweet Beer";
            festText4.text = "Best Bitter Beer";
            festText5.text = "Best Creative Beer";

            placeText11.text = "1st place";
            placeText21.text = "1st place";
            placeText31.text = "1st place";
            placeText41.text = "1st place";
            placeText51.text = "1st place";

            placeText12.text = "2nd place";
            placeText22.text = "2nd place";
            placeText32.text = "2nd place";
            placeText42.text = "2nd place";
            placeText52.text = "2nd place";

            placeText13.text = "3rd place";
            placeText23.text = "3rd place";
            placeText33.text = "3rd place";
            placeText43.text = "3rd place";
            placeText53.text = "3rd place";
        }
        else if (Game.Instance._german)
        {
            // German uses medal names instead of numbered places for the three ranks.
            itogText.text = "Novoprimorsker Bierfest ging zu Ende!\r\nDer brewer contest ist abgeschlossen und die jury hat die Gewinner bekannt gegeben!";

            festText1.text = "Bestes Starkes Bier";
            festText2.text = "Bestes Leichtes Bier";
            festText3.text = "Bestes Süßes Bier";
            festText4.text = "Bestes Bitteres Bier";
            festText5.text = "Bestes Kreatives Bier";

            placeText11.text = "Goldmedaille";
            placeText21.text = "Goldmedaille";
            placeText31.text = "Goldmedaille";
            placeText41.text = "Goldmedaille";
            placeText51.text = "Goldmedaille";

            placeText12.text = "Silbermedaille";
            placeText22.text = "Silbermedaille";
            placeText32.text = "Silbermedaille";
            placeText42.text = "Silbermedaille";
            placeText52.text = "Silbermedaille";

            placeText13.text = "Bronzemedaille";
            placeText23.text = "Bronzemedaille";
            placeText33.text = "Bronzemedaille";
            placeText43.text = "Bronzemedaille";
            placeText53.text = "Bronzemedaille";
        }
        else if (Game.Instance._french)
        {
            itogText.text = "Le festival de la bière de Novoprimorsk a pris fin!\r\nLe concours brewer est terminé et le jury a annoncé les gagnants!";

            festText1.text = "Meilleure Bière Forte";
            festText2.text = "Meilleure Bière Légère";
            festText3.text = "Meilleure Bière Sucrée";
            festText4.text = "Meilleure Bière Amère";
            festText5.text = "Meilleure Bière Créative";

            placeText11.text = "Première place";
            placeText21.text = "Première place";
            placeText31.text = "Première place";
            placeText41.text = "Première place";
            placeText51.text = "Première place";

            placeText12.text = "Deuxième place";
            placeText22.text = "Deuxième place";
            placeText32.text = "Deuxième place";
            placeText42.text = "Deuxième place";
            placeText52.text = "Deuxième place";

            placeText13.text = "Troisième place";
            placeText23.text = "Troisième place";
            placeText33.text = "Troisième place";
            placeText43.text = "Troisième place";
            placeText53.text = "Troisième place";
        }
        else if (Game.Instance._spanish)
        {
            itogText.text = "El Festival de Cerveza de Novoprimorsk llegó a su fin!\r\nEl jurado dio a conocer la lista de ganadores del concurso de cerveceros!";

            festText1.text = "Mejor Cerveza Fuerte";
            festText2.text = "Mejor Cerveza Ligera";
            festText3.text = "Mejor Cerveza Dulce";
            festText4.text = "Mejor Cerveza Amarga";
            festText5.text = "Mejor cerveza creativa";

            placeText11.text = "Primer lugar";
            placeText21.text = "Primer lugar";
            placeText31.text = "Primer lugar";
            placeText41.text = "Primer lugar";
            placeText51.text = "Primer lugar";

            placeText12.text = "Segundo lugar";
            placeText22.text = "Segundo lugar";
            placeText32.text = "Segundo lugar";
            placeText42.text = "Segundo lugar";
            placeText52.text = "Segundo lugar";

            placeText13.text = "Tercer lugar";
            placeText23.text = "Tercer lugar";
            placeText33.text = "Tercer lugar";
            placeText43.text = "Tercer lugar";
            placeText53.text = "Tercer lugar";
        }
    }
}
