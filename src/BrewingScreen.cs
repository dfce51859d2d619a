/*
 * Runs the brewing minigame. StartBrewingScreenLoad resets state, lays out the gauges for the
 * sort's difficulty and starts a coroutine chain: BrewingScreenLoad slides the camera in, then
 * EndScreenLoad activates the gauges and spawns the picture. Once loading is done, and if tutorial
 * flag 27 is set, a Space press starts brewing. While brewing, Update samples every active gauge
 * each frame into lists. After the arrow finishes its turn the green lamp lights, and a second
 * Space press calls StopBrewing, which halts the gauges and has PrepareBeer turn the samples into
 * a Beer, update production stats and hand it to the kettle.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class BrewingScreen : MonoBehaviour
{   
    public SpriteRenderer backSprite;
    /// <summary>
    /// Set by StartBrewingScreenLoad and read later by EndScreenLoad, Update and PrepareBeer, so
    /// that method must run before any of them.
    /// </summary>
    public BeerSort sort_brew;
    public int pints_brew;
    public BrewingKettle kettle_brew;
    /// <summary>
    /// Fixed gauge slots. Which of them are shown, and added to the lists below, depends on
    /// sort_brew.difficult.
    /// </summary>
    public AlcoController alcoController1;
    public AlcoController alcoController2;
    public AlcoController alcoController3;
    public AlcoController alcoController4;
    public SweetController sweetController1;
    public SweetController sweetController2;
    public SweetController sweetController3;
    public SweetController sweetController4;
    /// <summary>
    /// Only the active gauges. Both lists are emptied at load start and filled in EndScreenLoad;
    /// Update, StopBrewing and ControllersDownNum iterate them, so they do nothing until
    /// EndScreenLoad has run.
    /// </summary>
    public List<AlcoController> alcoControllers = new List<AlcoController>();
    public List<SweetController> sweetControllers = new List<SweetController>();

    /// <summary>
    /// Samples from every frame of brewing: one value per gauge per frame, so their length grows
    /// with frame rate and brewing time. PrepareBeer reduces each with picture.Srednee.
    /// </summary>
    public List<int> alcolist = new List<int>();
    public List<int> sweetlist = new List<int>();
    public List<int> crealist = new List<int>();
    public List<int> quallist = new List<int>();

    public GameObject arrow_decor;
    public GameObject crane_decor;

    public GameObject kettleSprite;
    /// <summary>
    /// The gray lamp shows until the arrow completes its turn; the green lamp then enables the
    /// finishing Space press and narrows which quality samples Update logs.
    /// </summary>
    public GameObject lampSprite2;
    public GameObject greenlampSprite;

    public AudioSource timerAudio;

    /// <summary>
    /// Created in EndScreenLoad with qualText set to "100". Update and PrepareBeer int.Parse that
    /// text, so it must always hold an integer.
    /// </summary>
    public BeerPicture picture;

    /// <summary>
    /// ftuCor and ftdCor start each other in a loop, so hiding the prompt needs both stopped; bsCor
    /// is the boiling-sound loop stopped in PrepareBeer.
    /// </summary>
    private Coroutine corAR;
    private Coroutine bsCor;
    public Coroutine ftuCor;
    private Coroutine ftdCor;

    /// <summary>
    /// _brewingScreenLoaded gates the first Space press. _isBrewing turns true on that press.
    /// _brewingEnd turns true on the finishing press and stops sampling.
    /// </summary>
    public bool _brewingScreenStart;
    private bool _brewingScreenLoaded;
    public bool _isBrewing;
    public bool _brewingEnd;

    public UnityEngine.UI.Image flashbutton;
    public Text flashbuttonText;

    public void Start()
    {
        // Returns the screen to idle: gray lamp on, all flags cleared, flashing stopped before its
        // handles are dropped, prompt hidden and arrow straightened.
        greenlampSprite.gameObject.SetActive(false);
        lampSprite2.gameObject.SetActive(true);
        _brewingScreenStart = false;
        _brewingScreenLoaded = false;
        _isBrewing = false;
        _brewingEnd = false;
        if (ftuCor != null) StopCoroutine(ftuCor);
        if (ftdCor != null) StopCoroutine(ftdCor);
        flashbutton.gameObject.SetActive(false);
        bsCor = null;
        ftuCor = null;
        ftdCor = null;
        arrow_decor.transform.rotation = Quaternion.identity;
    }

    public void Update()
    {
        // Each step runs inside try: any exception is appended to ERROR.txt under
        // Application.dataPath, but only if that file already exists, and the app then quits
        // (Unity ignores Application.Quit in the editor).
        try
        {
            // Sampling happens only between the start press and the finishing press.
            if (_isBrewing && !_brewingEnd)
            {
                foreach (AlcoController contr in alcoControllers)
                {
                    // This gauge is matched by GameObject name; it feeds crealist instead of
                    // alcolist. Renaming the object in the scene changes which list it feeds.
                    if (contr.gameObject.name == "AlcoController4")
                    {
                        crealist.Add(contr.CheckValue(sort_brew)); //списки данных, лог для среднего резульатата потом
                        // && binds tighter than ||. With the lamp off, every quality reading is
                        // logged. With the lamp on, only readings below the displayed score are
                        // logged, e.g. with qualText "80", a 75 is added and an 85 is skipped.
                        if (!greenlampSprite.gameObject.activeInHierarchy || greenlampSprite.gameObject.activeInHierarchy && contr.CheckQuality() < int.Parse(picture.qualText.text)) //если зелёная лампа горит, то только меньшие значения заносим
                        {
                            quallist.Add(contr.CheckQuality());
                        }
                    }
                    else
                    {
                        alcolist.Add(contr.CheckValue(sort_brew));
                        if (!greenlampSprite.gameObject.activeInHierarchy || greenlampSprite.gameObject.activeInHierarchy && contr.CheckQuality() < int.Parse(picture.qualText.text))
                        {
                            quallist.Add(contr.CheckQuality());
                        }
                    }
                }
                foreach (SweetController cont in sweetControllers)
                {
                    // As with AlcoController4, the sweet gauge named SweetController2 feeds
                    // crealist instead of sweetlist.
                    if (cont.gameObject.name == "SweetController2")
                    {
                        crealist.Add(cont.CheckValue(sort_brew));
                        if (!greenlampSprite.gameObject.activeInHierarchy || greenlampSprite.gameObject.activeInHierarchy && cont.CheckQuality() < int.Parse(picture.qualText.text))
                        {
                            quallist.Add(cont.CheckQuality());
                        }
                    }
                    else
                    {
                        sweetlist.Add(cont.CheckValue(sort_brew));
                        if (!greenlampSprite.gameObject.activeInHierarchy || greenlampSprite.gameObject.activeInHierarchy && cont.CheckQuality() < int.Parse(picture.qualText.text))
                        {
                            quallist.Add(cont.CheckQuality());
                        }
                    }
                }
            }

            // The finishing press is checked before the early return below so it still runs while
            // _isBrewing is true. It needs the green lamp, which ArrowRotateCor lights seconds
            // after the start, so one press cannot both start and end a brew.
            if (Input.GetKeyDown(KeyCode.Space) && _isBrewing && !_brewingEnd && greenlampSprite.gameObject.activeInHierarchy)
            {
                _brewingEnd = true;
                foreach (AlcoController contr in alcoControllers)
                {
                    if (contr.contr.GetComponent<Controller>().crCor != null)
                    {
                        StopCoroutine(contr.contr.GetComponent<Controller>().crCor);
                    }
                }
                foreach (SweetController cont in sweetControllers)
                {
                    if (cont.contr.GetComponent<Controller>().crCor != null)
                    {
                        StopCoroutine(cont.contr.GetComponent<Controller>().crCor);
                    }
                }
                // StopBrewing stops these same crCor coroutines again and also nulls their
                // handles.
                StopBrewing();
            }

            // Nothing below runs until EndScreenLoad has finished, or once brewing has begun.
            if (!_brewingScreenLoaded || _isBrewing) return;

            if (_brewingScreenLoaded && Game.Instance.tutorialSystem._info[27] && Input.GetKeyDown(KeyCode.Space))
            {
                _isBrewing = true;
                if (ftuCor != null) StopCoroutine(ftuCor);
                if (ftdCor != null) StopCoroutine(ftdCor);
                flashbutton.gameObject.SetActive(false);
                // The arrow turn must finish before the green lamp allows the finishing press.
                ArrowRotate();
                StartBrewing();
            }
        }
        catch (Exception e)
        {
            if (File.Exists(Application.dataPath + @"/ERROR.txt"))
            {
                StreamWriter sw;

                FileInfo t = new FileInfo(Application.dataPath + @"/ERROR.txt");
                sw = t.AppendText();
                sw.WriteLine("\r\n\r\n" + e.ToString());
                sw.Close();
            }
            Application.Quit();
        }
    }

    public void StartBrewingScreenLoad(BeerSort bsort, BrewingKettle bkettle, int bpints)
    {
        Game.Instance.audioSource.PlayOneShot(Game.Instance.go_to_brewery_audio, Game.Instance.sound_volume * 3f);
        Cursor.visible = false;

        if (Game.Instance.active_canvas.Count > 0)
        {
            // Puts the brewing canvas 100 above the last active canvas, e.g. 50 becomes 150.
            Game.Instance.brewingCanvas.sortingOrder = Game.Instance.active_canvas[Game.Instance.active_canvas.Count - 1].sortingOrder + 100;
        }
        // Hides an open tooltip so it does not overlap the screen.
        if (Game.Instance.tooltipCanvas.GetComponent<TooltipSystem>()._showTooltip)
        {
            Game.Instance.tooltipCanvas.GetComponent<TooltipSystem>().tooltip.gameObject.SetActive(false);
        }

        _brewingScreenStart = true;
        _brewingScreenLoaded = false;
        _isBrewing = false;
        _brewingEnd = false;

        if (ftuCor != null) StopCoroutine(ftuCor);
        if (ftdCor != null) StopCoroutine(ftdCor);
        flashbutton.gameObject.SetActive(false);

        // Scales the current music volume rather than setting it, so two loads in a row leave 0.55
        // × 0.55 ≈ 0.30 of the original; nothing in this file restores it.
        Game.Instance.musicSource.volume = Game.Instance.musicSource.volume * 0.55f;

        alcoControllers.Clear();
        sweetControllers.Clear();

        alcolist.Clear();
        sweetlist.Clear();
        crealist.Clear();
        quallist.Clear();

        // Straightens every gauge's pointer, including those that will stay hidden.
        alcoController1.contr.transform.rotation = Quaternion.identity;
        alcoController2.contr.transform.rotation = Quaternion.identity;
        alcoController3.contr.transform.rotation = Quaternion.identity;
        alcoController4.contr.transform.rotation = Quaternion.identity;
        sweetController1.contr.transform.rotation = Quaternion.identity;
        sweetController2.contr.transform.rotation = Quaternion.identity;
        sweetController3.contr.transform.rotation = Quaternion.identity;
        sweetController4.contr.transform.rotation = Quaternion.identity;

        // Every gauge is hidden here; EndScreenLoad re-enables only the set for the difficulty.
        alcoController1.gameObject.SetActive(false);
        alcoController2.gameObject.SetActive(false);
        alcoController3.gameObject.SetActive(false);
        alcoController4.gameObject.SetActive(false);
        sweetController1.gameObject.SetActive(false);
        sweetController2.gameObject.SetActive(false);
        sweetController3.gameObject.SetActive(false);
        sweetController4.gameObject.SetActive(false);

        greenlampSprite.gameObject.SetActive(false);
        lampSprite2.gameObject.SetActive(true);

        arrow_decor.transform.rotation = Quaternion.identity;

        sort_brew = bsort;
        kettle_brew = bkettle;
        pints_brew = bpints;
        // Starting crane angle; CraneRotate turns it from here at the end of brewing.
        crane_decor.transform.eulerAngles = new Vector3(0, 0, -15);
        
        // Places gauges in rows 1.3 units apart, alcohol on the left at x -3.6 and sweetness on
        // the right at 3.6. Difficulty 1 centers two alcohol gauges; 2–3 use two per side; 4–5 use
        // three; any other value uses four. Some slots are placed but later left hidden, e.g.
        // difficulty 2 positions two sweet gauges but shows one.
        if (sort_brew.difficult == 1)//раскладка датчиков
        {
            alcoController1.transform.position = new Vector3(-0.5f, 0.4f, 0);
            alcoController2.transform.position = new Vector3(-0.5f, -0.9f, 0);
        }
        else if (sort_brew.difficult == 2 || sort_brew.difficult == 3)
        {
            alcoController1.transform.position = new Vector3(-3.6f, 0.4f, 0);
            alcoController2.transform.position = new Vector3(-3.6f, -0.9f, 0);
            sweetController1.transform.position = new Vector3(3.6f, -0.25f, 0);
            sweetController2.transform.position = new Vector3(3.6f, -1.55f, 0);
        }
        else if (sort_brew.difficult == 4 || sort_brew.difficult == 5)
        {
            alcoController1.transform.position = new Vector3(-3.6f, 1.05f, 0);
            alcoController2.transform.position = new Vector3(-3.6f, -0.25f, 0);
            alcoController3.transform.position = new Vector3(-3.6f, -1.55f, 0);
            sweetController1.transform.position = new Vector3(3.6f, 0.4f, 0);
            sweetController2.transform.position = new Vector3(3.6f, -0.9f, 0);
            sweetController3.transform.position = new Vector3(3.6f, -2.2f, 0);
        }
        else
        {
            alcoController1.transform.position = new Vector3(-3.6f, 1.7f, 0);
            alcoController2.transform.position = new Vector3(-3.6f, 0.4f, 0);
            alcoController3.transform.position = new Vector3(-3.6f, -0.9f, 0);
            alcoController4.transform.position = new Vector3(-3.6f, -2.2f, 0);
            sweetController1.transform.position = new Vector3(3.6f, 1.05f, 0);
            sweetController2.transform.position = new Vector3(3.6f, -0.25f, 0);
            sweetController3.transform.position = new Vector3(3.6f, -1.55f, 0);
            sweetController4.transform.position = new Vector3(3.6f, -2.85f, 0);
        }

        StartCoroutine(BrewingScreenLoad());
    }

    //Загрузка
    private IEnumerator BrewingScreenLoad()
    {
        // Moves only toward x 0 at 9 units per second, e.g. from x 18 about 2 s. The loop exits on
        // exact equality, which works because MoveTowards lands exactly on the target once it is
        // in reach.
        yield return new WaitForSeconds(0.5f);
        while (Game.Instance.brewingCamera.transform.position.x != 0)
        {
            Game.Instance.brewingCamera.transform.position = Vector3.MoveTowards(Game.Instance.brewingCamera.transform.position, new Vector3(0, 0, -10), 9f * Time.deltaTime);
            yield return new WaitForEndOfFrame();
            if (Game.Instance.brewingCamera.transform.position.x == 0) break;
        }
        StartCoroutine(EndScreenLoad());
    }

    private IEnumerator EndScreenLoad()
    {
        // Difficulty decides the gauges shown: 1 gives two alcohol; 2 adds one sweet; 3 two sweet;
        // 4 three alcohol and two sweet; 5 three and three; 6 four and three; 7–8 four and four.
        // Any other value leaves only the first two alcohol gauges.
        yield return new WaitForSeconds(1f);

        alcoController1.gameObject.SetActive(true);
        alcoController2.gameObject.SetActive(true);
        alcoControllers.Add(alcoController1);
        alcoControllers.Add(alcoController2);

        if (sort_brew.difficult == 2) //появление доп. шкал в зависимости от сложности сорта, см.справочник сортов пива
        {
            sweetController1.gameObject.SetActive(true);
            sweetControllers.Add(sweetController1);
        }
        else if (sort_brew.difficult == 3)
        {
            sweetController1.gameObject.SetActive(true);
            sweetControllers.Add(sweetController1);
            sweetController2.gameObject.SetActive(true);
            sweetControllers.Add(sweetController2);
        }
        else if (sort_brew.difficult == 4)
        {
            sweetController1.gameObject.SetActive(true);
            sweetControllers.Add(sweetController1);
            sweetController2.gameObject.SetActive(true);
            sweetControllers.Add(sweetController2);
            alcoController3.gameObject.SetActive(true);
            alcoControllers.Add(alcoController3);
        }
        else if (sort_brew.difficult == 5)
        {
            sweetController1.gameObject.SetActive(true);
            sweetControllers.Add(sweetController1);
            sweetController2.gameObject.SetActive(true);
            sweetControllers.Add(sweetController2);
            alcoController3.gameObject.SetActive(true);
            alcoControllers.Add(alcoController3);
            sweetController3.gameObject.SetActive(true);
            sweetControllers.Add(sweetController3);
        }
        else if (sort_brew.difficult == 6)
        {
            sweetController1.gameObject.SetActive(true);
            sweetControllers.Add(sweetController1);
            sweetController2.gameObject.SetActive(true);
            sweetControllers.Add(sweetController2);
            alcoController3.gameObject.SetActive(true);
            alcoControllers.Add(alcoController3);
            sweetController3.gameObject.SetActive(true);
            sweetControllers.Add(sweetController3);
            alcoController4.gameObject.SetActive(true);
            alcoControllers.Add(alcoController4);
        }
        else if (sort_brew.difficult == 7 || sort_brew.difficult == 8)
        {
            sweetController1.gameObject.SetActive(true);
            sweetControllers.Add(sweetController1);
            sweetController2.gameObject.SetActive(true);
            sweetControllers.Add(sweetController2);
            alcoController3.gameObject.SetActive(true);
            alcoControllers.Add(alcoController3);
            sweetController3.gameObject.SetActive(true);
            sweetControllers.Add(sweetController3);
            alcoController4.gameObject.SetActive(true);
            alcoControllers.Add(alcoController4);
            sweetController4.gameObject.SetActive(true);
            sweetControllers.Add(sweetController4);
        }

        // Runs after the lists are built, so only the visible gauges get initialized.
        AlcoScalesInit();
        SweetScalesInit();

        Game.Instance.tasksSystem.manual_counter++;

        // Looks up the canvas by object name; the picture spawns at y 150 and PictureMove drops it
        // to -45.
        picture = Instantiate(Game.Instance.picturePrefab, GameObject.Find("BrewingCanvas").transform).GetComponent<BeerPicture>();
        picture.GetComponent<RectTransform>().anchoredPosition = new Vector2(-210, 150);
        picture.logoIcon.sprite = sort_brew.logoSprite;
        picture.nameText.text = sort_brew.sort_name;
        picture.qualText.text = "100";
        picture.qualText.color = new Color(0, 0.7f, 0, 1);

        StartCoroutine(PictureMove());

        // If no language flag is set, the label keeps its previous text.
        if (Game.Instance._russian)
        {
            flashbuttonText.text = "Пробел";
        }
        else if (Game.Instance._english)
        {
            flashbuttonText.text = "Space";
        }
        else if (Game.Instance._german)
        {
            flashbuttonText.text = "Leertaste";
        }
        else if (Game.Instance._french)
        {
            flashbuttonText.text = "Barre d'espace";
        }
        else if (Game.Instance._spanish)
        {
            flashbuttonText.text = "Barra espaciadora";
        }

        // The same flag 27 gates the start press in Update, so the prompt is shown only when that
        // press works.
        if (Game.Instance.tutorialSystem._info[27])
        {
            flashbutton.gameObject.SetActive(true);
            ftuCor = StartCoroutine(FlashButtonUp());
        }
        else
        {
            flashbutton.gameObject.SetActive(false);
        }

        // Only now does Update accept the start press; the cursor hidden at load start is shown
        // again.
        _brewingScreenLoaded = true;
        Cursor.visible = true;

        // Shows infotip 24 once infotip 23 has been seen and 24 has not.
        if (Game.Instance.tutorialSystem._info[23] && !Game.Instance.tutorialSystem._info[24])
        {
            Game.Instance.tutorialSystem.cur_infotip_number = 24;
            Game.Instance.tutorialSystem.CheckInfotips();
        }
    }

    private IEnumerator PictureMove()
    {
        // Slides at 1500 units per second; 195 units from y 150 to -45 take about 0.13 s. The null
        // check ends the loop if the picture is destroyed mid-move.
        while (picture != null && picture.GetComponent<RectTransform>().anchoredPosition.y != -45)
        {
            picture.GetComponent<RectTransform>().anchoredPosition = Vector3.MoveTowards(picture.GetComponent<RectTransform>().anchoredPosition, new Vector3(-210, -45, 0), 1500 * Time.deltaTime);
            yield return new WaitForEndOfFrame();
        }
    }

    private void AlcoScalesInit()
    {
        foreach (AlcoController alcoController in alcoControllers)
        {
            // Gives each active gauge the chosen sort's settings.
            alcoController.ScalesInit(sort_brew);
        }
    }

    private void SweetScalesInit()
    {
        foreach (SweetController sweetController in sweetControllers)
        {
            sweetController.ScalesInit(sort_brew);
        }
    }

    private void StartBrewing()
    {
        // Removes any open infotip along with its aim, and unblocks the cursor it blocked.
        if (Game.Instance.infotip != null)
        {
            if (Game.Instance.infotip.aim != null) Destroy(Game.Instance.infotip.aim);
            Game.Instance.kursor._blocked = false;
            Destroy(Game.Instance.infotip.gameObject); //декларация начала варки
        }

        timerAudio.PlayOneShot(Game.Instance.timer_audio, Game.Instance.sound_volume * 0.1f);
        // The handle is kept so PrepareBeer can stop the loop.
        bsCor = StartCoroutine(BoilingSound());
    }

    /// <summary>
    /// Starts the next clip one second before the previous one ends, so clips overlap by about a
    /// second, e.g. a 5 s loop clip is replayed every 4 s. It runs until stopped in PrepareBeer.
    /// </summary>
    private IEnumerator BoilingSound() //звук варки циклично с нужной задержкой
    {
        GetComponent<AudioSource>().PlayOneShot(Game.Instance.boiling_start_audio, Game.Instance.sound_volume);
        yield return new WaitForSeconds(Game.Instance.boiling_start_audio.length - 1);
        while (true)
        {
            GetComponent<AudioSource>().PlayOneShot(Game.Instance.boiling_loop_audio, Game.Instance.sound_volume);

            yield return new WaitForSeconds(Game.Instance.boiling_loop_audio.length - 1);
        }
    }

    private void StopBrewing()
    {
        foreach (AlcoController contr in alcoControllers)
        {
            // Halts the gauges before their coroutines are stopped below.
            contr.SliderStop();
        }
        foreach (SweetController cont in sweetControllers)
        {
            cont.SliderStop();
        }
        if (ftdCor != null) StopCoroutine(ftdCor);
        if (ftuCor != null) StopCoroutine(ftuCor);
        flashbutton.gameObject.SetActive(false);
        // Nulling each handle after stopping lets ControllersDownNum, which tests corSD for null,
        // return zero afterwards.
        foreach (AlcoController contr in alcoControllers)
        {
            if (contr.corSD != null)
            {
                StopCoroutine(contr.corSD);
                contr.corSD = null;
            }
            if (contr.corSU != null)
            {
                StopCoroutine(contr.corSU);
                contr.corSU = null;
            }
            if (contr.contr.GetComponent<Controller>().crCor != null)
            {
                StopCoroutine(contr.contr.GetComponent<Controller>().crCor);
                contr.contr.GetComponent<Controller>().crCor = null;
            }
        }
        foreach (SweetController cont in sweetControllers)
        {
            if (cont.corSD != null)
            {
                StopCoroutine(cont.corSD);
                cont.corSD = null;
            }
            if (cont.corSU != null)
            {
                StopCoroutine(cont.corSU);
                cont.corSU = null;
            }
            if (cont.contr.GetComponent<Controller>().crCor != null)
            {
                StopCoroutine(cont.contr.GetComponent<Controller>().crCor);
                cont.contr.GetComponent<Controller>().crCor = null;
            }
        }
        // Stops the arrow if it is still turning, then plays the crane animation while the beer is
        // made.
        if (corAR != null) StopCoroutine(corAR);
        StartCoroutine(CraneRotate());
        PrepareBeer();
    }

    private void PrepareBeer()
    {
        // The boiling loop is stopped only if the AudioSource is playing at this moment.
        if (GetComponent<AudioSource>().isPlaying)
        {
            StopCoroutine(bsCor);
            bsCor = null;
            GetComponent<AudioSource>().Stop();
            GetComponent<AudioSource>().loop = false;
        }

        // Skill and worker experience raise this value and impurity lowers it, e.g. level 2, xp 10
        // and impurity 1 give 4 + 3 − 1 = 6. It is shown rounded to two decimals in the ready-beer
        // window.
        float quality_multiply = 2 * Game.Instance.player.skills[3].current_level + 0.3f * kettle_brew.worker.xp[0] - kettle_brew.impurity; //качество варки влияет на качество пива

        Beer nb = Instantiate(Game.Instance.beerPrefab, GameObject.Find("Beers").transform).GetComponent<Beer>();
        nb.beer_alcohol = picture.Srednee(alcolist);
        if (Game.Instance._russian) nb.beer_note = "Для заметок";
        else if (Game.Instance._english || Game.Instance._french) nb.beer_note = "Note";
        else if (Game.Instance._german) nb.beer_note = "Notiz";
        else if (Game.Instance._spanish) nb.beer_note = "Nota";

        // When the sort's sweetness range has equal bounds, its fixed value is used and the
        // samples are ignored; the same holds for creativity below.
        if (sort_brew.sort_sweetness[0] != sort_brew.sort_sweetness[1])
        {
            nb.beer_sweetness = picture.Srednee(sweetlist);
        }
        else
        {
            nb.beer_sweetness = sort_brew.sort_sweetness[0];
        }
        if (sort_brew.sort_creativity[0] != sort_brew.sort_creativity[1])
        {
            nb.beer_creativity = picture.Srednee(crealist);
        }
        else
        {
            nb.beer_creativity = sort_brew.sort_creativity[0];
        }
        // Displayed score minus impurity plus the skill bonus, with the xp part truncated, e.g. 80
        // − 5 + 4 + (int)2.1 = 81. The sort is chosen before clamping: a raw −10 gives sorts[0]
        // and is then clamped to 0.
        nb.quality = int.Parse(picture.qualText.text) - kettle_brew.impurity + 2 * Game.Instance.player.skills[3].current_level + (int)(0.3f * kettle_brew.worker.xp[0]);//влияние скила на качество
        if (nb.quality < 50) nb.sort = Game.Instance.sorts[0];
        else nb.sort = sort_brew;
        if (nb.quality < 0) nb.quality = 0;
        if (nb.quality > 100) nb.quality = 100;
        // Name, price and shelf life come from the resulting sort, so below 50 they are those of
        // sorts[0].
        nb.beer_name = nb.sort.sort_name;
        nb.current_price = nb.sort.fix_price;
        nb.current_srok = nb.sort.fix_srok;
        nb.author = Game.Instance.player.company;
        nb.pints = pints_brew;
        Game.Instance.player.AddSuslo(nb);

        // Pints are added to one bucket: sorts[0] counts as swill, categories 0–2 as cheap,
        // selected and elite, and any other category as exclusive.
        if (nb.sort == Game.Instance.sorts[0])
        {
            Game.Instance.player.cur_day_produce_swill += nb.pints;
            Game.Instance.player.cur_week_produce_swill += nb.pints;
            Game.Instance.player.cur_month_produce_swill += nb.pints;
            Game.Instance.player.all_time_produce_swill += nb.pints;
        }
        else
        {
            if(nb.sort.sort_category == Game.Instance.categories[0])
            {
                Game.Instance.player.cur_day_produce_cheap += nb.pints;
                Game.Instance.player.cur_week_produce_cheap += nb.pints;
                Game.Instance.player.cur_month_produce_cheap += nb.pints;
                Game.Instance.player.all_time_produce_cheap += nb.pints;
            }
            else if (nb.sort.sort_category == Game.Instance.categories[1])
            {
                Game.Instance.player.cur_day_produce_selected += nb.pints;
                Game.Instance.player.cur_week_produce_selected += nb.pints;
                Game.Instance.player.cur_month_produce_selected += nb.pints;
                Game.Instance.player.all_time_produce_selected += nb.pints;
            }
            else if (nb.sort.sort_category == Game.Instance.categories[2])
            {
                Game.Instance.player.cur_day_produce_elite += nb.pints;
                Game.Instance.player.cur_week_produce_elite += nb.pints;
                Game.Instance.player.cur_month_produce_elite += nb.pints;
                Game.Instance.player.all_time_produce_elite += nb.pints;
            }
            else
            {
                Game.Instance.player.cur_day_produce_exclusive += nb.pints;
                Game.Instance.player.cur_week_produce_exclusive += nb.pints;
                Game.Instance.player.cur_month_produce_exclusive += nb.pints;
                Game.Instance.player.all_time_produce_exclusive += nb.pints;
            }
        }

        // Quality is weighted by pints, e.g. quality 81 over 20 pints adds 1620, so dividing by
        // total pints gives the average quality.
        Game.Instance.player.cur_day_produce_qual += nb.quality*nb.pints;
        Game.Instance.player.cur_week_produce_qual += nb.quality*nb.pints;
        Game.Instance.player.cur_month_produce_qual += nb.quality*nb.pints;
        Game.Instance.player.all_time_produce_qual += nb.quality*nb.pints;

        Game.Instance.brewingCanvas.sortingOrder = 200;

        // Passes the last entry of player.suslo, which is why AddSuslo must run before this line.
        kettle_brew.StartBrewing(Game.Instance.player.suslo[Game.Instance.player.suslo.Count - 1]);

        Game.Instance.ShowReadyBeerWindow(nb, false, sort_brew, kettle_brew, (float)System.Math.Round(quality_multiply, 2));
    }

    private void ArrowRotate()
    {
        if (corAR != null) StopCoroutine(corAR);
        // Any earlier turn is stopped so that two turns never run at once.
        corAR = StartCoroutine(ArrowRotateCor());
    }

    /// <summary>
    /// Turns clockwise at 27 degrees per second, taking about 13.3 s to cover 359.9 degrees; the
    /// last step is clipped so the total never passes 359.9. Completion then lights the green lamp
    /// and restarts the flashing prompt for the finishing press.
    /// </summary>
    private IEnumerator ArrowRotateCor() //анимация перемешивания
    {
        float curAngle = 0;
        while (true)
        {
            float step = 27 * Time.deltaTime;
            if (curAngle + step > 359.9f)
            {
                step = (359.9f - curAngle);
                arrow_decor.transform.Rotate(Vector3.back, step);
                break;
            }

            curAngle += step;
            arrow_decor.transform.Rotate(Vector3.back, step);
            yield return null;
        }
        arrow_decor.transform.rotation = Quaternion.identity;

        lampSprite2.gameObject.SetActive(false);
        greenlampSprite.gameObject.SetActive(true);
        ftuCor = StartCoroutine(FlashButtonUp());
        flashbutton.gameObject.SetActive(true);
    }

    private IEnumerator CraneRotate() //анимация крана
    {
        while (true)
        {
            // The crane starts at −15, which reads as 345 in eulerAngles, and turns clockwise at
            // 400 degrees per second until z is 275 or less, about 0.18 s.
            crane_decor.transform.Rotate(Vector3.back * 400 * Time.deltaTime);
            yield return new WaitForEndOfFrame();
            if (crane_decor.transform.rotation.eulerAngles.z <= 275) break;
        }
    }

    public int ControllersDownNum() //проверка сколько шкал сейчас работают
    {
        // Counts gauges whose corSD handle is set; this relies on every stop also nulling the
        // handle, as StopBrewing does.
        int num = 0;
        foreach (AlcoController contr in alcoControllers)
        {
            if (contr.corSD != null)
            {
                num++;
            }
        }
        foreach (SweetController cont in sweetControllers)
        {
            if (cont.corSD != null)
            {
                num++;
            }
        }

        return num;
    }

    public IEnumerator FlashButtonUp()
    {
        // Color.Lerp approaches its target without reaching it, so the loops stop at 0.95 and 0.3
        // and this one then snaps to full. Each half starts the other, so flashing continues until
        // both handles are stopped.
        flashbutton.color = new Color(1,1,1, 0.25f);
        while (flashbutton.color.a < 0.95f)
        {
            flashbutton.color = Color.Lerp(flashbutton.color, new Color(1, 1, 1, 1), 3f * Time.deltaTime);
            yield return new WaitForEndOfFrame();
        }
        flashbutton.color = new Color(1, 1, 1, 1f);
        yield return new WaitForSeconds(0.5f);
        ftdCor = StartCoroutine(FlashButtonDown());
    }

    public IEnumerator FlashButtonDown()
    {
        // Fades back toward 0.25 and stops at 0.3, then starts the next fade-up, which resets
        // alpha to 0.25.
        while (flashbutton.color.a > 0.3f)
        {
            flashbutton.color = Color.Lerp(flashbutton.color, new Color(1, 1, 1, 0.25f), 3f * Time.deltaTime);
            yield return new WaitForEndOfFrame();
        }
        ftuCor = StartCoroutine(FlashButtonUp());
    }
}
