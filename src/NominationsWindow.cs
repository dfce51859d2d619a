/*
 * Runs the festival nominations dialog. ShowNominationsWindow fills localized labels from the
 * player's five fest_* submission slots and wires every button. Each nomination button calls
 * ShowChoiseBeerWindow, which filters the player's ready beer into konkurs_beer and opens a
 * beer-choice window on a new stacked canvas. EndClick opens the closing dialog once at least two
 * slots are filled. Canvases opened here are appended to Game.Instance.active_canvas and
 * block_canvas, and CloseWindow removes them, so the last entry of active_canvas is treated as the
 * topmost window when Escape is pressed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NominationsWindow : MonoBehaviour
{
    public Button closeButton;
    public Text headText;
    public Text infoText;
    /// <summary>
    /// Each nomination slot is a button, its caption (butText) and a line (nominText) that shows
    /// either the entry rules or the accepted state. ShowChoiseBeerWindow tells the five buttons
    /// apart by GameObject name, NominationButton1 to NominationButton5, not by these fields, so
    /// renaming the objects changes behaviour.
    /// </summary>
    public Button nominButton1;
    public Text butText1;
    public Text nominText1;
    public Button nominButton2;
    public Text butText2;
    public Text nominText2;
    public Button nominButton3;
    public Text butText3;
    public Text nominText3;
    public Button nominButton4;
    public Text butText4;
    public Text nominText4;
    public Button nominButton5;
    public Text butText5;
    public Text nominText5;
    public Button endButton;
    public Text endText;

    /// <summary>
    /// Beers eligible for the nomination pressed last. ShowChoiseBeerWindow rebuilds it from
    /// scratch and hands it to ChoiseBeerWindow. It is also emptied whenever the window is filled
    /// again.
    /// </summary>
    public List<Beer> konkurs_beer = new List<Beer>();

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape closes this window only when its canvas is the last entry of active_canvas,
            // meaning nothing has been opened on top of it. While a beer-choice or end dialog
            // canvas sits above, Escape is left to that window.
            if (Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
            {
                Game.Instance.SpecialClickAudio();
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            }
        }
    }


    /// <summary>
    /// Takes the window and its canvas as separate arguments. The Escape handler and the close
    /// button both pass this window and the canvas it sits under.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas)
    {
        // The shared info tip may be parented under this canvas. Moving it back to the map canvas
        // first keeps it from being destroyed together with the canvas below.
        if (Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
        {
            Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
        }

        // Only an active canvas is unregistered. A canvas named BrewingCanvas is taken out of both
        // lists but left in the scene; any other canvas is destroyed along with its children.
        if (canvas.gameObject.activeInHierarchy)
        {
            // Removing the canvas from both lists keeps the topmost test in Update and the sorting
            // order of later dialogs in step with what is actually open.
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            if (canvas.name != "BrewingCanvas") Destroy(canvas.gameObject);
        }

        // The window is destroyed separately, which covers the cases where the canvas was inactive
        // or is BrewingCanvas and so was not destroyed above.
        if (window != null)
        {
            Destroy(window);
        }
    }

    /// <summary>
    /// Fills the window for the current language and rewires all seven buttons. The labels reflect
    /// the player's fest_* slots as they are when this runs.
    /// </summary>
    public void ShowNominationsWindow()
    {
        // The festival sound plays at half the game's sound volume, and only if it is not already
        // playing, so reopening the window does not layer a second copy.
        if (!Game.Instance.fest_audioSource.isPlaying) Game.Instance.fest_audioSource.PlayOneShot(Game.Instance.fest_audio, Game.Instance.sound_volume * 0.5f);

        // Drops any eligible-beer list left over from an earlier opening.
        konkurs_beer.Clear();

        // RemoveAllListeners before AddListener lets this method run again on the same window
        // without stacking handlers. Otherwise one click would close the window several times. The
        // sound listener is added first, so it runs before the close.
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(delegate {
            Game.Instance.SpecialClickAudio();
        });
        closeButton.onClick.AddListener(delegate {
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        });

        // The first true language flag in this order wins, and if none is set the texts keep
        // whatever the prefab holds. In each branch, a nomination line shows its entry rules while
        // the matching player slot is null, and an acceptance notice once a beer is stored there.
        if (Game.Instance._russian)
        {
            endText.text = "Окончить подачу заявок";
            infoText.text = "Выберите номинацию";
            headText.text = "Номинации";
            butText1.text = "Лучшее крепкое пиво";
            butText2.text = "Лучшее легкое пиво";
            butText3.text = "Лучшее сладкое пиво";
            butText4.text = "Лучшее горькое пиво";
            butText5.text = "Лучшее креативное пиво";

            if (Game.Instance.player.fest_strong_beer == null)
            {
                nominText1.text = "Участвует пиво отборных сортов с крепостью не ниже 66 и качеством не ниже 75 %";
            }
            else
            {
                nominText1.text = "Заявка принята";
            }

            if (Game.Instance.player.fest_light_beer == null)
            {
                nominText2.text = "Участвует пиво отборных сортов с крепостью не выше 34 и качеством не ниже 75 %";
            }
            else
            {
                nominText2.text = "Заявка принята";
            }

            if (Game.Instance.player.fest_sweet_beer == null)
            {
                nominText3.text = "Участвует пиво отборных сортов с горечью не выше 34 и качеством не ниже 75 %";
            }
            else
            {
                nominText3.text = "Заявка принята";
            }

            if (Game.Instance.player.fest_bitter_beer == null)
            {
                nominText4.text = "Участвует пиво отборных сортов с горечью не ниже 66 и качеством не ниже 75 %";
            }
            else
            {
                nominText4.text = "Заявка принята";
            }

            if (Game.Instance.player.fest_crea_beer == null)
            {
                nominText5.text = "Участвует пиво отборных сортов с креативностью не ниже 66 и качеством не ниже 75 %";
            }
            else
            {
                nominText5.text = "Заявка принята";
            }
        }
        else if (Game.Instance._english)
        {
            endText.text = "Finish submissions";
            infoText.text = "Choose the nomination";
            headText.text = "Nominations";
            butText1.text = "Best Strong Beer";
            butText2.text = "Best Light Beer";
            butText3.text = "Best Sweet Beer";
            butText4.text = "Best Bitter Beer";
            butText5.text = "Best Creative Beer";

            if (Game.Instance.player.fest_strong_beer == null)
            {
                nominText1.text = "Submitted beer must be of premium sort with strength of at least 66 and quality of at least 75 %";
            }
            else
            {
                nominText1.text = "Submission is applied";
            }

            if (Game.Instance.player.fest_light_beer == null)
            {
                nominText2.text = "Submitted beer must be of premium sort with strength of at most 34 and quality of at least 75 %";
            }
            else
            {
                nominText2.text = "Submission is applied";
            }

            if (Game.Instance.player.fest_sweet_beer == null)
            {
                nominText3.text = "Submitted beer must be of premium sort with bitterness of at most 34 and quality of at least 75 %";
            }
            else
            {
                nominText3.text = "Submission is applied";
            }

            if (Game.Instance.player.fest_bitter_beer == null)
            {
                nominText4.text = "Submitted beer must be of premium sort with bitterness of at least 66 and quality of at least 75 %";
            }
            else
            {
                nominText4.text = "Submission is applied";
            }

            if (Game.Instance.player.fest_crea_beer == null)
            {
                nominText5.text = "Submitted beer must be of premium sort with creativity of at least 66 and quality of at least 75 %";
            }
            else
            {
                nominText5.text = "Submission is applied";
            }
        }
        else if (Game.Instance._german)
        {
            endText.text = "Antragsstellung beenden";
            infoText.text = "Wahl der Nominierung";
            headText.text = "Nominationen";
            butText1.text = "Bestes Starkes Bier";
            butText2.text = "Bestes Leichtes Bier";
            butText3.text = "Bestes Süßes Bier";
            butText4.text = "Bestes Bitteres Bier";
            butText5.text = "Bestes Kreatives Bier";

            if (Game.Instance.player.fest_strong_beer == null)
            {
                nominText1.text = "Eingereichtes Bier muss von premium-Sorte mit einer Stärke von mindestens 66 und einer Qualität von mindestens 75 sein";
            }
            else
            {
                nominText1.text = "Antrag gestellt";
            }

            if (Game.Instance.player.fest_light_beer == null)
            {
                nominText2.text = "Eingereichtes Bier muss von premium-Sorte mit einer Stärke von höchstens 34 und einer Qualität von mindestens 75 sein";
            }
            else
            {
                nominText2.text = "Antrag gestellt";
            }

            if (Game.Instance.player.fest_sweet_beer == null)
            {
                nominText3.text = "Eingereichtes Bier muss von premium-Sorte mit einer Bitterkeit von höchstens 34 und einer Qualität von mindestens 75 sein";
            }
            else
            {
                nominText3.text = "Antrag gestellt";
            }

            if (Game.Instance.player.fest_bitter_beer == null)
            {
                nominText4.text = "Eingereichtes Bier muss von premium-Sorte mit einer Bitterkeit von mindestens 66 und einer Qualität von mindestens 75 sein";
            }
            else
            {
                nominText4.text = "Antrag gestellt";
            }

            if (Game.Instance.player.fest_crea_beer == null)
            {
                nominText5.text = "Eingereichtes Bier muss von premium-Sorte mit einer Kreativität von mindestens 66 und einer Qualität von mindestens 75 sein";
            }
            else
            {
                nominText5.text = "Antrag gestellt";
            }
        }
        else if (Game.Instance._french)
        {
            endText.text = "Terminer le dépôt des demandes";
            infoText.text = "Choisissez une nomination";
            headText.text = "Nominations";
            butText1.text = "Meilleure bière forte";
            butText2.text = "Meilleure bière légère";
            butText3.text = "Meilleure bière sucrée";
            butText4.text = "Meilleure bière amère";
            butText5.text = "Meilleure bière créative";

            if (Game.Instance.player.fest_strong_beer == null)
            {
                nominText1.text = "La bière présentée doit être d'un sorte premium d'une forte minimale de 66 et d'une qualité minimale de 75 %";
            }
            else
            {
                nominText1.text = "La demande est déposée";
            }

            if (Game.Instance.player.fest_light_beer == null)
            {
                nominText2.text = "La bière présentée doit être d'un sorte premium d'une forte maximale de 34 et d'une qualité minimale de 75 %";
            }
            else
            {
                nominText2.text = "La demande est déposée";
            }

            if (Game.Instance.player.fest_sweet_beer == null)
            {
                nominText3.text = "La bière présentée doit être d'un sorte premium d'une amertume maximale de 34 et d'une qualité minimale de 75 %";
            }
            else
            {
                nominText3.text = "La demande est déposée";
            }

            if (Game.Instance.player.fest_bitter_beer == null)
            {
                nominText4.text = "La bière présentée doit être d'un sorte premium d'une amertume minimale de 66 et d'une qualité minimale de 75 %";
            }
            else
            {
                nominText4.text = "La demande est déposée";
            }

            if (Game.Instance.player.fest_crea_beer == null)
            {
                nominText5.text = "La bière présentée doit être d'un sorte premium d'une créativité minimale de 66 et d'une qualité minimale de 75 %";
            }
            else
            {
                nominText5.text = "La demande est déposée";
            }
        }
        else if (Game.Instance._spanish)
        {
            endText.text = "Finalizar la entrega de solicitudes";
            infoText.text = "Elige una nominación";
            headText.text = "Nominaciónes";
            butText1.text = "Mejor Cerveza Fuerte";
            butText2.text = "Mejor Cerveza Ligera";
            butText3.text = "Mejor Cerveza Dulce";
            butText4.text = "Mejor Cerveza Amarga";
            butText5.text = "Mejor Cerveza Creativa";

            if (Game.Instance.player.fest_strong_beer == null)
            {
                nominText1.text = "La cerveza presentada debe ser de variedad premium con una fuerza mínima de 66 y una calidad mínima de 75 %";
            }
            else
            {
                nominText1.text = "Solicitud presentada";
            }

            if (Game.Instance.player.fest_light_beer == null)
            {
                nominText2.text = "La cerveza presentada debe ser de variedad premium con una fuerza máxima de 34 y una calidad mínima de 75 %";
            }
            else
            {
                nominText2.text = "Solicitud presentada";
            }

            if (Game.Instance.player.fest_sweet_beer == null)
            {
                nominText3.text = "La cerveza presentada debe ser de variedad premium con una amargura máxima de 34 y una calidad mínima de 75 %";
            }
            else
            {
                nominText3.text = "Solicitud presentada";
            }

            if (Game.Instance.player.fest_bitter_beer == null)
            {
                nominText4.text = "La cerveza presentada debe ser de variedad premium con una amargura mínima de 66 y una calidad mínima de 75 %";
            }
            else
            {
                nominText4.text = "Solicitud presentada";
            }

            if (Game.Instance.player.fest_crea_beer == null)
            {
                nominText5.text = "La cerveza presentada debe ser de variedad premium con una creatividad mínima de 66 y una calidad mínima de 75 %";
            }
            else
            {
                nominText5.text = "Solicitud presentada";
            }
        }


        // The lambdas below capture these locals. Each listener therefore passes the button that
        // the field held at this moment, even if the field is reassigned later.
        Button n1 = nominButton1;
        Button n2 = nominButton2;
        Button n3 = nominButton3;
        Button n4 = nominButton4;
        Button n5 = nominButton5;

        // Each nomination button plays the click sound and then opens the choice window for
        // itself. Which nomination it stands for is worked out later from the button's name.
        nominButton1.onClick.RemoveAllListeners();
        nominButton1.onClick.AddListener(delegate {
            Game.Instance.SpecialClickAudio();
        });
        nominButton1.onClick.AddListener(delegate {
            ShowChoiseBeerWindow(n1);
        });

        nominButton2.onClick.RemoveAllListeners();
        nominButton2.onClick.AddListener(delegate {
            Game.Instance.SpecialClickAudio();
        });
        nominButton2.onClick.AddListener(delegate {
            ShowChoiseBeerWindow(n2);
        });

        nominButton3.onClick.RemoveAllListeners();
        nominButton3.onClick.AddListener(delegate {
            Game.Instance.SpecialClickAudio();
        });
        nominButton3.onClick.AddListener(delegate {
            ShowChoiseBeerWindow(n3);
        });


        nominButton4.onClick.RemoveAllListeners();
        nominButton4.onClick.AddListener(delegate {
            Game.Instance.SpecialClickAudio();
        });
        nominButton4.onClick.AddListener(delegate {
            ShowChoiseBeerWindow(n4);
        });

        nominButton5.onClick.RemoveAllListeners();
        nominButton5.onClick.AddListener(delegate {
            Game.Instance.SpecialClickAudio();
        });
        nominButton5.onClick.AddListener(delegate {
            ShowChoiseBeerWindow(n5);
        });

        // The end button is wired unconditionally; the check for enough submissions happens in
        // EndClick when it is clicked.
        endButton.onClick.RemoveAllListeners();
        endButton.onClick.AddListener(delegate {
            Game.Instance.SpecialClickAudio();
        });
        endButton.onClick.AddListener(delegate {
            EndClick();
        });
    }

    /// <summary>
    /// Builds konkurs_beer from the player's ready beer for the nomination whose button was
    /// pressed. It then shows a message if that nomination already has an entry or if nothing
    /// qualifies, and otherwise opens a beer-choice window on a new stacked canvas. A button with
    /// none of the five expected names leaves the list empty and so ends in the no-beer message.
    /// </summary>
    public void ShowChoiseBeerWindow(Button but)
    {
        konkurs_beer.Clear();
        if (but.name == "NominationButton1")
        {
            foreach (Beer beer in Game.Instance.player.readybeer)
            {
                // The first nomination needs quality of at least 75, beer_alcohol of at least 66
                // and sort_alcohol[0] of at least 66. The sort category's sprite must also be the
                // same as that of categories[1]. All bounds are inclusive. Example: quality 80,
                // beer_alcohol 70 and sort_alcohol[0] 66 pass; quality 74 fails whatever the rest.
                if (beer.quality >= 75 && beer.beer_alcohol >= 66 && beer.sort.sort_alcohol[0] >= 66 && beer.sort.sort_category.categorySprite == Game.Instance.categories[1].categorySprite)
                {
                    konkurs_beer.Add(beer);
                }
            }
        }
        else if (but.name == "NominationButton2")
        {
            foreach (Beer beer in Game.Instance.player.readybeer)
            {
                // The second nomination inverts the alcohol test: beer_alcohol and sort_alcohol[1]
                // must both be at most 34, so 34 passes and 35 fails. The quality and category
                // rules are the same as for the first.
                if (beer.quality >= 75 && beer.beer_alcohol <= 34 && beer.sort.sort_alcohol[1] <= 34 && beer.sort.sort_category.categorySprite == Game.Instance.categories[1].categorySprite)
                {
                    konkurs_beer.Add(beer);
                }
            }
        }
        else if (but.name == "NominationButton3")
        {
            foreach (Beer beer in Game.Instance.player.readybeer)
            {
                // The third nomination filters on sweetness: beer_sweetness and sort_sweetness[0]
                // must both be at most 34, with the same quality and category rules.
                if (beer.quality >= 75 && beer.beer_sweetness <= 34 && beer.sort.sort_sweetness[0] <= 34 && beer.sort.sort_category.categorySprite == Game.Instance.categories[1].categorySprite)
                {
                    konkurs_beer.Add(beer);
                }
            }
        }
        else if (but.name == "NominationButton4")
        {
            foreach (Beer beer in Game.Instance.player.readybeer)
            {
                // The fourth nomination uses beer_sweetness and sort_sweetness[1], both of which
                // must be at least 66.
                if (beer.quality >= 75 && beer.beer_sweetness >= 66 && beer.sort.sort_sweetness[1] >= 66 && beer.sort.sort_category.categorySprite == Game.Instance.categories[1].categorySprite)
                {
                    konkurs_beer.Add(beer);
                }
            }
        }
        else if (but.name == "NominationButton5")
        {
            foreach (Beer beer in Game.Instance.player.readybeer)
            {
                // The fifth nomination uses beer_creativity and sort_creativity[0], both of which
                // must be at least 66.
                if (beer.quality >= 75 && beer.beer_creativity >= 66 && beer.sort.sort_creativity[0] >= 66 && beer.sort.sort_category.categorySprite == Game.Instance.categories[1].categorySprite)
                {
                    konkurs_beer.Add(beer);
                }
            }
        }

        // The already-submitted test comes before the empty-list test. A nomination that already
        // has an entry therefore always gets the already-sent message, even when the filter
        // matched nothing. The list has still been filled above.
        if ((but.name == "NominationButton1" && Game.Instance.player.fest_strong_beer != null) || (but.name == "NominationButton2" && Game.Instance.player.fest_light_beer != null) || (but.name == "NominationButton3" && Game.Instance.player.fest_sweet_beer != null) || (but.name == "NominationButton4" && Game.Instance.player.fest_bitter_beer != null) || (but.name == "NominationButton5" && Game.Instance.player.fest_crea_beer != null))
        {
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("Пиво уже отправлено на конкурс");
            }
            else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("Beer has already been sent to the jury");
            }
            else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Bier wurde bereits an die jury geschickt");
            }
            else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("La bière a déjà été envoyée au jury");
            }
            else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("La cerveza ya ha sido enviada al jurado");
            }
        }
        else if (konkurs_beer.Count == 0)
        {
            // Reached only when the nomination's slot is still empty and the filter found no
            // qualifying beer.
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("На складе нет пива, соответствующего требованиям этой номинации");
            }
            else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("You don't have a beer that meets the requirements of the nomination");
            }
            else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Sie haben kein Bier, das den Anforderungen der Nominierung entspricht");
            }
            else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("Vous n'avez pas une bière qui répond aux exigences de la nomination");
            }
            else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("No tienes una cerveza que cumpla con los requisitos de la nominación");
            }
        }
        else
        {
            // The new canvas uses the camera of the first active one among the map, main menu and
            // brewing cameras. If none of them is active, worldCamera keeps the prefab's value.
            Canvas dialogCanvas = Instantiate(Game.Instance.wCanvas);
            dialogCanvas.renderMode = RenderMode.ScreenSpaceCamera;
            if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
            {
                dialogCanvas.worldCamera = Game.Instance.mapCamera;
            }
            else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
            {
                dialogCanvas.worldCamera = Game.Instance.mainmenuCamera;
            }
            else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
            {
                dialogCanvas.worldCamera = Game.Instance.brewingCamera;
            }
            dialogCanvas.planeDistance = 1f;
            // Registering the canvas makes it the last entry of active_canvas, which stops this
            // window's Escape handler while the choice window is open.
            Game.Instance.active_canvas.Add(dialogCanvas);
            Game.Instance.block_canvas.Add(dialogCanvas);
            // Each stacked canvas sorts 10 above the canvas registered just before it: if the
            // previous one is at 210, the new one gets 220. A canvas that is alone in the list
            // starts at 210.
            if (Game.Instance.active_canvas.Count > 1)
            {
                dialogCanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
            }
            else
            {
                dialogCanvas.sortingOrder = 210;
            }
            // Scaling copies the map canvas's reference resolution and sets matchWidthOrHeight to
            // 1, which matches height fully, so the dialog scales like the map UI.
            dialogCanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            dialogCanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
            dialogCanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
            dialogCanvas.gameObject.SetActive(true);

            // The choice window is parented to the new canvas, so destroying that canvas removes
            // the window with it.
            GameObject www = Instantiate(Game.Instance.choisebeerWindowPrefab, dialogCanvas.transform);
            ChoiseBeerWindow w = www.GetComponent<ChoiseBeerWindow>();
            // The pressed button's GameObject is passed to the choice window as call, together
            // with the filtered list.
            w.call = but.gameObject;
            w.ShowChoiseBeerWindow(konkurs_beer, null);
        }
    }

    /// <summary>
    /// Counts how many of the five fest_* slots hold a beer. With fewer than two it shows a
    /// localized refusal; otherwise it opens the end-of-submissions dialog on a new stacked canvas
    /// and passes this window to it. Example: strong and sweet filled gives n = 2, which is enough,
    /// while a single filled slot gives 1 and is refused.
    /// </summary>
    public void EndClick()
    {
        int n = 0;
        if (Game.Instance.player.fest_bitter_beer != null)
        {
            n++;
        }
        if (Game.Instance.player.fest_crea_beer != null)
        {
            n++;
        }
        if (Game.Instance.player.fest_light_beer != null)
        {
            n++;
        }
        if (Game.Instance.player.fest_strong_beer != null)
        {
            n++;
        }
        if (Game.Instance.player.fest_sweet_beer != null)
        {
            n++;
        }

        if (n < 2)
        {
            if (Game.Instance._russian)
            {
                Game.Instance.ShowOneButtonWindow("Вы должны подать заявки на участие хотя бы в двух номинациях");
            }
            else if (Game.Instance._english)
            {
                Game.Instance.ShowOneButtonWindow("You need to apply submissions to participate in at least two nominations");
            }
            else if (Game.Instance._german)
            {
                Game.Instance.ShowOneButtonWindow("Sie müssen Einreichungen beantragen, um an mindestens zwei Nominierungen teilzunehmen");
            }
            else if (Game.Instance._french)
            {
                Game.Instance.ShowOneButtonWindow("Vous devez demander des soumissions à participer à au moins deux nominations");
            }
            else if (Game.Instance._spanish)
            {
                Game.Instance.ShowOneButtonWindow("Debe solicitar al menos dos nominaciones");
            }
        }
        else
        {
            Canvas dialogCanvas = Instantiate(Game.Instance.wCanvas);
            dialogCanvas.renderMode = RenderMode.ScreenSpaceCamera;
            // Unlike the choice window, this dialog always renders through mapCamera, whichever
            // camera is active.
            dialogCanvas.worldCamera = Game.Instance.mapCamera;
            dialogCanvas.planeDistance = 1f;
            Game.Instance.active_canvas.Add(dialogCanvas);
            Game.Instance.block_canvas.Add(dialogCanvas);
            // Same stacking rule as the choice window: 10 above the previously registered canvas,
            // or 210 when it is alone.
            if (Game.Instance.active_canvas.Count > 1)
            {
                dialogCanvas.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
            }
            else
            {
                dialogCanvas.sortingOrder = 210;
            }
            dialogCanvas.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            dialogCanvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
            dialogCanvas.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;

            GameObject www = Instantiate(Game.Instance.dialogWindowPrefab, dialogCanvas.transform);
            DialogWindow w = www.GetComponent<DialogWindow>();
            // The canvas is switched on before ShowEndFestDialog fills the dialog. The dialog
            // receives this object's NominationsWindow component.
            dialogCanvas.gameObject.SetActive(true);
            w.ShowEndFestDialog(this.GetComponent<NominationsWindow>());
        }
    }
}
