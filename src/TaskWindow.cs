/*
 * Builds and closes a modal task window. ShowTaskWindow pauses the game timer and picks one of
 * five layouts: game goal, intro text when num is -1, current task, completed task, or festival
 * failure. It fills the texts in whichever language flag is set on Game.Instance, then wires the
 * close button. Clicking close runs, in listener order, a click sound, CloseWindow, ShowDiaWindow
 * and any NewTask call added for that layout. CloseWindow unregisters and destroys the hosting
 * canvas and the window, then may advance the tutorial infotip chain by num; ShowDiaWindow opens a
 * dialog on a new canvas after the intro.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TaskWindow : MonoBehaviour
{
    /// <summary>
    /// Task index the window shows; -1 selects the intro text. ShowTaskWindow increments it for a
    /// completed task other than 0, and every close listener reads this field when clicked rather
    /// than when added, so the value at click time drives the whole close path.
    /// </summary>
    public int num;

    public Button closeButton;
    public Text infoText;
    /// <summary>
    /// infoPanel holds the long intro text; taskPanel and awardPanel hold the header, task and
    /// award texts used by the other layouts.
    /// </summary>
    public Image infoPanel;
    public RectTransform taskPanel;

    public Text headText;
    public Text headawardText;
    public Text taskText;
    public Text awardText;

    public Image awardPanel;
    
    /// <summary>
    /// Called by the close button with this window's own GameObject and parent canvas. It removes
    /// both, clears the cursor block and may request the next tutorial infotip for task num.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas)
    {
        // If the infotip lives under the same canvas as this window, it is moved to the map canvas
        // first, so destroying the canvas below does not destroy it as a child.
        if (Game.Instance.infotip != null)
        {
            if (gameObject.GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
            {
                Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
            }

        }

        // Only an active canvas is unregistered and destroyed; an inactive one stays in both
        // lists. Dropping it from block_canvas matters because Timer forces a pause while that
        // list is non-empty.
        if (canvas.gameObject.activeInHierarchy)
        {
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            // The canvas named BrewingCanvas is kept alive; only its registration in the two lists
            // is dropped.
            if (canvas.name != "BrewingCanvas")
            {
                Destroy(canvas.gameObject);
            }
        }
        // Clears kursor._blocked on every close.
        Game.Instance.kursor._blocked = false;


        // Unity defers Destroy to the end of the frame, so the later close listeners,
        // ShowDiaWindow and any NewTask, still run on this component.
        if (window != null)
        {
            Destroy(window);
        }

        // Tutorial chain: each branch names the infotip that follows closing the window for task
        // num, normally only when a prerequisite _info flag is set and the target's is clear. For
        // example, num 1 with _info[75] true and _info[76] false sets cur_infotip_number to 76 and
        // calls CheckInfotips.
        if (num == 1 && Game.Instance.tutorialSystem._info[75] && !Game.Instance.tutorialSystem._info[76])
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 76;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
        if (num == 2 && Game.Instance.tutorialSystem._info[86] && !Game.Instance.tutorialSystem._info[87])
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 87;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
        if (num == 3 && Game.Instance.tutorialSystem._info[93] && !Game.Instance.tutorialSystem._info[94])
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 94;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
        if (num == 4 && Game.Instance.tutorialSystem._info[98] && !Game.Instance.tutorialSystem._info[99])
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 99;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
        // Task 5 requests infotip 114 while its flag is clear. After that it requests 104, but
        // only once task_comlete[5] and _info[117] are set and _info[104] is still clear.
        if (num == 5 )
        {
            if(!Game.Instance.tutorialSystem._info[114])
            {
                Game.Instance.tutorialSystem.cur_infotip_number = 114;
                Game.Instance.tutorialSystem.CheckInfotips();
            } else
            {
                if (Game.Instance.tasksSystem.task_comlete[5] && Game.Instance.tutorialSystem._info[117] && !Game.Instance.tutorialSystem._info[104])
                {
                    Game.Instance.tutorialSystem.cur_infotip_number = 104;
                    Game.Instance.tutorialSystem.CheckInfotips();
                }
            }            
        }
        // Task 6 requests 104 first and requests 105 only once _info[104] is set; the else-if
        // keeps both from firing on one close.
        if (num == 6)
        {
            if (Game.Instance.tutorialSystem._info[117] && !Game.Instance.tutorialSystem._info[104])
            {
                Game.Instance.tutorialSystem.cur_infotip_number = 104;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
            else if (Game.Instance.tutorialSystem._info[104] && !Game.Instance.tutorialSystem._info[105])
            {
                Game.Instance.tutorialSystem.cur_infotip_number = 105;
                Game.Instance.tutorialSystem.CheckInfotips();
            }
        }
        if (num == 7 && Game.Instance.tutorialSystem._info[108] && !Game.Instance.tutorialSystem._info[118])
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 118;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
        // Tasks 8 to 11 have no prerequisite flag: the target infotip is requested whenever its
        // own flag is still clear.
        if (num == 8 && !Game.Instance.tutorialSystem._info[120])
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 120;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
        if (num == 9 && !Game.Instance.tutorialSystem._info[121])
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 121;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
        if (num == 10 && !Game.Instance.tutorialSystem._info[124])
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 124;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
        if (num == 11 && !Game.Instance.tutorialSystem._info[113])
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 113;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }
    /// <summary>
    /// Layout choice: _main shows the game goal. Otherwise num -1 shows the intro, _losefest the
    /// festival failure, and _goal the completed version of task num instead of its description. If
    /// no language flag is set, the texts keep whatever they held before.
    /// </summary>
    public void ShowTaskWindow(bool _main, bool _goal, bool _losefest)
    {
        // Pauses the clock; Timer.Update also holds the pause while a blocking canvas is
        // registered.
        Game.Instance.timer._pause = true;
        
        // Listeners are cleared so a reused window does not stack handlers from an earlier call.
        // Order matters: CloseWindow unregisters this canvas before ShowDiaWindow reads
        // active_canvas, and any NewTask listener added further down runs last.
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(delegate { Game.Instance.SpecialClickAudio(); });
        closeButton.onClick.AddListener(delegate { CloseWindow(gameObject, GetComponentInParent<Canvas>()); });
        closeButton.onClick.AddListener(delegate { ShowDiaWindow(); });
        if (_main)
        {
            // Goal layout: a 550x400 box with task and award panels shown and the intro panel
            // hidden.
            GetComponent<RectTransform>().sizeDelta = new Vector2(550f, 400f);
            infoPanel.gameObject.SetActive(false);
            taskPanel.gameObject.SetActive(true);
            awardPanel.gameObject.SetActive(true);
            if (Game.Instance._russian)
            {
                headawardText.text = "Награда";
                
                awardText.text = "Победа в игре";
                taskText.text = "Разорить или поглотить всех конкурентов";
                headText.text = "Цель игры";
            }
            else if (Game.Instance._english)
            {
                headText.text = "Game objective";
                taskText.text = "Ruin or acquire all your competitors";
                headawardText.text = "Award";
                awardText.text = "Victory";
            }
            else if (Game.Instance._german)
            {
                headText.text = "Spiel Ziel";
                taskText.text = "Ruinieren oder kaufen Sie alle Konkurrenten";
                headawardText.text = "Auszeichnung";
                awardText.text = "Sieg";
            }
            else if (Game.Instance._french)
            {
                headText.text = "Objectif du jeu";
                taskText.text = "Ruiner ou acquérir tous vos concurrents";
                headawardText.text = "Récompense";
                awardText.text = "Victoire";
            }
            else if (Game.Instance._spanish)
            {
                headText.text = "Objetivo del juego";
                taskText.text = "Arruine o adquiera a todos sus competidores";
                headawardText.text = "Recompensa";
                awardText.text = "Victoria";
            }
        }
        else
        {
            if (num == -1)
            {
                // Intro layout: a wider 980x450 box showing only the info panel; awardPanel is
                // left as it was.
                GetComponent<RectTransform>().sizeDelta = new Vector2(980f, 450f);
                infoPanel.gameObject.SetActive(true);
                taskPanel.gameObject.SetActive(false);
                if (Game.Instance._russian)
                {
                    infoText.text = "Добро пожаловать в Новоприморск, уютный город на океанском побережье!" +
                        "\r\n\r\nНовоприморск славен своими традициями пивоварения. Многие местные жители уважают и любят пенный напиток. Вы давно хотели открыть здесь маленькую пивоварню, и вот, наконец, ваша мечта сбылась." + 
                        "\r\n\r\nВозможно, когда-нибудь, лежа в гамаке на берегу Новоприморского залива с кружкой изысканного пива, сваренного своими руками, вы будете вспоминать этот день. День начала большого пути к вершинам пивоваренного искусства и бизнеса." +
                        "\r\n\r\nПивоварение - нелегкое ремесло. Но разве могут какие-либо трудности остановить того, кто искренне любит свое дело?!" +
                        "\r\n\r\nВпереди много работы. Удачи, пивовар!";
                } else if (Game.Instance._english)
                {
                    infoText.text = "Welcome to Novoprimorsk, a cozy city located by the ocean!" +
                        "\r\n\r\nNovoprimorsk is well known for its beer-brewing traditions. Many locals love and respect the frothy beverage. It’s been your greatest dream to open a small brewery here for a long time, and that dream has finally come true." +
                        "\r\n\r\nPerhaps there will be a time when you’ll be lying in a hammock on the shore of Novoprimorsk Gulf, a glass of your very own homebrewn beer in your hand, and reminiscing of this special day. The day when you first set foot on the path to the beer-brewing summit." +
                        "\r\n\r\nBrewing is not an easy craft. But are there really any hardships that are truly capable of stopping those who love their trade from the bottom of their heart?" +
                        "\r\n\r\nThere’s plenty of work ahead of you. Good luck, brewer!";
                }
                else if (Game.Instance._german)
                {
                    infoText.text = "Herzlich willkommen in Nowoprimorsk, der gemütlichen Stadt an der Ozeanküste!" +
                        "\r\n\r\nNowoprimorsk ist durch seine Traditionen der Bierbrauerei berühmt. Viele hiesige Leute schätzen und haben das Schaumgetränk gern. Sie wollten schon längst hier eine kleine Brauerei und da ist Ihr Traum endlich wahr geworden." +
                        "\r\n\r\nVielleicht, irgendwann, indem man an der Buchtenküste von Nowoprimorsk mit dem Krug vom delikaten Bier, mit eigenen Händen gekocht, in der Hängematte liegt, werden Sie sich an diesen Tag erinnern. Den Tag des Beginns vom großen Weg auf den Gipfel der Brauereikunst und Brauereibusiness." +
                        "\r\n\r\nDie Bierbrauerei ist kein leichtes Gewerbe. Aber können welche Schwierigkeiten jemanden zurückhalten, wer seine Sache innig liebt?" +
                        "\r\n\r\nVorne gibt es viel Arbeit! Viel Glück, Bierbrauer!";
                }
                else if (Game.Instance._french)
                {
                    infoText.text = "Bienvenue à Novoprimorsk, une ville confortable sur la côte de l'océan!" +
                        "\r\n\r\nNovoprimorsk est célèbre pour ses traditions de brassage. De nombreux habitants respectent et aiment la boisson moussante. Vous avez longtemps voulu ouvrir une petite brasserie ici, et enfin, votre rêve est devenu réalité." +
                        "\r\n\r\nPeut-être un jour, allongé dans un hamac sur les rives de la baie de Novoprimorsky avec une tasse de bière exquise brassée de vos propres mains, vous vous souviendrez de ce jour. La journée a commencé un long voyage vers les sommets de l'art brassicole et des affaires." +
                        "\r\n\r\nLe brassage n'est pas un métier facile. Mais toute difficulté peut-elle arrêter quelqu'un qui aime vraiment son travail?!" +
                        "\r\n\r\nEn face de beaucoup de travail. Bonne chance, brasseur!";
                }
                else if (Game.Instance._spanish)
                {
                    infoText.text = "Bienvenido a Novoprimorsk, una ciudad acogedora en la costa del océano!" +
                        "\r\n\r\nNovoprimorsk es famosa por sus tradiciones de elaboración de cerveza. Muchos lugareños sienten respeto y aman esta espumosa bebida. Hace tiempo que querías abrir una pequeña cervecería aquí, y ahora, finalmente, tu sueño se ha hecho realidad." +
                        "\r\n\r\nQuizás algún día, al estar recostado en una hamaca en la orilla del Golfo de Novoprimorsk con un vaso de exquisita cerveza elaborada por ti mismo, recuerdes este día. El día del inicio de un largo camino a las cimas de la artística elaboración de cerveza y de los negocios." +
                        "\r\n\r\nLa elaboración de cerveza no es una tarea fácil. Pero, acaso pueden las dificultades detener al que ama sinceramente su labor?" +
                        "\r\n\r\nHay mucho trabajo por delante. Buena suerte, cervecero!";
                }
            }
            else
            {
                if (!_losefest)
                {
                    // Task layout: the award text is tasksSystem.award indexed by num, so num must
                    // be a valid index there in both description and completed modes.
                    GetComponent<RectTransform>().sizeDelta = new Vector2(550f, 400f);
                    infoPanel.gameObject.SetActive(false);
                    taskPanel.gameObject.SetActive(true);
                    awardPanel.gameObject.SetActive(true);

                    awardText.text = Game.Instance.tasksSystem.award[num];
                    if (!_goal)
                    {
                        Game.Instance.doptaskButton.gameObject.SetActive(true);
                        // Outside the tutorial, task 0 uses a built-in pub-opening text; in the
                        // tutorial it reads task_text[0] like every other task.
                        if (!Game.Instance.tutorialSystem._tutorial && num == 0)
                        {
                            if (Game.Instance._russian)
                            {
                                taskText.text = "Открыть новый паб в Больших Бодунах";
                            }
                            else if (Game.Instance._english)
                            {
                                taskText.text = "Open a new pub in Big Mugs";
                            }
                            else if (Game.Instance._german)
                            {
                                taskText.text = "Öffnen Sie eine neue Kneipe in Großebecherburg";
                            }
                            else if (Game.Instance._french)
                            {
                                taskText.text = "Ouvrir un nouveau pub à Hameau-Grandes-Chopes";
                            }
                            else if (Game.Instance._spanish)
                            {
                                taskText.text = "Abrir un nuevo pub en Tazas Grandes";
                            }
                        }
                        else
                        {
                            taskText.text = Game.Instance.tasksSystem.task_text[num];
                        }
                        if (Game.Instance._russian)
                        {
                            headawardText.text = "Награда";
                            headText.text = "Задание";
                        }
                        else if (Game.Instance._english)
                        {
                            headawardText.text = "Award";
                            headText.text = "Objective";
                        }
                        else if (Game.Instance._german)
                        {
                            headawardText.text = "Auszeichnung";
                            headText.text = "Ziel";
                        }
                        else if (Game.Instance._french)
                        {
                            headawardText.text = "Récompense";
                            headText.text = "Objectif";
                        }
                        else if (Game.Instance._spanish)
                        {
                            headawardText.text = "Recompensa";
                            headText.text = "Objetivo";
                        }
                        
                        // Progress suffixes are appended after the task text is set. Task 8 shows
                        // player.ft_income truncated to int against 15000, e.g. 12345.8 gives (
                        // 12345 / 15000 ). Task 9 shows the player's CompanyValue against 175000.
                        if (num == 8)
                        {
                            taskText.text += "\r\n( " + ((int)Game.Instance.player.ft_income).ToString() + " / 15000 )";
                        }
                        else if (num == 9)
                        {
                            taskText.text += "\r\n( " + ((int)Game.Instance.tasksSystem.CompanyValue(Game.Instance.player)).ToString() + " / 175000 )";
                        }
                    }
                    else
                    {
                        if (Game.Instance._russian)
                        {
                            headawardText.text = "Награда";
                            headText.text = "Задание выполнено";
                            taskText.text = "Вы успешно выполнили задание!";
                        }
                        else if (Game.Instance._english)
                        {
                            headawardText.text = "Award";
                            headText.text = "Objective completed";
                            taskText.text = "You have successfully completed the objective!";
                        }
                        else if (Game.Instance._german)
                        {
                            headawardText.text = "Auszeichnung";
                            headText.text = "Ziel abgeschlossen";
                            taskText.text = "Sie haben die Ziel erfolgreich abgeschlossen!";
                        }
                        else if (Game.Instance._french)
                        {
                            headawardText.text = "Récompense";
                            headText.text = "Objectif atteint";
                            taskText.text = "Vous avez terminé avec succès l'objectif!";
                        }
                        else if (Game.Instance._spanish)
                        {
                            headawardText.text = "Recompensa";
                            headText.text = "Objetivo completado";
                            taskText.text = "Usted ha completado con éxito el objetivo!";
                        }
                        // Task 0 keeps num at 0 and queues NewTask(num + 1), which reads num at
                        // click time and so asks for task 1. Any other completed task increments
                        // num, so CloseWindow, ShowDiaWindow and the listeners below see the next
                        // number; completing task 2 makes num 3.
                        if (num == 0)
                        {
                            closeButton.onClick.AddListener(delegate { Game.Instance.NewTask(num + 1); });
                        }
                        else
                        {
                            num++;
                        }
                        // Outside the tutorial, the incremented num picks a follow-up: 2, 3 and 4
                        // always queue NewTask(num), and 6 queues it only once task_comlete[5] is
                        // set. Other values add nothing.
                        if (!Game.Instance.tutorialSystem._tutorial)
                        {
                            if (num == 2)
                            {
                                closeButton.onClick.AddListener(delegate { Game.Instance.NewTask(num); });
                            }
                            else
                            if (num == 3)
                            {
                                // Moving on to task 3 hides map2 and calls CameraMove.SetCamera on
                                // the map camera after the change.
                                Game.Instance.map2.gameObject.SetActive(false);
                                Game.Instance.mapCamera.GetComponent<CameraMove>().SetCamera();

                                closeButton.onClick.AddListener(delegate { Game.Instance.NewTask(num); });
                            }
                            else
                            if (num == 4)
                            {
                                Game.Instance.map1.gameObject.SetActive(false);
                                Game.Instance.mapCamera.GetComponent<CameraMove>().SetCamera();
                                // Moving on to task 4 hides map1 and reveals the first pub
                                // waypoint of enemies 0 through 5, enabling its collider and
                                // scaling it to 0.8. This needs Game.Instance.enemies to hold at
                                // least six entries, each with a pub.
                                for (int i = 0; i < 6; i++)
                                {
                                    Game.Instance.enemies[i].pubs[0].waypoint.gameObject.SetActive(true);
                                    Game.Instance.enemies[i].pubs[0].waypoint.GetComponent<BoxCollider2D>().enabled = true;
                                    Game.Instance.enemies[i].pubs[0].waypoint.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                                }


                                closeButton.onClick.AddListener(delegate { Game.Instance.NewTask(num); });
                            }
                            else
                            if (num == 6)
                            {
                                if (Game.Instance.tasksSystem.task_comlete[5])
                                {
                                    closeButton.onClick.AddListener(delegate { Game.Instance.NewTask(num); });
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Failure layout: a shorter 550x270 box with the award panel hidden. num is
                    // not incremented here, so CloseWindow runs its num 5 tutorial branch.
                    GetComponent<RectTransform>().sizeDelta = new Vector2(550f, 270f);
                    infoPanel.gameObject.SetActive(false);
                    taskPanel.gameObject.SetActive(true);
                    awardPanel.gameObject.SetActive(false);

                    if (Game.Instance._russian)
                    {
                        
                        headText.text = "Задание провалено";
                        taskText.text = "К сожалению, вам не удалось победить хотя бы в двух номинациях фестивального конкурса!";
                    }
                    else if (Game.Instance._english)
                    {
                        
                        headText.text = "Objective failed";
                        taskText.text = "Unfortunately, you failed to win at least two nominations of the festival contest!";
                    }
                    else if (Game.Instance._german)
                    {
                        headText.text = "Ziel verfehlt";
                        taskText.text = "Leider haben Sie es nicht geschafft, mindestens zwei Nominierungen des Festival-Wettbewerbs zu gewinnen!";
                    }
                    else if (Game.Instance._french)
                    {
                        headText.text = "L'objectif a échoué";
                        taskText.text = "Malheureusement, vous n'avez pas réussi à gagner au moins deux nominations au concours du festival!";
                    }
                    else if (Game.Instance._spanish)
                    {
                        headText.text = "El objetivo falló";
                        taskText.text = "Desafortunadamente, no lograste ganar al menos dos nominaciones para el concurso de festivales!";
                    }
                    if (!Game.Instance.tutorialSystem._tutorial)
                    {
                        // A failed task 5 still advances: outside the tutorial, closing queues
                        // NewTask(num + 1), which is task 6.
                        if (num == 5)
                        {
                            closeButton.onClick.AddListener(delegate { Game.Instance.NewTask(num + 1); });
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Opens the dialog that follows the intro and does nothing unless num is -1. It runs as a
    /// close listener after CloseWindow, so the intro canvas is already out of active_canvas.
    /// </summary>
    public void ShowDiaWindow ()
    {
        if (num == -1)
        {
            Canvas _dwindow;
            _dwindow = Instantiate(Game.Instance.wCanvas);
            _dwindow.renderMode = RenderMode.ScreenSpaceCamera;
            // The new canvas renders through the first active camera among map, main menu and
            // brewing, checked in that order. If none is active, worldCamera keeps the value from
            // wCanvas.
            if (Game.Instance.mapCamera.gameObject.activeInHierarchy)
            {
                _dwindow.worldCamera = Game.Instance.mapCamera;
            }
            else if (Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
            {
            _dwindow.worldCamera = Game.Instance.mainmenuCamera;
             }
            else if (Game.Instance.brewingCamera.gameObject.activeInHierarchy)
            {
            _dwindow.worldCamera = Game.Instance.brewingCamera;
            }
            
            _dwindow.planeDistance = 1;
            // Registering in block_canvas keeps Timer paused while the dialog is open.
            Game.Instance.active_canvas.Add(_dwindow);
            Game.Instance.block_canvas.Add(_dwindow);
            // The new canvas is last in active_canvas, so Count - 2 is the canvas beneath it, and
            // the dialog sorts 10 above it (210 gives 220). When it is alone, it starts at 210.
            if (Game.Instance.active_canvas.Count > 1)
            {
                _dwindow.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 2].sortingOrder;
            } else
            {
                _dwindow.sortingOrder = 210;
            }

            // Scales with screen size from the map canvas reference resolution, matching on height
            // only (matchWidthOrHeight 1).
            _dwindow.GetComponent<CanvasScaler>().uiScaleMode = UnityEngine.UI.CanvasScaler.ScaleMode.ScaleWithScreenSize;
            _dwindow.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
            _dwindow.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;

            GameObject _window;
            _window = Instantiate(Game.Instance.dialogWindowPrefab, _dwindow.transform);
            DialogWindow _dialog = _window.GetComponent<DialogWindow>();
            // The canvas is activated before ShowDialogWindow receives it, together with the
            // tutorial system's GameObject.
            _dwindow.gameObject.SetActive(true);
            _dialog.ShowDialogWindow(_dwindow, Game.Instance.tutorialSystem.gameObject, null, null);
        }
    }
}
