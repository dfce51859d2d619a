/*
 * Builds and runs a yes/no confirmation dialog. Each Show method writes the question in the active
 * language and sets up an optional amount panel with four step buttons. It also wires button1
 * (confirm) and button2 (cancel) with listeners that run game actions when clicked.
 * ShowDialogWindow picks one case from a long else-if chain, keyed on the parent object's
 * components, the info tab's components and the clicked button's name. ShowDialogWindow2 does the
 * same for actions aimed at an enemy pub and stores the chosen employee for later use. InOutClick
 * and InOutClickFloat rewrite the number in pintsText, and confirm listeners parse that text when
 * clicked, so the amount the player stepped to is the one applied. Cancel and most confirm paths
 * end in CloseWindow, which unregisters the canvas, unblocks the cursor and destroys the dialog;
 * Update lets Escape do the same when this dialog's canvas is topmost.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

/// <summary>
/// Each instance serves one dialog: a Show method fills it in, and CloseWindow destroys it along
/// with its canvas unless that canvas is named BrewingCanvas. Every Show method calls
/// RemoveAllListeners on each button before adding its own listeners. RemoveAllListeners clears
/// only listeners added from script. Calling a Show method again on the same instance therefore
/// replaces the earlier actions instead of stacking them.
/// </summary>
public class DialogWindow : MonoBehaviour {

    /// <summary>
    /// Agent chosen for an enemy-pub action. ShowDialogWindow2 sets it, and the Start confirm
    /// listeners read it only when the button is clicked, not when the listener is added.
    /// </summary>
    public Employee employee;
    public Image blockImage;
    /// <summary>
    /// Starting amount read from a beer or suslo tab's text. It is both the first value shown and
    /// the upper limit the step buttons can reach. The step listeners read this field each time
    /// they run, so changing it while the dialog is open changes their limit.
    /// </summary>
    public int pints;

    // UI ------

    public Image back;              // окно
    /// <summary>
    /// Question text. Each case overwrites it for the first language flag set on Game. If none of
    /// the five flags is set, it keeps whatever text it already had.
    /// </summary>
    public Text txt;                // текст
    /// <summary>
    /// Confirm button. It gets the special click sound, usually a CloseWindow call, and the case's
    /// game action. Unity runs these listeners in the order they were added.
    /// </summary>
    public Button button1;          // кнопка 1
    /// <summary>
    /// Cancel button. In every case it only plays the special click sound and closes the dialog
    /// through CloseWindow.
    /// </summary>
    public Button button2;          // кнопка 2

    // in-out-панель
    public Button alloutButton;         // all-out-кнопка, минус 20 пинтов
    public Image aoImage;               // иконка
    /// <summary>
    /// The step each of the four buttons applies is not fixed here; it comes from the listener each
    /// case adds: 20 for beer and suslo amounts, 0.5 for prices. Most cases hide all four. The
    /// price case shows them, and the beer-pour and suslo cases leave them in whatever state they
    /// already have.
    /// </summary>
    public Button oneoutButton;         // one-out-кнопка, минус 1 пинт
    public Image ooImage;               // иконка
    public Button oneinButton;          // one-in-кнопка, плюс 1 пинт
    public Image oiImage;               // иконка
    public Button allinButton;          // all-it-кнопка, плюс 20 пинтов
    public Image aiImage;               // иконка

    /// <summary>
    /// The price, pub-upgrade and agent-action cases and the merge dialog turn this panel on. The
    /// yes/no cases turn it off. Cases such as brewery expansion, recipe, kettle sale, skill and
    /// car purchase only set its icon and number and leave its visibility as it already is.
    /// </summary>
    public Image cupPanel;              // панель с пинтами для in-out-кнопок
    public Image cupImage;              // иконка с пинтами
    /// <summary>
    /// Holds both the displayed value and the working value. In the pour, suslo and price cases,
    /// the step buttons rewrite it and the confirm listener parses it with int.Parse or float.Parse
    /// when clicked. Other cases put fixed or formatted text in it, such as a leading "+ ", and no
    /// listener parses it in those cases.
    /// </summary>
    public Text pintsText;              // текст со счетом пинтов

    // панель кнопок
    public Image buttonPanel;

    // -------------

    public void Update() {
        // Escape closes only the dialog whose canvas is the last entry in Game.active_canvas, so
        // with several dialogs open one press closes just the most recent. For a canvas missing
        // from the list, IndexOf returns -1, and that equals Count-1 only when the list is empty.
        if (Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count-1) {
            // Uses the same special click sound that every cancel button plays, so Escape and the
            // cancel button sound alike.
            Game.Instance.SpecialClickAudio();
            // Passes this dialog's own object and its parent canvas, the same pair that
            // ShowDialogWindow2 and the save, fest and merge dialogs use when closing.
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        }
    }

    /// <summary>
    /// Closes a dialog and its canvas in a fixed order. First it moves the shared info tip out of
    /// harm's way. Then, only if the canvas is active in the hierarchy, it removes the canvas from
    /// Game's active and blocking lists and destroys it unless the canvas is named BrewingCanvas.
    /// Last, it unblocks the cursor and destroys the window. Unity defers destruction to the end of
    /// the frame, so listeners added after this call still run against live objects on the same
    /// click.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas) {
        // The InfoTip object is shared and may currently sit under this dialog's canvas. Moving it
        // to the map canvas first keeps it alive, because destroying a GameObject also destroys
        // its children. The test looks at the canvas above this component, not at the canvas
        // argument.
        if (Game.Instance.infotip != null) {
            if (GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null) {
                Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
            }
        }
        // An inactive canvas is neither unregistered nor destroyed, so it stays in both lists. The
        // cursor unblock and window destruction below still happen either way.
        if (canvas.gameObject.activeInHierarchy) {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            // The canvas named BrewingCanvas is only removed from the lists, never destroyed, so
            // it survives closing; any other canvas is destroyed together with the dialog.
            if (canvas.name != "BrewingCanvas") {
                Destroy(canvas.gameObject);
            }
        }
        // Reset on every close, even when other blocking canvases remain in block_canvas.
        Game.Instance.kursor._blocked = false;
        // A null window just skips this step. For a GameObject, window.gameObject returns the
        // object itself.
        if (window != null) {
            Destroy(window.gameObject);
        }
    }

    /// <summary>
    /// Steps an integer shown in numText by delta, between 0 and max. The operation is chosen from
    /// the clicked button's GameObject name, so those names must match exactly. Any other name
    /// leaves the text unchanged but still plays the normal click sound.
    /// </summary>
    public void InOutClick(Button button, int delta, int max, Text numText) {
        Game.Instance.NormalClickAudio();
        // Parses the current text on each click, so stepping always starts from what is on screen.
        // int.Parse throws FormatException on text that is not a plain integer. The cases that
        // wire these buttons put only integers in pintsText.
        int n = int.Parse(numText.text);
        
        if (button.name == "AllOutButton") {
            numText.text = 0.ToString();
        } else if (button.name == "OneOutButton") {
            // Floors at 0 instead of going negative. With delta 20, 50 becomes 30, then 10, then
            // 0, and further clicks keep 0.
            if (n >= delta) {
                n -= delta;
            } else {
                n = 0;
            }
            numText.text = n.ToString();
        } else if (button.name == "OneInButton") {
            // Compares against max - delta so the sum never passes max. With max 50 and delta 20,
            // 10 becomes 30, and 30 becomes 50 because 30 <= 30. A value of 40 also becomes 50,
            // through the else branch.
            if (n <= max - delta) {
                n += delta;
            } else {
                n = max;
            }
            numText.text = n.ToString();
        } else if (button.name == "AllInButton") {
            // Jumps straight to max. In the pour and suslo cases, max is the starting amount read
            // from the tab, so this restores the full amount.
            numText.text = max.ToString();
        }
    }

    /// <summary>
    /// Float version of the stepper, used by the price case. It moves the value by delta, with 0.5
    /// as the floor that the all-out button sets and max as the ceiling. The operation is again
    /// chosen by button name.
    /// </summary>
    public void InOutClickFloat(Button button, float delta, float max, Text numText) {
        Game.Instance.NormalClickAudio();
        // float.Parse and float.ToString both use the current culture, so the text written here
        // parses back correctly on the next click.
        float n = float.Parse(numText.text);
        if (button.name == "AllOutButton") {
            // All-out resets to 0.5, not to 0. This matches the threshold the one-out branch uses.
            numText.text = 0.5f.ToString();
        } else if (button.name == "OneOutButton") {
            // Steps down only while the value is above 0.5 and leaves the text alone otherwise.
            // From 2 with delta 0.5, clicks give 1.5, 1, 0.5, and then nothing changes.
            if (n > 0.5f) {
                n -= delta;
                numText.text = n.ToString();
            }
        } else if (button.name == "OneInButton") {
            // Steps up only while the value is below max. With max 5 and delta 0.5, 4 goes to 4.5
            // and then 5, after which clicks do nothing.
            if (n < max) {
                n += delta;
                numText.text = n.ToString();
            }
        } else if (button.name == "AllInButton") {
            // Sets the ceiling that the price case computed from the beer's base price.
            numText.text = max.ToString();
        }
    }

    /// <summary>
    /// Fills the dialog for one of many actions and wires its buttons. The case is the first match
    /// in the else-if chain, tested in source order on the parent's components, the info tab's
    /// components and the button's name. Cases that share a button name (StopJobButton,
    /// StopTransButton, ClosePubButton, StopBribeButton, StopAgentButton) are told apart only by
    /// which earlier test fails. The first test reads parent, so parent must be non-null, and
    /// but.name is read from the second test on. If nothing matches, the text and listeners stay as
    /// they were.
    /// </summary>
    public void ShowDialogWindow(Canvas wcanvas, GameObject parent, InfoTab infotab, Button but) {

        // The tutorial offer is chosen only because the parent carries a TutorialSystem, whatever
        // button was passed. The amount panel and step buttons are hidden because this question
        // involves no amount.
        if (parent.GetComponent<TutorialSystem>() != null) {

            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            // The language flags are tested in a fixed order and the first true one wins. The same
            // pattern repeats in every case below.
            if (Game.Instance._russian) {

                txt.text = "Запустить обучающий режим?\r\n\r\n(настоятельно рекомендуется для тех,\r\nкто впервые играет в Brewer)";
                
            } else if (Game.Instance._english) {

                txt.text = "Play tutorial?\r\n\r\n(recommended for players\r\nwho have never played Brewer before)";

            } else if (Game.Instance._german) {

                txt.text = "Tutorial-Modus ausführen?\r\n\r\n(empfohlen für Spieler,\r\ndie noch nie Brewer gespielt haben)";

            } else if (Game.Instance._french) {

                txt.text = "Jouer tutoriel?\r\n\r\n(recommandé pour les joueurs\r\nqui n'ont jamais joué à ce jeu avant)";

            } else if (Game.Instance._spanish) {

                txt.text = "Iniciar el modo de aprendizaje?\r\n\r\n(recomendado para jugadores\r\nque nunca han jugado Brewer antes)";

            }

            // Clears button2's script-added listeners before adding new ones, so actions from an
            // earlier Show call cannot fire. Listeners run in the order added, so the click sound
            // plays before the close.
            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button2.onClick.AddListener(() => {
                // Declining still reports the choice to the tutorial system. By then the dialog
                // has already been queued for destruction.
                Game.Instance.tutorialSystem.TutorialChoiseClick(false);
            });

            button1.onClick.RemoveAllListeners();
            // Accepting uses the same three-step order as declining: sound, close, then the
            // tutorial choice with true.
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.tutorialSystem.TutorialChoiseClick(true);
            });

        } else if (but.name == "DeletePubButton") {

            // The pub is captured when the dialog opens, so the confirm deletes this pub even if
            // the PubWindow shows a different one by the time the player clicks. parent must carry
            // a PubWindow here, because the case tests only the button name.
            Pub delp = parent.GetComponent<PubWindow>().pub;

            // No amount belongs to a deletion, so the panel and all four step buttons are hidden.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Вы уверены, что хотите навсегда закрыть этот паб?";

            } else if (Game.Instance._english) {

                txt.text = "Close this pub forever?";

            } else if (Game.Instance._german) {

                txt.text = "Dieses Kneipe für immer schließen?";

            } else if (Game.Instance._french) {

                txt.text = "Fermer ce pub pour toujours?";

            } else if (Game.Instance._spanish) {

                txt.text = "Cierra este pub para siempre?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // The pub window is closed before DeletePub runs. Destruction is deferred to the
                // end of the frame, and delp was captured earlier, so the next listener can still
                // use it.
                parent.GetComponent<PubWindow>().CloseWindow(parent, parent.GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // Deletion goes through the pub's chief.pl rather than Game.Instance.player, so it
                // acts on whichever player the pub belongs to.
                delp.chief.pl.DeletePub(delp);
            });

        } else if (but.name == "UpSizeButton") {

            // Brewery expansion: only the button name is tested, and parent must carry an
            // InfoScreen for the redraw at the end.
            if (Game.Instance._russian) {

                txt.text = "Расширить пивоварню?";

            } else if (Game.Instance._english) {
                
                txt.text = "Expand the brewery?";

            } else if (Game.Instance._german) {

                txt.text = "Brauerei ausbauen?";

            } else if (Game.Instance._french) {

                txt.text = "Agrandir la brasserie?";

            } else if (Game.Instance._spanish) {

                txt.text = "Ampliar la cervecería?";

            }

            // The 1500 beside the icon is fixed text. UpSizeBrewery takes no amount, so this
            // figure is for display only.
            cupImage.sprite = Game.Instance.miniicons[13];
            pintsText.text = (1500).ToString();

            // Only the step buttons are hidden here; the panel itself keeps its current visibility
            // and shows the icon and fixed number.
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                // The dialog is queued for closing before UpSizeBrewery runs. Because destruction
                // is deferred, the expansion and the InfoScreen redraw still run on the same
                // click.
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.player.UpSizeBrewery();
            });
            button1.onClick.AddListener(() => {
                // Redraws the parent's InfoScreen with argument 1, so the result of the expansion
                // shows without reopening the screen.
                parent.GetComponent<InfoScreen>().ShowInfoScreen(1);
            });

        } else if ((infotab != null) && (infotab.GetComponent<EnemyLine>() != null) && (but.name == "StopAgentButton")) {

            // Stopping a rival company's agent. The agent is found as the active agent of that
            // company's first pub, pubs[0], both when the text is built and again when confirm is
            // clicked. The agent stopped is therefore whichever one is active at click time.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                // The agent's current action name is appended on its own line in brackets, so the
                // player sees which job would be interrupted.
                txt.text = "Прервать выполнение работы?\r\n(" + infotab.GetComponent<EnemyLine>().company.pl.pubs[0].ActiveAgent().cur_aa.aa_name + ")";

            } else if (Game.Instance._english) {

                txt.text = "Stop work?\r\n(" + infotab.GetComponent<EnemyLine>().company.pl.pubs[0].ActiveAgent().cur_aa.aa_name + ")";

            } else if (Game.Instance._german) {

                txt.text = "Einen Job abbrechen?\r\n(" + infotab.GetComponent<EnemyLine>().company.pl.pubs[0].ActiveAgent().cur_aa.aa_name + ")";

            } else if (Game.Instance._french) {

                txt.text = "Arrêter le travail?\r\n(" + infotab.GetComponent<EnemyLine>().company.pl.pubs[0].ActiveAgent().cur_aa.aa_name + ")";

            } else if (Game.Instance._spanish) {

                txt.text = "Dejar de trabajar?\r\n(" + infotab.GetComponent<EnemyLine>().company.pl.pubs[0].ActiveAgent().cur_aa.aa_name + ")";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            
            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                infotab.GetComponent<EnemyLine>().company.pl.pubs[0].ActiveAgent().StopJob();
            });
            button1.onClick.AddListener(() => {
                // After the change, calls Game.CheckWindows with all three flags true, as most
                // state-changing confirms in this class do.
                Game.Instance.CheckWindows(true, true, true);
            });

        }
        else if ((infotab != null) && (infotab.GetComponent<BeerTab>() != null) && (but.name == "PourButton")) {
                // The starting amount is the number currently shown on the BeerTab. It becomes
                // both the initial value and the upper limit of the step buttons.
                pints = int.Parse(infotab.GetComponent<BeerTab>().pintsText.text);

            if (Game.Instance._russian) {

                // The beer's name is appended in brackets on a new line in every language.
                txt.text = "Избавиться от пива?\r\n(" + infotab.GetComponent<BeerTab>().beer.beer_name + ")";

            } else if (Game.Instance._english) {

                txt.text = "Remove?\r\n(" + infotab.GetComponent<BeerTab>().beer.beer_name + ")";

            } else if (Game.Instance._german) {

                txt.text = "Entfernen?\r\n(" + infotab.GetComponent<BeerTab>().beer.beer_name + ")";

            } else if (Game.Instance._french) {

                txt.text = "Supprimer?\r\n(" + infotab.GetComponent<BeerTab>().beer.beer_name + ")";

            } else if (Game.Instance._spanish) {

                txt.text = "Quitar?\r\n(" + infotab.GetComponent<BeerTab>().beer.beer_name + ")";

            }

            // The panel starts at the full amount, so the player steps down from everything the
            // tab holds.
            cupImage.sprite = Game.Instance.miniicons[0];
            pintsText.text = pints.ToString();

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            // All four step buttons use delta 20 and read the pints field as max when clicked. For
            // 50 pints, one-out gives 30, 10, 0, and one-in from 10 gives 30 and then 50.
            alloutButton.onClick.RemoveAllListeners();
            alloutButton.onClick.AddListener(() => {
                InOutClick(alloutButton, 20, pints, pintsText);
            });
            oneoutButton.onClick.RemoveAllListeners();
            oneoutButton.onClick.AddListener(() => {
                InOutClick(oneoutButton, 20, pints, pintsText);
            });
            oneinButton.onClick.RemoveAllListeners();
            oneinButton.onClick.AddListener(() => {
                InOutClick(oneinButton, 20, pints, pintsText);
            });
            allinButton.onClick.RemoveAllListeners();
            allinButton.onClick.AddListener(() => {
                InOutClick(allinButton, 20, pints, pintsText);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                // Closing is queued before the removal. Deferred destruction lets the
                // parent-specific removal and redraw listeners below still run on this click.
                CloseWindow(gameObject, wcanvas);
            });
            // The follow-up is chosen now, by the parent's component type, not at click time. A
            // parent with none of these four components gets a confirm that only plays the sound
            // and closes.
            if (parent.GetComponent<PubWindow>() != null) {
                button1.onClick.AddListener(() => {
                    // Removes the on-screen number, parsed at click time, from the pub shown in
                    // the PubWindow, so any stepping is honoured. The window is then redrawn on
                    // tab 0.
                    parent.GetComponent<PubWindow>().pub.RemoveBeer(int.Parse(pintsText.text), infotab.GetComponent<BeerTab>().beer);
                });
                button1.onClick.AddListener(() => {
                    parent.GetComponent<PubWindow>().ShowPubWindow(parent.GetComponent<PubWindow>().pub, 0);
                });
            } else if (parent.GetComponent<ChoiseCarWindow>() != null) {
                button1.onClick.AddListener(() => {
                    // From the car-choice window, the beer is removed from the player's own stock,
                    // using the on-screen amount parsed at click time.
                    Game.Instance.player.RemoveBeer(infotab.GetComponent<BeerTab>().beer, int.Parse(pintsText.text));
                });
                button1.onClick.AddListener(() => {
                    // The pour sound plays only after the removal call has run.
                    Game.Instance.player.PourBeerAudio();
                });
                button1.onClick.AddListener(() => {
                    // Redraws the car-choice window's stock list so the reduced amount shows
                    // immediately.
                    parent.GetComponent<ChoiseCarWindow>().ShowStockMini();
                });
            } else if (parent.GetComponent<CarMiniLine>() != null) {
                button1.onClick.AddListener(() => {
                    // This RemoveBeer takes a cargo index, found with List.IndexOf at click time.
                    // IndexOf returns -1 if the beer is no longer in that cargo list.
                    parent.GetComponent<CarMiniLine>().car.RemoveBeer(parent.GetComponent<CarMiniLine>().car.cargo.IndexOf(infotab.GetComponent<BeerTab>().beer), int.Parse(pintsText.text));
                });
                button1.onClick.AddListener(() => {
                    // Redraws the car line's cargo after the removal.
                    parent.GetComponent<CarMiniLine>().ShowCargo();
                });
            } else if (parent.GetComponent<InfoScreen>() != null) {

                button1.onClick.AddListener(() => {
                    // From an InfoScreen parent, the removal acts on the player's stock, as in the
                    // car-choice case.
                    Game.Instance.player.RemoveBeer(infotab.GetComponent<BeerTab>().beer, int.Parse(pintsText.text));
                });
                button1.onClick.AddListener(() => {
                    Game.Instance.player.PourBeerAudio();
                });
                // Whether the brewery and management panels are redrawn depends on whether they
                // are visible when the dialog opens, not when it is confirmed.
                if (Game.Instance.breweryPanel.gameObject.activeInHierarchy) {
                    button1.onClick.AddListener(() => {
                        // cur_bpanel is read when the listener runs, so the panel is redrawn on
                        // the page selected at that time.
                        Game.Instance.breweryPanel.ShowInfoScreen(Game.Instance.cur_bpanel);
                    });
                }
                if (Game.Instance.managementPanel.gameObject.activeInHierarchy) {
                    button1.onClick.AddListener(() => {
                        Game.Instance.managementPanel.ShowInfoScreen(Game.Instance.cur_mpanel);
                    });
                }
            }
        }
        

        else if ((parent != null) && (parent.GetComponent<PubWindow>() != null) && (but.name == "ClosePubButton")) {

            // Closing a pub from its own window hides the amount panel and all four step buttons.
            // This case is tested before the DistrictLine ClosePubButton case, so a PubWindow
            // parent takes precedence.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать обслуживание посетителей и закрыть паб до завтра?";

            } else if (Game.Instance._english) {

                txt.text = "Stop serving visitors and close this pub until tomorrow?";

            } else if (Game.Instance._german) {

                txt.text = "Hör auf, Besucher zu bedienen und schließe diese Kneipe bis morgen?";

            } else if (Game.Instance._french) {

                txt.text = "Arrêter de servir les visiteurs et fermer ce pub jusqu'à demain?";

            } else if (Game.Instance._spanish) {

                txt.text = "Deja de servir a los visitantes y cierra este pub hasta mañana?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // The pub is read from the PubWindow at click time and closed. The window is then
                // redrawn with argument 2 in the next listener.
                parent.GetComponent<PubWindow>().pub.ClosePub();
            });
            button1.onClick.AddListener(() => {
                parent.GetComponent<PubWindow>().ShowPubWindow(parent.GetComponent<PubWindow>().pub, 2);
            });
            button1.onClick.AddListener(() => {
                // CheckWindows runs last, after both the pub change and the window redraw.
                Game.Instance.CheckWindows(true, true, true);
            });

        }
        else if ((infotab != null) && (infotab.GetComponent<SusloTab>() != null)) {
            // This test ignores the button name, so any button on a SusloTab that reaches this
            // point opens the removal dialog. No later case tests SusloTab.
            pints = int.Parse(infotab.GetComponent<SusloTab>().pintsText.text);

            if (Game.Instance._russian) {

                txt.text = "Избавиться от сусла?\r\n(" + infotab.GetComponent<SusloTab>().suslo.beer.beer_name + ")";

            } else if (Game.Instance._english) {

                txt.text = "Remove?\r\n(" + infotab.GetComponent<SusloTab>().suslo.beer.beer_name + ")";

            } else if (Game.Instance._german) {

                txt.text = "Entfernen?\r\n(" + infotab.GetComponent<SusloTab>().suslo.beer.beer_name + ")";

            } else if (Game.Instance._french) {

                txt.text = "Supprimer?\r\n(" + infotab.GetComponent<SusloTab>().suslo.beer.beer_name + ")";

            } else if (Game.Instance._spanish) {

                txt.text = "Quitar?\r\n(" + infotab.GetComponent<SusloTab>().suslo.beer.beer_name + ")";

            }

            // Same amount setup as the beer case: the tab's number is shown and becomes the step
            // buttons' limit, with delta 20.
            cupImage.sprite = Game.Instance.miniicons[11];
            pintsText.text = pints.ToString();

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            alloutButton.onClick.RemoveAllListeners();
            alloutButton.onClick.AddListener(() => {
                InOutClick(alloutButton, 20, pints, pintsText);
            });
            oneoutButton.onClick.RemoveAllListeners();
            oneoutButton.onClick.AddListener(() => {
                InOutClick(oneoutButton, 20, pints, pintsText);
            });
            oneinButton.onClick.RemoveAllListeners();
            oneinButton.onClick.AddListener(() => {
                InOutClick(oneinButton, 20, pints, pintsText);
            });
            allinButton.onClick.RemoveAllListeners();
            allinButton.onClick.AddListener(() => {
                InOutClick(allinButton, 20, pints, pintsText);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            // If the tab's reserveImage is visible when the dialog opens, confirming stops the
            // suslo's brewer job instead of pouring, and the chosen amount is not used.
            if (!infotab.GetComponent<SusloTab>().reserveImage.gameObject.activeInHierarchy) {
                button1.onClick.AddListener(() => {
                    // Pours the amount on screen at click time through Game.Instance.player.
                    Game.Instance.player.PourSuslo(infotab.GetComponent<SusloTab>().suslo, int.Parse(pintsText.text));
                });
            } else {
                button1.onClick.AddListener(() => {
                    // Stops the brewer job linked to this suslo at click time.
                    infotab.GetComponent<SusloTab>().suslo.brewer.StopJob();
                });
            }
            button1.onClick.AddListener(() => {
                // CheckWindows runs after either choice, pouring or stopping.
                Game.Instance.CheckWindows(true, true, true);
            });

        }

        

        else if ((infotab != null) && (infotab.GetComponent<SortTab>() != null) && (but.name == "LearnButton")) {

            // Recipe learning: the panel shows a fixed 1 beside its icon and the step buttons are
            // hidden. Confirming adds the tab's sort to the player's recipes.
            if (Game.Instance._russian) {

                txt.text = "Изучить этот рецепт?";

            } else if (Game.Instance._english) {

                txt.text = "Learn this recipe?";

            } else if (Game.Instance._german) {

                txt.text = "Lernen Sie dieses Rezept?";

            } else if (Game.Instance._french) {

                txt.text = "Apprendre cette recette?";

            } else if (Game.Instance._spanish) {

                txt.text = "Aprender esta receta?";

            }
            cupImage.sprite = Game.Instance.miniicons[14];
            pintsText.text = "1";

            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // The sort is read from the SortTab at click time.
                Game.Instance.player.AddRecipe(infotab.GetComponent<SortTab>().sort);
            });
            // The brewery panel is redrawn only if it was visible when the dialog opened; the
            // management panel is not touched here.
            if (Game.Instance.breweryPanel.gameObject.activeInHierarchy) {
                button1.onClick.AddListener(() => {
                    Game.Instance.breweryPanel.ShowInfoScreen(Game.Instance.cur_bpanel);
                });
            }

        } else if ((infotab != null) && (infotab.GetComponent<KettleTab>() != null) && (but.name == "SellBoilerButton")) {

            if (Game.Instance._russian) {

                txt.text = "Продать этот котел?";

            } else if (Game.Instance._english) {

                txt.text = "Sell this brewery tank?";

            } else if (Game.Instance._german) {

                txt.text = "Diesen Braukessel verkaufen?";

            } else if (Game.Instance._french) {

                txt.text = "Vendre un cuve de brasserie?";

            } else if (Game.Instance._spanish) {

                txt.text = "Vender caldera de cerveza?";

            }
            cupImage.sprite = Game.Instance.miniicons[13];
            // Shows a quarter of the kettle's price with a leading "+ ", so a kettle_price of 1000
            // reads "+ 250". This text is not parsed.
            pintsText.text = "+ " + (infotab.GetComponent<KettleTab>().kettle.kettle_price / 4).ToString();

            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // SellBoiler receives the whole KettleTab, not a price.
                Game.Instance.player.SellBoiler(infotab.GetComponent<KettleTab>());
            });
            // The same visibility rule as elsewhere applies: each panel is redrawn only if it was
            // open when the dialog appeared.
            if (Game.Instance.breweryPanel.gameObject.activeInHierarchy) {
                button1.onClick.AddListener(() => {
                    Game.Instance.breweryPanel.ShowInfoScreen(Game.Instance.cur_bpanel);
                });
            }
            if (Game.Instance.managementPanel.gameObject.activeInHierarchy) {
                button1.onClick.AddListener(() => {
                    Game.Instance.managementPanel.ShowInfoScreen(Game.Instance.cur_mpanel);
                });
            }
        } else if ((infotab != null) && (infotab.GetComponent<KettleTab>() != null) && (but.name == "StopJobButton")) {

            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                // The message depends on the kettle's state when the dialog opens, testing
                // _cleaning before _brewing. If neither flag is set, txt keeps its previous text,
                // while confirm still calls StopCB.
                if (infotab.GetComponent<KettleTab>().kettle._cleaning) {
                    
                    txt.text = "Прервать очистку?";
                } else if (infotab.GetComponent<KettleTab>().kettle._brewing) {

                    txt.text = "Прервать варку?";
                }

            } else if (Game.Instance._english) {

                if (infotab.GetComponent<KettleTab>().kettle._cleaning) {

                    txt.text = "Cancel cleaning?";
                } else if (infotab.GetComponent<KettleTab>().kettle._brewing) {

                    txt.text = "Cancel brewing?";
                }

            } else if (Game.Instance._german) {

                if (infotab.GetComponent<KettleTab>().kettle._cleaning) {

                    txt.text = "Reinigung Abbrechen?";
                } else if (infotab.GetComponent<KettleTab>().kettle._brewing) {

                    txt.text = "Bierbrauen Abbrechen?";
                }

            } else if (Game.Instance._french) {

                if (infotab.GetComponent<KettleTab>().kettle._cleaning) {

                    txt.text = "Annuler le nettoyage?";
                } else if (infotab.GetComponent<KettleTab>().kettle._brewing) {

                    txt.text = "Annuler brassage?";
                }

            } else if (Game.Instance._spanish) {

                if (infotab.GetComponent<KettleTab>().kettle._cleaning) {

                    txt.text = "Cancelar limpieza?";
                } else if (infotab.GetComponent<KettleTab>().kettle._brewing) {

                    txt.text = "Cancelar la cocción la cerveza?";
                }

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // One call, StopCB, covers both the cleaning and the brewing state.
                infotab.GetComponent<KettleTab>().kettle.StopCB();
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        }
        else if ((infotab != null) && (infotab.GetComponent<SkillTab>() != null)) {

            if (Game.Instance._russian) {

                txt.text = "Улучшить пивоварню?";

            } else if (Game.Instance._english) {

                txt.text = "Upgrade the brewery?";

            } else if (Game.Instance._german) {

                txt.text = "Die Brauerei aufwerten?";

            } else if (Game.Instance._french) {

                txt.text = "Améliorer la brasserie?";

            } else if (Game.Instance._spanish) {

                txt.text = "Mejorar la cervecería?";

            }
            cupImage.sprite = Game.Instance.miniicons[12];
            // The 1 beside the icon is fixed text. SkillUpgrade receives the SkillTab and no
            // amount.
            pintsText.text = (1).ToString();

            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.player.SkillUpgrade(infotab.GetComponent<SkillTab>());
            });
            // Only the brewery panel is redrawn afterwards, and only if it was visible when the
            // dialog opened.
            if (Game.Instance.breweryPanel.gameObject.activeInHierarchy) {
                button1.onClick.AddListener(() => {
                    Game.Instance.breweryPanel.ShowInfoScreen(Game.Instance.cur_bpanel);
                });
            }

        } else if ((infotab != null) && (infotab.GetComponent<CarLine>() != null) && (but.name == "BuyCarButton")) {

            if (Game.Instance._russian) {

                txt.text = "Купить новую машину?";

            } else if (Game.Instance._english) {

                txt.text = "Buy a new car?";

            } else if (Game.Instance._german) {

                txt.text = "Ein neues Auto kaufen?";

            } else if (Game.Instance._french) {

                txt.text = "Acheter une nouvelle voiture?";

            } else if (Game.Instance._spanish) {

                txt.text = "Comprar un coche nuevo?";

            }
            cupImage.sprite = Game.Instance.miniicons[13];
            // The 2000 shown is fixed text and is not passed to BuyCar.
            pintsText.text = (2000).ToString();

            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // BuyCar is given companies[0] at click time, not a company taken from the
                // CarLine.
                Game.Instance.player.BuyCar(Game.Instance.companies[0]);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((infotab != null) && (infotab.GetComponent<CarLine>() != null) && (but.name == "SellCarButton")) {

            if (Game.Instance._russian) {

                txt.text = "Продать эту машину?";

                // The cargo warning is appended only if the car holds pints when the dialog opens.
                // SellCar runs on the same car either way.
                if (infotab.GetComponent<CarLine>().car.CargoPints() > 0) {
                    txt.text += "\r\nТекущий груз будет утерян!";
                }

            } else if (Game.Instance._english) {

                txt.text = "Sell this car?";

                if (infotab.GetComponent<CarLine>().car.CargoPints() > 0) {
                    txt.text += "\r\nIts cargo will be lost!";
                }

            } else if (Game.Instance._german) {

                txt.text = "Dieses Auto verkaufen?";

                if (infotab.GetComponent<CarLine>().car.CargoPints() > 0) {
                    txt.text += "\r\nDie Fracht wird verloren gehen!";
                }

            } else if (Game.Instance._french) {

                txt.text = "Vendre la voiture?";

                if (infotab.GetComponent<CarLine>().car.CargoPints() > 0) {
                    txt.text += "\r\nLa cargaison sera perdu!";
                }

            } else if (Game.Instance._spanish) {

                txt.text = "Vende este coche?";

                if (infotab.GetComponent<CarLine>().car.CargoPints() > 0) {
                    txt.text += "\r\nLa carga se perderá!";
                }

            }
            cupImage.sprite = Game.Instance.miniicons[13];
            // The "+ 500" is fixed text and is not passed to SellCar.
            pintsText.text = "+ " + (500).ToString();

            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // The car is read from the CarLine at click time.
                Game.Instance.player.SellCar(infotab.GetComponent<CarLine>().car);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((infotab != null) && (infotab.GetComponent<CarLine>() != null) && (but.name == "StopTransButton")) {

            if (Game.Instance._russian) {

                txt.text = "Прервать перевозку?";

            } else if (Game.Instance._english) {

                txt.text = "Cancel transporting?";

            } else if (Game.Instance._german) {

                txt.text = "Transport Abbrechen?";

            } else if (Game.Instance._french) {

                txt.text = "Annuler le transport?";

            } else if (Game.Instance._spanish) {

                txt.text = "Cancelar transporte?";

            }

            // The panel is hidden after the text is set; the order makes no difference because
            // both happen before the dialog is seen.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // This case wins over the PubWindow StopTransButton case below whenever the info
                // tab carries a CarLine, because it is tested first.
                infotab.GetComponent<CarLine>().car.StopTransporting();
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((parent != null) && (parent.GetComponent<PubWindow>() != null) && (but.name == "StopTransButton")) {

            if (Game.Instance._russian) {

                txt.text = "Прервать перевозку?";

            } else if (Game.Instance._english) {

                txt.text = "Cancel transporting?";

            } else if (Game.Instance._german) {

                txt.text = "Transport Abbrechen?";

            } else if (Game.Instance._french) {

                txt.text = "Annuler le transport?";

            } else if (Game.Instance._spanish) {

                txt.text = "Cancelar transporte?";

            }

            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // The car is found at click time by the BeerTab's beer, through the PubWindow.
                // This case therefore also needs an infotab that carries a BeerTab, although its
                // test checks only parent and the button name.
                parent.GetComponent<PubWindow>().CarWithBeer(infotab.GetComponent<BeerTab>().beer).StopTransporting();
            });
            button1.onClick.AddListener(() => {
                // Redraws the pub window's beer panel with false after the car stops.
                parent.GetComponent<PubWindow>().ShowBeerPanel(false);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((infotab != null) && (infotab.GetComponent<DistrictLine>() != null) && (but.name == "ClosePubButton")) {

            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать обслуживание посетителей и закрыть паб до завтра?";

            } else if (Game.Instance._english) {

                txt.text = "Stop serving visitors and close the pub until tomorrow?";

            } else if (Game.Instance._german) {

                txt.text = "Hör auf, Besucher zu bedienen und schließe diese Kneipe bis morgen?";

            } else if (Game.Instance._french) {

                txt.text = "Arrêter de servir les visiteurs et fermer ce pub jusqu'à demain?";

            } else if (Game.Instance._spanish) {

                txt.text = "Dejar de servir a los visitantes y cerrar el pub hasta mañana?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // Closing from a district line acts on that district's playerPub and does not
                // redraw a pub window.
                infotab.GetComponent<DistrictLine>().district.playerPub.ClosePub();
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((infotab != null) && (infotab.GetComponent<BeerTab>() != null) && (but.name == "PriceButton")) {

            // The starting value is the beer's current price. The number shown is also what
            // SetPrice parses when confirm is clicked.
            float delta = infotab.GetComponent<BeerTab>().beer.current_price;

            // The panel and all four step buttons are turned on explicitly, because the price case
            // needs them.
            cupPanel.gameObject.SetActive(true);
            pintsText.text = delta.ToString();
            cupImage.sprite = Game.Instance.miniicons[13];

            allinButton.gameObject.SetActive(true);
            alloutButton.gameObject.SetActive(true);
            oneinButton.gameObject.SetActive(true);
            oneoutButton.gameObject.SetActive(true);

            if (Game.Instance._russian) {

                // The base price from the beer's sort is shown for reference in every language,
                // next to the adjustable current price.
                txt.text = "Установите цену продажи этого пива\r\n\r\nБазовая цена  -  $ " + infotab.GetComponent<BeerTab>().beer.sort.fix_price.ToString() + "\r\n\r\nОт соотношения цены и качества зависит спрос";

            } else if (Game.Instance._english) {

                txt.text = "Set the selling price of this beer\r\n\r\nBasic price  -  $ " + infotab.GetComponent<BeerTab>().beer.sort.fix_price.ToString() + "\r\n\r\nThe demand is determined by price and quality";

            } else if (Game.Instance._german) {

                txt.text = "Setzen Sie den Verkaufspreis dieses Bieres\r\n\r\nGrundpreis  -  $ " + infotab.GetComponent<BeerTab>().beer.sort.fix_price.ToString() + "\r\n\r\nDie Nachfrage wird durch Preis und Qualität bestimmt";

            } else if (Game.Instance._french) {

                txt.text = "Fixer le prix de vente de cette bière\r\n\r\nPrix de base  -  $ " + infotab.GetComponent<BeerTab>().beer.sort.fix_price.ToString() + "\r\n\r\nLa demande est déterminée par le prix et la qualité";

            } else if (Game.Instance._spanish) {

                txt.text = "Establecer el precio de venta de esta cerveza\r\n\r\nPrecio base -  $ " + infotab.GetComponent<BeerTab>().beer.sort.fix_price.ToString() + "\r\n\r\nLa demanda está determinada por el precio y la calidad";

            }

            // The ceiling is looked up from the base price, and the initial 0.5 is always
            // replaced. The mapping is 1 to 1.5, 2 to 3.5, 2.5 to 4, 3 to 5, 3.5 to 5.5, 4 to 6.5,
            // 4.5 to 7.5, 5 to 8.5, 5.5 to 9, 6 to 10 and 6.5 to 11. Exact == comparison works
            // because these halves are exactly representable as floats.
            float max = 0.5f;

            if (infotab.GetComponent<BeerTab>().beer.sort.fix_price == 2f) {
                max = 3.5f;
            } else if (infotab.GetComponent<BeerTab>().beer.sort.fix_price == 3f) {
                max = 5f;
            } else if (infotab.GetComponent<BeerTab>().beer.sort.fix_price == 1f) {
                max = 1.5f;
            } else if (infotab.GetComponent<BeerTab>().beer.sort.fix_price == 2.5f) {
                max = 4f;
            } else if (infotab.GetComponent<BeerTab>().beer.sort.fix_price == 3.5f) {
                max = 5.5f;
            } else if (infotab.GetComponent<BeerTab>().beer.sort.fix_price == 4f) {
                max = 6.5f;
            } else if (infotab.GetComponent<BeerTab>().beer.sort.fix_price == 4.5f) {
                max = 7.5f;
            } else if (infotab.GetComponent<BeerTab>().beer.sort.fix_price == 5f) {
                max = 8.5f;
            } else if (infotab.GetComponent<BeerTab>().beer.sort.fix_price == 5.5f) {
                max = 9f;
            } else if (infotab.GetComponent<BeerTab>().beer.sort.fix_price == 6f) {
                max = 10f;
            } else if (infotab.GetComponent<BeerTab>().beer.sort.fix_price == 6.5f) {
                max = 11f;
            } else {
                // Any base price not matched above, including one that is not a multiple of 0.5,
                // gets 11.5.
                max = 11.5f;
            }

            // Each step button gets delta 0.5 and the looked-up ceiling, captured in the lambda.
            // For base price 3 the range is 0.5 to 5, so from 4 one-in gives 4.5 and then 5.
            alloutButton.onClick.RemoveAllListeners();
            alloutButton.onClick.AddListener(() => {
                InOutClickFloat(alloutButton, 0.5f, max, pintsText);
            });
            oneoutButton.onClick.RemoveAllListeners();
            oneoutButton.onClick.AddListener(() => {
                InOutClickFloat(oneoutButton, 0.5f, max, pintsText);
            });
            oneinButton.onClick.RemoveAllListeners();
            oneinButton.onClick.AddListener(() => {
                InOutClickFloat(oneinButton, 0.5f, max, pintsText);
            });
            allinButton.onClick.RemoveAllListeners();
            allinButton.onClick.AddListener(() => {
                InOutClickFloat(allinButton, 0.5f, max, pintsText);
            });

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // The price applied is the on-screen text, parsed with float.Parse at click time.
                infotab.GetComponent<BeerTab>().beer.SetPrice(float.Parse(pintsText.text));
            });
            button1.onClick.AddListener(() => {
                // Redraws the PubWindow on tab 0, so the parent must carry a PubWindow in this
                // case.
                parent.GetComponent<PubWindow>().ShowPubWindow(parent.GetComponent<PubWindow>().pub, 0);
            });

        } else if ((infotab != null) && (infotab.GetComponent<EmployeeLine>() != null) && (but.name == "FireButton")) {

            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                // The $ 50 severance appears only in the text; FireEmployee receives just the
                // employee.
                txt.text = "Уволить работника?\r\nВыходное пособие - $ 50";

            } else if (Game.Instance._english) {

                txt.text = "Fire this employee?\r\nSeverance pay - $ 50";

            } else if (Game.Instance._german) {

                txt.text = "Diesen Mitarbeiter entlassen?\r\nAbfindung - $ 50";

            } else if (Game.Instance._french) {

                txt.text = "Virer un employé?\r\nIndemnité de licenciement - $ 50";

            } else if (Game.Instance._spanish) {

                txt.text = "Despedir a este empleado?\r\nIndemnización por despido - $ 50";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // The employee is read from the EmployeeLine at click time.
                Game.Instance.player.FireEmployee(infotab.GetComponent<EmployeeLine>().employee);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        }

        else if ((parent != null) && (parent.GetComponent<PubWindow>() != null) && (but.name == "StopBribeButton")) {

            // This is tested before the DistrictWindow StopBribeButton case, which acts on the
            // district's playerPub instead of the PubWindow's pub.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Отменить подкуп?";

            } else if (Game.Instance._english) {

                txt.text = "Cancel the bribe?";

            } else if (Game.Instance._german) {

                txt.text = "Das Bestechungsgeld stornieren?";

            } else if (Game.Instance._french) {

                txt.text = "Annuler la corruption?";

            } else if (Game.Instance._spanish) {

                txt.text = "Cancelar el soborno?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // Cancels the bribe on the pub the PubWindow shows at click time.
                parent.GetComponent<PubWindow>().pub.CancelBribe();
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((parent != null) && (parent.GetComponent<PubWindow>() != null) && (but.name == "StopCleanPubButton")) {

            // The stop cases from here on share one shape: hide the amount UI, set the question,
            // then at click time call one stop method on the PubWindow's pub and run CheckWindows.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать уборку?";

            } else if (Game.Instance._english) {

                txt.text = "Cancel the pub cleaning?";

            } else if (Game.Instance._german) {

                txt.text = "Reinigung Abbrechen?";

            } else if (Game.Instance._french) {

                txt.text = "Annuler le nettoyage?";

            } else if (Game.Instance._spanish) {

                txt.text = "Cancelar la limpieza?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // Calls StopCleaning on the pub at click time; no window redraw follows apart from
                // CheckWindows.
                parent.GetComponent<PubWindow>().pub.StopCleaning();
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        }
        else if ((parent != null) && (parent.GetComponent<PubWindow>() != null) && (but.name == "StopSecureButton")) {

            // Removing the guard uses the same hidden amount UI as the other stop cases.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Убрать из паба охранника?";

            } else if (Game.Instance._english) {

                txt.text = "Cancel the pub guarding?";

            } else if (Game.Instance._german) {

                txt.text = "Die Bewachung Abbrechen?";

            } else if (Game.Instance._french) {

                txt.text = "Annuler la garde du pub?";

            } else if (Game.Instance._spanish) {

                txt.text = "Retire al guardia del pub?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // Calls StopSecure on the pub shown by the PubWindow at click time.
                parent.GetComponent<PubWindow>().pub.StopSecure();
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((parent != null) && (parent.GetComponent<PubWindow>() != null) && (but.name == "StopPRButton")) {

            // Stopping advertising hides the amount UI like the other stop cases.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать рекламную кампанию?";

            } else if (Game.Instance._english) {

                txt.text = "Stop the advertising?";

            } else if (Game.Instance._german) {

                txt.text = "Sterben Werbung stoppen?";

            } else if (Game.Instance._french) {

                txt.text = "Annuler la publicité?";

            } else if (Game.Instance._spanish) {

                txt.text = "Detener la publicidad?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // Advertising is ended by having the pub's pr finish job jobs[5], not through a
                // stop method on the pub.
                parent.GetComponent<PubWindow>().pub.pr.FinishJob(Game.Instance.jobs[5]);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((parent != null) && (parent.GetComponent<PubWindow>() != null) && (but.name == "StopAntiTaxButton")) {

            // Stopping tax evasion hides the amount UI as well.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать процесс ухода от налогов?";

            } else if (Game.Instance._english) {

                txt.text = "Cancel the tax evasion?";

            } else if (Game.Instance._german) {

                txt.text = "Steuerhinterziehung beenden?";

            } else if (Game.Instance._french) {

                txt.text = "Annuler de la fraude fiscale?";

            } else if (Game.Instance._spanish) {

                txt.text = "Cancelar la evasión fiscal?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // Calls StopAntiTax on the pub at click time, followed by CheckWindows.
                parent.GetComponent<PubWindow>().pub.StopAntiTax();
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((parent != null) && (parent.GetComponent<PubWindow>() != null) && (but.name == "StopBartenderButton")) {

            // The bartender stop asks the same question as ClosePubButton.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать обслуживание посетителей и закрыть паб до завтрашнего дня?";

            } else if (Game.Instance._english) {

                txt.text = "Stop serving visitors and close the pub until tomorrow?";

            } else if (Game.Instance._german) {

                txt.text = "Hör auf, Besucher zu bedienen und schließe diese Kneipe bis morgen?";

            } else if (Game.Instance._french) {

                txt.text = "Arrêter de servir les visiteurs et fermer ce pub jusqu'à demain?";

            } else if (Game.Instance._spanish) {

                txt.text = "Dejar de servir a los visitantes y cerrar el pub hasta mañana?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // Same action as the ClosePubButton case, but without redrawing the pub window
                // afterwards.
                parent.GetComponent<PubWindow>().pub.ClosePub();
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((infotab != null) && (infotab.GetComponent<EmployeeLine>() != null) && (but.name == "StopJobButton")) {

            // This case is reached only when the info tab has no KettleTab, since the KettleTab
            // StopJobButton case is tested first.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать работу?";

            } else if (Game.Instance._english) {

                txt.text = "Stop work?";

            } else if (Game.Instance._german) {

                txt.text = "Einen Job abbrechen?";

            } else if (Game.Instance._french) {

                txt.text = "Arrêter le travail?";

            } else if (Game.Instance._spanish) {

                txt.text = "Detener el trabajo?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            // The choice is made when the dialog opens, by comparing job icons. If the employee's
            // current job has the same icon as jobs[5], the job is ended with FinishJob(jobs[5]);
            // otherwise StopJob is called.
            if (infotab.GetComponent<EmployeeLine>().employee.cur_job.job_icon == Game.Instance.jobs[5].job_icon) {
                button1.onClick.AddListener(() => {
                    infotab.GetComponent<EmployeeLine>().employee.FinishJob(Game.Instance.jobs[5]);
                });
            } else {
                button1.onClick.AddListener(() => {
                    infotab.GetComponent<EmployeeLine>().employee.StopJob();
                });
            }
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((infotab != null) && (infotab.GetComponent<EmployeeLine>() != null) && (but.name == "HireButton")) {

            // Hiring needs no amount, so the panel and all four step buttons are hidden.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Нанять нового работника?\r\nОплата - $ 5 в час";

            } else if (Game.Instance._english) {

                // The $ 5 salary appears only in the text; AddEmployee receives just a name.
                txt.text = "Hire an employee?\r\nSalary - $ 5 per working hour";

            } else if (Game.Instance._german) {

                txt.text = "Einen Mitarbeiter einstellen?\r\nGehalt - $ 5 pro Arbeitsstunde";

            } else if (Game.Instance._french) {

                txt.text = "Embaucher un employé?\r\nSalaire - $ 5 par heure de travail";

            } else if (Game.Instance._spanish) {

                txt.text = "Contratar a un empleado?\r\nSalario - $ 5 por hora de trabajo";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so the
                // index runs from 0 to namelist.Count - 1. The name is drawn at click time, not
                // when the dialog opens.
                Game.Instance.player.AddEmployee(Game.Instance.namelist[Random.Range(0, Game.Instance.namelist.Count)]);
            });
            // The management panel is redrawn only if it was visible when the dialog opened.
            if (Game.Instance.managementPanel.gameObject.activeInHierarchy) {
                button1.onClick.AddListener(() => {
                    Game.Instance.managementPanel.ShowInfoScreen(Game.Instance.cur_mpanel);
                });
            }

        } else if ((parent != null) && (parent.GetComponent<DistrictWindow>() != null) && (but.name == "StopBribeButton")) {

            // District version of the bribe cancel. It is reached only when the parent has no
            // PubWindow.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Отменить подкуп?";

            } else if (Game.Instance._english) {

                txt.text = "Cancel the bribe?";

            } else if (Game.Instance._german) {

                txt.text = "Das Bestechungsgeld stornieren?";

            } else if (Game.Instance._french) {

                txt.text = "Annuler la corruption?";

            } else if (Game.Instance._spanish) {

                txt.text = "Cancelar el soborno?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // Acts on the district's playerPub, read at click time.
                parent.GetComponent<DistrictWindow>().district.playerPub.CancelBribe();
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((parent != null) && (parent.GetComponent<DistrictWindow>() != null) && (but.name == "StopAgentButton")) {

            // Reached only when the info tab has no EnemyLine, since the EnemyLine StopAgentButton
            // case is tested earlier.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                // Same lookup as the EnemyLine case, the active agent of pubs[0], but reached
                // through the DistrictWindow's enemyTab company.
                txt.text = "Прервать выполнение задания?\r\n(" + parent.GetComponent<DistrictWindow>().enemyTab.company.pl.pubs[0].ActiveAgent().cur_aa.aa_name + ")";

            } else if (Game.Instance._english) {

                txt.text = "Cancel completing task?\r\n(" + parent.GetComponent<DistrictWindow>().enemyTab.company.pl.pubs[0].ActiveAgent().cur_aa.aa_name + ")";

            } else if (Game.Instance._german) {

                txt.text = "Einen Job abbrechen?\r\n(" + parent.GetComponent<DistrictWindow>().enemyTab.company.pl.pubs[0].ActiveAgent().cur_aa.aa_name + ")";

            } else if (Game.Instance._french) {

                txt.text = "Annuler l'achèvement de la tâche?\r\n(" + parent.GetComponent<DistrictWindow>().enemyTab.company.pl.pubs[0].ActiveAgent().cur_aa.aa_name + ")";

            } else if (Game.Instance._spanish) {

                txt.text = "Cancelar completar tarea?\r\n(" + parent.GetComponent<DistrictWindow>().enemyTab.company.pl.pubs[0].ActiveAgent().cur_aa.aa_name + ")";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            
            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // The agent is looked up again at click time, so the one stopped is whichever is
                // active then.
                parent.GetComponent<DistrictWindow>().enemyTab.company.pl.pubs[0].ActiveAgent().StopJob();
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((but.name == "UpgradePubButton1") || (but.name == "UpgradePubButton2") || (but.name == "UpgradePubButton3") || (but.name == "UpgradePubButton4")) {

            // The panel is turned on explicitly to show the upgrade's price, while the step
            // buttons are hidden.
            cupPanel.gameObject.SetActive(true);
            cupImage.sprite = Game.Instance.miniicons[13];

            // Each of the four upgrade buttons shows the price of the pub_upgrades entry at its
            // own number minus one, so UpgradePubButton3 shows pub_upgrades[2].price.
            if (but.name == "UpgradePubButton1") {
                pintsText.text = Game.Instance.pub_upgrades[0].price.ToString();
            } else if (but.name == "UpgradePubButton2") {
                pintsText.text = Game.Instance.pub_upgrades[1].price.ToString();
            } else if (but.name == "UpgradePubButton3") {
                pintsText.text = Game.Instance.pub_upgrades[2].price.ToString();
            } else if (but.name == "UpgradePubButton4") {
                pintsText.text = Game.Instance.pub_upgrades[3].price.ToString();
            }

            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Улучшить паб?";

            } else if (Game.Instance._english) {

                txt.text = "Upgrade this pub?";

            } else if (Game.Instance._german) {

                txt.text = "Diese Kneipe aufrüsten?";

            } else if (Game.Instance._french) {

                txt.text = "Améliorer ce pub?";

            } else if (Game.Instance._spanish) {

                txt.text = "Mejorar el pub?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });
            button1.onClick.AddListener(() => {
                // The button name is passed to both calls: BuyPubUpgrade on the player runs first,
                // then UpgradePub on the PubWindow's pub. The parent must carry a PubWindow,
                // because this case's test checks only the name.
                Game.Instance.player.BuyPubUpgrade(but.name);
            });
            button1.onClick.AddListener(() => {
                parent.GetComponent<PubWindow>().pub.UpgradePub(but.name);
            });
            button1.onClick.AddListener(() => {
                // CheckWindows runs once both the purchase and the upgrade have been applied.
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((parent != null) && (parent.GetComponent<MenuWindow>() != null) && (but.name == "ExitButton")) {

            // Exit needs no amount, so the panel and step buttons are hidden.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Выйти в главное меню?\r\nНесохраненные данные будут утеряны!";

            } else if (Game.Instance._english) {

                txt.text = "Exit to main menu?\r\nUnsaved data will be lost!";

            } else if (Game.Instance._german) {

                txt.text = "Ausgang zum Hauptmenü?\r\nUngespeicherte Daten gehen verloren!";

            } else if (Game.Instance._french) {

                txt.text = "Revenir au menu principal?\r\nLes données non enregistrées seront perdues!";

            } else if (Game.Instance._spanish) {

                txt.text = "Salir al menú principal?\r\nLos datos no guardados se perderán!";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, wcanvas);
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                // Confirming exit does not call CloseWindow; after the sound, only
                // ExitToMainMenu(false) runs.
                Game.Instance.ExitToMainMenu(false);
            });

        }

    }

    /// <summary>
    /// Dialog for actions against an enemy pub shown in an EnemyPubWindow. emp is stored in the
    /// employee field, and each Start confirm reads that field at click time. Both buttons close
    /// the dialog through its own parent canvas, looked up when clicked. After each action the
    /// EnemyPubWindow is redrawn with its pub, its agent and 0, and then CheckWindows runs. obj
    /// must be non-null, because every test reads its components.
    /// </summary>
    public void ShowDialogWindow2(GameObject obj, Employee emp, Button but) {

        // Stored before any case is chosen, so the field is set even if no case matches.
        employee = emp;

        // The Stop cases hide the amount UI and call the matching stop method on the enemy pub at
        // click time.
        if ((obj.GetComponent<EnemyPubWindow>() != null) && (but.name == "StopRazButton")) {

            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать разведку?";

            } else if (Game.Instance._english) {

                txt.text = "Stop scouting?";

            } else if (Game.Instance._german) {

                txt.text = "Stop Erkundung?";

            } else if (Game.Instance._french) {

                txt.text = "Annuler l'exploration?";

            } else if (Game.Instance._spanish) {

                txt.text = "Cancelar la exploración?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                // GetComponentInParent<Canvas>() runs inside the listener, so it finds the canvas
                // the dialog sits in when clicked.
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // The pub is read from the EnemyPubWindow at click time, so the window's current
                // pub is the one affected.
                obj.GetComponent<EnemyPubWindow>().pub.StopRazvedka();
            });
            button1.onClick.AddListener(() => {
                // Redraws the window with its current pub and agent and argument 0, so the
                // cancelled action disappears from it.
                obj.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent, 0);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else  if ((obj.GetComponent<EnemyPubWindow>() != null) && (but.name == "StopStealButton")) {

            // Stopping theft follows the same shape as the scouting stop: hide the amount UI, ask,
            // then stop and redraw.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать кражу?";

            } else if (Game.Instance._english) {

                txt.text = "Stop money stealing?";

            } else if (Game.Instance._german) {

                txt.text = "Geld stehlen Abbrechen?";

            } else if (Game.Instance._french) {

                txt.text = "Annuler le vol de l'argent?";

            } else if (Game.Instance._spanish) {

                txt.text = "Cancelar el robo de dinero?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // Calls StopStealing on the enemy pub shown at click time.
                obj.GetComponent<EnemyPubWindow>().pub.StopStealing();
            });
            button1.onClick.AddListener(() => {
                obj.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent, 0);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((obj.GetComponent<EnemyPubWindow>() != null) && (but.name == "StopBprovokeButton")) {

            // Stopping a provoked brawl uses the same hidden amount UI and redraw sequence.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать провокацию дебоша?";

            } else if (Game.Instance._english) {

                txt.text = "Stop provoking a brawl?";

            } else if (Game.Instance._german) {

                txt.text = "Hör auf, eine Schlägerei zu provozieren?";

            } else if (Game.Instance._french) {

                txt.text = "Arrêter de provoquer une bagarre?";

            } else if (Game.Instance._spanish) {

                txt.text = "Dejar de provocar una pelea?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // Calls StopProvoke on the enemy pub at click time.
                obj.GetComponent<EnemyPubWindow>().pub.StopProvoke();
            });
            button1.onClick.AddListener(() => {
                obj.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent, 0);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else  if ((obj.GetComponent<EnemyPubWindow>() != null) && (but.name == "StopPprovokeButton")) {

            // Stopping the inspection call follows the same stop pattern.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать вызов проверки?";

            } else if (Game.Instance._english) {

                txt.text = "Stop calling the inspection team?";

            } else if (Game.Instance._german) {

                txt.text = "Hör auf, das Inspektionsteam anzurufen?";

            } else if (Game.Instance._french) {

                txt.text = "Arrêter d'appeler l'équipe d'inspection?";

            } else if (Game.Instance._spanish) {

                txt.text = "Deja de llamar al equipo de inspección?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // Calls StopProverka on the enemy pub at click time.
                obj.GetComponent<EnemyPubWindow>().pub.StopProverka();
            });
            button1.onClick.AddListener(() => {
                obj.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent, 0);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((obj.GetComponent<EnemyPubWindow>() != null) && (but.name == "StopAntiPRButton")) {

            // Stopping the popularity reduction follows the same stop pattern.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать черный пиар?";

            } else if (Game.Instance._english) {

                txt.text = "Stop reducing the popularity?";

            } else if (Game.Instance._german) {

                txt.text = "Stoppen Sie die Popularität zu reduzieren?";

            } else if (Game.Instance._french) {

                txt.text = "Arrêter de réduire la popularité?";

            } else if (Game.Instance._spanish) {

                txt.text = "Deja de reducir la popularidad?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // Calls StopAntiPR on the enemy pub at click time.
                obj.GetComponent<EnemyPubWindow>().pub.StopAntiPR();
            });
            button1.onClick.AddListener(() => {
                obj.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent, 0);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((obj.GetComponent<EnemyPubWindow>() != null) && (but.name == "StopSpoilButton")) {

            // Stopping the spoiling is the last Stop case; the Start cases follow.
            cupPanel.gameObject.SetActive(false);
            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Прервать порчу пива?";

            } else if (Game.Instance._english) {

                txt.text = "Stop spoiling the beer?";

            } else if (Game.Instance._german) {

                txt.text = "Hör auf, das Bier zu verderben?";

            } else if (Game.Instance._french) {

                txt.text = "Arrêter de gâcher la bière?";

            } else if (Game.Instance._spanish) {

                txt.text = "Detener el estropeo de la cerveza?";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // Calls StopSpoiling on the enemy pub at click time.
                obj.GetComponent<EnemyPubWindow>().pub.StopSpoiling();
            });
            button1.onClick.AddListener(() => {
                obj.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent, 0);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((obj.GetComponent<EnemyPubWindow>() != null) && (but.name == "RazButton")) {

            // The Start cases show the action's cost from Game.aactions at indexes 1 to 6. The
            // order is RazButton, StealButton, BprovokeButton, PprovokeButton, AntiPRButton,
            // SpoilButton. The cost is computed for this pub and the window's agent when the
            // dialog opens.
            cupPanel.gameObject.SetActive(true);
            cupImage.sprite = Game.Instance.miniicons[13];
            pintsText.text = Game.Instance.aactions[1].CurrentCost(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString();

            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                // The success chance is computed once for the text and shown with a percent sign.
                // It is not recomputed at click time.
                txt.text = "Разведать обстановку?\r\nВероятность успеха - " + Game.Instance.aactions[1].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._english) {

                txt.text = "Scout out?\r\nChance of success - " + Game.Instance.aactions[1].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._german) {

                txt.text = "Erkundung der Situation?\r\nErfolgschance - " + Game.Instance.aactions[1].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._french) {

                txt.text = "Explore la situation?\r\nLes chances de succès - " + Game.Instance.aactions[1].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._spanish) {

                txt.text = "Explorar la situación?\r\nPosibilidad de éxito - " + Game.Instance.aactions[1].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // Reads the employee field at click time, which this method set when the dialog
                // opened.
                obj.GetComponent<EnemyPubWindow>().pub.StartRazvedka(employee);
            });
            button1.onClick.AddListener(() => {
                obj.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent, 0);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((obj.GetComponent<EnemyPubWindow>() != null) && (but.name == "StealButton")) {

            // Stealing uses aactions[2] for both the cost shown here and the chance in the text.
            cupPanel.gameObject.SetActive(true);
            cupImage.sprite = Game.Instance.miniicons[13];
            pintsText.text = Game.Instance.aactions[2].CurrentCost(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString();

            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Украсть часть выручки?\r\nВероятность успеха - " + Game.Instance.aactions[2].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._english) {

                txt.text = "Steal money?\r\nChance of success - " + Game.Instance.aactions[2].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._german) {

                txt.text = "Geld stehlen?\r\nErfolgschance - " + Game.Instance.aactions[2].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._french) {

                txt.text = "Voler de l'argent?\r\nLes chances de succès - " + Game.Instance.aactions[2].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._spanish) {

                txt.text = "Robar dinero?\r\nPosibilidad de éxito - " + Game.Instance.aactions[2].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // Starts the theft with the stored employee, then redraws the window and runs
                // CheckWindows.
                obj.GetComponent<EnemyPubWindow>().pub.StartStealing(employee);
            });
            button1.onClick.AddListener(() => {
                obj.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent, 0);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((obj.GetComponent<EnemyPubWindow>() != null) && (but.name == "BprovokeButton")) {

            // Provoking a brawl uses aactions[3] for the cost and the chance.
            cupPanel.gameObject.SetActive(true);
            cupImage.sprite = Game.Instance.miniicons[13];
            pintsText.text = Game.Instance.aactions[3].CurrentCost(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString();

            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Спровоцировать дебош?\r\nВероятность успеха - " + Game.Instance.aactions[3].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._english) {

                txt.text = "Provoke a brawl?\r\nChance of success - " + Game.Instance.aactions[3].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._german) {

                txt.text = "Provozieren ein Schlägerei?\r\nErfolgschance - " + Game.Instance.aactions[3].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._french) {

                txt.text = "Provoquer une bagarre?\r\nLes chances de succès - " + Game.Instance.aactions[3].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._spanish) {

                txt.text = "Provocar una pelea?\r\nPosibilidad de éxito - " + Game.Instance.aactions[3].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // Starts the provocation with the stored employee at click time.
                obj.GetComponent<EnemyPubWindow>().pub.StartProvoke(employee);
            });
            button1.onClick.AddListener(() => {
                obj.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent, 0);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((obj.GetComponent<EnemyPubWindow>() != null) && (but.name == "PprovokeButton")) {

            // Calling an inspection uses aactions[4] for the cost and the chance.
            cupPanel.gameObject.SetActive(true);
            cupImage.sprite = Game.Instance.miniicons[13];
            pintsText.text = Game.Instance.aactions[4].CurrentCost(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString();

            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Вызвать в паб проверку?\r\nВероятность успеха - " + Game.Instance.aactions[4].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

                // When the pub's free_time is above zero, an extra line tells the player the
                // action costs more. The cost shown above is whatever CurrentCost returned.
                if (obj.GetComponent<EnemyPubWindow>().pub.free_time > 0) {
                    txt.text += "\r\nАдминистрация подкуплена, поэтому цена действия агента увеличена";
                }

            } else if (Game.Instance._english) {

                txt.text = "Call the inspection team?\r\nChance of success - " + Game.Instance.aactions[4].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

                if (obj.GetComponent<EnemyPubWindow>().pub.free_time > 0) {
                    txt.text += "\r\nThe district administration was bribed, so the action's price is increased";
                }

            } else if (Game.Instance._german) {

                txt.text = "Rufen Sie das Inspektionsteam an?\r\nErfolgschance - " + Game.Instance.aactions[4].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

                if (obj.GetComponent<EnemyPubWindow>().pub.free_time > 0) {
                    txt.text += "\r\nDie Bezirksregierung wurde bestochen, so dass der Preis der Aktion erhöht wird";
                }

            } else if (Game.Instance._french) {

                txt.text = "Appeler l'équipe d'inspection?\r\nLes chances de succès - " + Game.Instance.aactions[4].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

                if (obj.GetComponent<EnemyPubWindow>().pub.free_time > 0) {
                    txt.text += "\r\nL'administration du district a été soudoyée, donc le prix de l'action est augmenté";
                }

            } else if (Game.Instance._spanish) {

                txt.text = "Llama al equipo de inspección?\r\nPosibilidad de éxito - " + Game.Instance.aactions[4].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

                if (obj.GetComponent<EnemyPubWindow>().pub.free_time > 0) {
                    txt.text += "\r\nLa administración del distrito fue sobornada,\r\npor lo que el precio de la acción se incrementa";
                }

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // Starts the inspection call with the stored employee at click time.
                obj.GetComponent<EnemyPubWindow>().pub.StartProverka(employee);
            });
            button1.onClick.AddListener(() => {
                obj.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent, 0);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((obj.GetComponent<EnemyPubWindow>() != null) && (but.name == "AntiPRButton")) {

            // Reducing popularity uses aactions[5] for the cost and the chance.
            cupPanel.gameObject.SetActive(true);
            cupImage.sprite = Game.Instance.miniicons[13];
            pintsText.text = Game.Instance.aactions[5].CurrentCost(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString();

            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Устроить черный пиар?\r\nВероятность успеха - " + Game.Instance.aactions[5].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._english) {

                txt.text = "Reduce the popularity?\r\nChance of success - " + Game.Instance.aactions[5].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._german) {

                txt.text = "Reduzieren Sie die Popularität?\r\nErfolgschance - " + Game.Instance.aactions[5].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._french) {

                txt.text = "Réduire la popularité?\r\nLes chances de succès - " + Game.Instance.aactions[5].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._spanish) {

                txt.text = "Reducir la popularidad?\r\nPosibilidad de éxito - " + Game.Instance.aactions[5].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // Starts the popularity reduction with the stored employee at click time.
                obj.GetComponent<EnemyPubWindow>().pub.StartAntiPR(employee);
            });
            button1.onClick.AddListener(() => {
                obj.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent, 0);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        } else if ((obj.GetComponent<EnemyPubWindow>() != null) && (but.name == "SpoilButton")) {

            // Spoiling beer uses aactions[6] for the cost and the chance.
            cupPanel.gameObject.SetActive(true);
            cupImage.sprite = Game.Instance.miniicons[13];
            pintsText.text = Game.Instance.aactions[6].CurrentCost(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString();

            allinButton.gameObject.SetActive(false);
            alloutButton.gameObject.SetActive(false);
            oneinButton.gameObject.SetActive(false);
            oneoutButton.gameObject.SetActive(false);

            if (Game.Instance._russian) {

                txt.text = "Испортить пиво?\r\nВероятность успеха - " + Game.Instance.aactions[6].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._english) {

                txt.text = "Spoil the beer?\r\nChance of success - " + Game.Instance.aactions[6].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._german) {

                txt.text = "Verderben Bier?\r\nErfolgschance - " + Game.Instance.aactions[6].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._french) {

                txt.text = "Gâter la bière?\r\nLes chances de succès - " + Game.Instance.aactions[6].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            } else if (Game.Instance._spanish) {

                txt.text = "Estropear la cerveza?\r\nChance of success - " + Game.Instance.aactions[6].CurrentChance(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent).ToString() + "%";

            }

            button2.onClick.RemoveAllListeners();
            button2.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button2.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });

            button1.onClick.RemoveAllListeners();
            button1.onClick.AddListener(() => {
                Game.Instance.SpecialClickAudio();
            });
            button1.onClick.AddListener(() => {
                CloseWindow(gameObject, GetComponentInParent<Canvas>());
            });
            button1.onClick.AddListener(() => {
                // Starts the spoiling with the stored employee at click time, then the usual
                // redraw and CheckWindows follow.
                obj.GetComponent<EnemyPubWindow>().pub.StartSpoiling(employee);
            });
            button1.onClick.AddListener(() => {
                obj.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(obj.GetComponent<EnemyPubWindow>().pub, obj.GetComponent<EnemyPubWindow>().agent, 0);
            });
            button1.onClick.AddListener(() => {
                Game.Instance.CheckWindows(true, true, true);
            });

        }

    }

    /// <summary>
    /// Confirmation before saving or loading. n and str are passed unchanged to SaveGame, or n
    /// alone to LoadGame when _load is true. Both buttons close through the dialog's own parent
    /// canvas.
    /// </summary>
    public void ShowSaveLoadDialog(bool _load, int n, string str) {

        // No amount is involved, so the panel and all four step buttons are hidden.
        cupPanel.gameObject.SetActive(false);
        allinButton.gameObject.SetActive(false);
        alloutButton.gameObject.SetActive(false);
        oneinButton.gameObject.SetActive(false);
        oneoutButton.gameObject.SetActive(false);

        if (Game.Instance._russian) {

            // The save question and the load warning are chosen by _load inside each language
            // branch.
            if (_load == false) {

                txt.text = "Перезаписать?";
            } else {

                txt.text = "Загрузить игру?\r\nНесохраненные данные будут утеряны!";
            }

        } else if (Game.Instance._english) {

            if (_load == false) {

                txt.text = "Resave?";
            } else {

                txt.text = "Load game?\r\nUnsaved data will be lost!";
            }

        } else if (Game.Instance._german) {

            if (_load == false) {

                txt.text = "Spiel erneut speichern?";
            } else {

                txt.text = "Laden Spiel?\r\nUngespeicherte Daten gehen verloren!";
            }

        } else if (Game.Instance._french) {

            if (_load == false) {

                txt.text = "Enregistrer le jeu à nouveau?";
            } else {

                txt.text = "Chargement de jeu?\r\nLes données non enregistrées seront perdues!";
            }

        } else if (Game.Instance._spanish) {

            if (_load == false) {

                txt.text = "Guardar el juego de nuevo?";
            } else {

                txt.text = "Cargar juego?\r\nLos datos no guardados se perderán!";
            }

        }

        button2.onClick.RemoveAllListeners();
        button2.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();
        });
        button2.onClick.AddListener(() => {
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        });
        
        button1.onClick.RemoveAllListeners();
        button1.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();
        });
        // The choice between save and load is made when the dialog opens. Here the action runs
        // before CloseWindow, the reverse of most dialogs in this class.
        if (_load == false) {
            button1.onClick.AddListener(() => {
                // Saves with the slot number and string given when the dialog was opened.
                Game.Instance.slSystem.SaveGame(n, str);
            });
        } else {
            button1.onClick.AddListener(() => {
                // Loads with the slot number given when the dialog was opened.
                Game.Instance.slSystem.LoadGame(n);
            });
        }
        // The dialog is closed after the save or load call returns.
        button1.onClick.AddListener(() => {
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        });

    }

    /// <summary>
    /// Ends the contest submissions early. EarlyEndFest runs first, then this dialog is closed,
    /// then the given nominations window, each through its own parent canvas.
    /// </summary>
    public void ShowEndFestDialog(NominationsWindow nomwindow) {

        // No amount is involved, so the panel and step buttons are hidden.
        cupPanel.gameObject.SetActive(false);
        allinButton.gameObject.SetActive(false);
        alloutButton.gameObject.SetActive(false);
        oneinButton.gameObject.SetActive(false);
        oneoutButton.gameObject.SetActive(false);

        if (Game.Instance._russian) {

            txt.text = "Окончить подачу заявок?\r\nРезультаты конкурса будут оглашены следующим утром";

        } else if (Game.Instance._english) {

            txt.text = "Finish submissions?\r\nContest results will be revealed tomorrow morning";

        } else if (Game.Instance._german) {

            txt.text = "Bewerbungen abschließen?\r\nErgebnisse des Wettbewerbs werden morgen früh bekannt gegeben";

        } else if (Game.Instance._french) {

            txt.text = "Terminer le dépôt des demandes?\r\nLes résultats du concours seront dévoilés demain matin";

        } else if (Game.Instance._spanish) {

            txt.text = "Finalizar la entrega de solicitudes?\r\nLos resultados del concurso serán revelados mañana por la mañana";

        }

        button2.onClick.RemoveAllListeners();
        button2.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();
        });
        button2.onClick.AddListener(() => {
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        });
        
        button1.onClick.RemoveAllListeners();
        button1.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();
        });
        button1.onClick.AddListener(() => {
            // EarlyEndFest runs before any window is closed.
            Game.Instance.tasksSystem.EarlyEndFest();
        });
        button1.onClick.AddListener(() => {
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        });
        button1.onClick.AddListener(() => {
            // The nominations window is closed with its own CloseWindow and its own parent canvas,
            // looked up at click time.
            nomwindow.CloseWindow(nomwindow.gameObject, nomwindow.GetComponentInParent<Canvas>());
        });
    }

    /// <summary>
    /// Confirmation for buying a rival. The cost shown in the panel is the same value later passed
    /// to MergeEnemy.
    /// </summary>
    public void ShowMergeDialog(Player enemy, int cost) {

        cupPanel.gameObject.SetActive(true);
        cupImage.sprite = Game.Instance.miniicons[13];
        // cost is written as a plain number, and no listener in this dialog parses it.
        pintsText.text = cost.ToString();

        allinButton.gameObject.SetActive(false);
        alloutButton.gameObject.SetActive(false);
        oneinButton.gameObject.SetActive(false);
        oneoutButton.gameObject.SetActive(false);

        if (Game.Instance._russian) {

            txt.text = "Купить паб \"" + enemy.company.company_name + "\"?";

        } else if (Game.Instance._english) {

            txt.text = "Buy \"" + enemy.company.company_name + "\"?";

        } else if (Game.Instance._german) {

            txt.text = "Kaufen \"" + enemy.company.company_name + "\"?";

        } else if (Game.Instance._french) {

            txt.text = "Acheter \"" + enemy.company.company_name + "\"?";

        } else if (Game.Instance._spanish) {

            txt.text = "Comprar \"" + enemy.company.company_name + "\"?";

        }

        button2.onClick.RemoveAllListeners();
        button2.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();
        });
        button2.onClick.AddListener(() => {
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        });

        button1.onClick.RemoveAllListeners();
        button1.onClick.AddListener(() => {
            Game.Instance.SpecialClickAudio();
        });
        button1.onClick.AddListener(() => {
            CloseWindow(gameObject, GetComponentInParent<Canvas>());
        });
        button1.onClick.AddListener(() => {
            // MergeEnemy receives the rival player and the cost given when the dialog was opened.
            Game.Instance.player.MergeEnemy(enemy, cost);
        });

    }

}
