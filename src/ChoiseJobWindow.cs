/*
 * Runs the dialog that assigns an employee to a job and pairs them with a brewing kettle or a pub,
 * depending on the job. ShowChoiseJobWindow takes whatever was already picked, localizes the
 * labels and wires the buttons. It also leaves visible only the selector buttons still needed.
 * ShowEmployees, ShowBoilers and ShowPubs each open a child picker on a new canvas stacked above
 * the current top of Game.Instance.active_canvas, with this window as its parent. ChoiseEmployee,
 * ChoiseBoiler and ChoisePub record a pick and update the buttons, while Update enables the start
 * button once an employee plus a kettle or pub are held. Clicking start closes the dialog, runs
 * StartJobClick to dispatch the job by comparing its icon with entries of Game.Instance.jobs, and
 * then refreshes the window or panel it was opened from.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lives on a window object under its own canvas; GetComponentInParent&lt;Canvas&gt;() is used
/// throughout to find that canvas, both for closing and for the Escape check.
/// </summary>
public class ChoiseJobWindow : MonoBehaviour
{   
    /// <summary>
    /// The window that opened this dialog. ShowChoiseJobWindow checks it for a PubWindow,
    /// DistrictWindow or EnemyPubWindow component to decide what to refresh after a job starts, and
    /// dereferences it, so it must not be null there.
    /// </summary>
    public GameObject parent;
    /// <summary>
    /// Job being assigned. It is never compared by reference: every branch matches job.job_icon
    /// against the icon of a fixed index in Game.Instance.jobs.
    /// </summary>
    public Job job;
    /// <summary>
    /// Current selections. Update enables the start button from these, and StartJobClick
    /// dereferences the one its job needs: the kettle only for the jobs[3] job, the pub for the
    /// others.
    /// </summary>
    public Employee choise_employee;
    public BrewingKettle choise_boiler;
    public Pub choise_pub;
    /// <summary>
    /// Display tabs created on first need and reused by later picks, so choosing again refreshes
    /// the same tab instead of stacking a new one under the panel.
    /// </summary>
    public EmployeeMicroTab emicroTab;
    public KettleTab boilerTab;
    /// <summary>
    /// Declared as InfoTab but holds either a PubMiniLine or an EnemyMiniLine, depending on the
    /// job; only backImage is read through this type and the rest goes through GetComponent.
    /// </summary>
    public InfoTab pubminiLine;
    public Text headText;
    public RectTransform jobPanel;
    public RectTransform employeePanel;
    public Button pubButton;
    public Text pubText;
    public Button boilerButton;
    public Text boilerText;
    public Button employeeButton;
    public Text employeeText;
    /// <summary>
    /// Interactable state is recomputed every frame by Update; its click listeners are rebuilt in
    /// ShowChoiseJobWindow.
    /// </summary>
    public Button startjobButton;
    public Button noButton;

    /// <summary>
    /// Polled each frame: start is interactable only when an employee is chosen and at least one of
    /// kettle or pub is chosen. For example, employee plus pub gives true, while a pub alone or an
    /// employee alone gives false. It does not check which of kettle or pub the job actually needs.
    /// </summary>
    void Update()
    {
        if(choise_boiler != null || choise_pub != null)
        {
            if(choise_employee != null)
            {
                startjobButton.interactable = true;
            }
            else
            {
                startjobButton.interactable = false;
            }
        }
        else
        {
            startjobButton.interactable = false;
        }

        // Escape closes this dialog only when its canvas is the last entry in active_canvas, so
        // while a picker canvas sits above it, Escape leaves this dialog open.
        if(Input.GetKeyDown(KeyCode.Escape) && Game.Instance.active_canvas.IndexOf(GetComponentInParent<Canvas>()) == Game.Instance.active_canvas.Count - 1)
        {
            Game.Instance.SpecialClickAudio();
            CloseWindow(this.gameObject,GetComponentInParent<Canvas>());
        }
    }

    /// <summary>
    /// Tears the dialog down: the shared tooltip is rescued, the canvas is unregistered and usually
    /// destroyed, the cursor block is released and the window object is destroyed.
    /// </summary>
    public void CloseWindow(GameObject window, Canvas canvas)
    {
        // When this canvas holds an InfoTip, Game.Instance.infotip is moved back under the map
        // canvas before anything is destroyed, so destroying the canvas does not take the shared
        // tooltip with it.
        if(Game.Instance.infotip != null && GetComponentInParent<Canvas>().gameObject.GetComponentInChildren<InfoTip>() != null)
        {
            Game.Instance.infotip.gameObject.transform.SetParent(Game.Instance.mapCanvas.transform);
        }

        // An inactive canvas is left in both lists and not destroyed.
        if(canvas.gameObject.activeInHierarchy)
        {
            // Removed from both lists so the next stacked canvas computes its sorting order from
            // whatever is now on top.
            Game.Instance.active_canvas.Remove(canvas);
            Game.Instance.block_canvas.Remove(canvas);
            // A canvas named BrewingCanvas is only unregistered and survives; any other active
            // canvas is destroyed along with its children, which include this window.
            if(canvas.name != "BrewingCanvas")
            {
                Destroy(canvas.gameObject);
            }
        }

        // Cleared unconditionally, even when the canvas was inactive and stayed registered.
        Game.Instance.kursor._blocked = false;

        // Covers the case where the canvas was not destroyed, such as BrewingCanvas. Unity defers
        // Destroy to the end of the frame, so listeners that run after this call still see the
        // component and its fields.
        if(window != null)
        {
            Destroy(window);
        }
    }

    /// <summary>
    /// Overload for starting from an already chosen employee with no kettle or pub.
    /// </summary>
    public void ShowChoiseJobWindow(GameObject par, Employee emp, Job jobPrefab) { ShowChoiseJobWindow(par, emp, null, null, jobPrefab); }

    /// <summary>
    /// Must run before the dialog is used, since it is the only place that sets job and parent,
    /// which StartJobClick, ShowPubs and the choice methods read.
    /// </summary>
    public void ShowChoiseJobWindow(GameObject par, Employee emp, BrewingKettle ket, Pub pp, Job jo)
    {
        parent = par;
        job = jo;
        choise_boiler = ket;
        choise_employee = emp;
        choise_pub = pp;

        // Language flags are tested in a fixed order and the first true one wins; if none is set,
        // the labels keep whatever text the prefab has.
        if(Game.Instance._russian)
        {
            pubText.text = "Выберите паб";
            boilerText.text = "Выберите котел";
            employeeText.text = "Выберите работника";
        }
        else if(Game.Instance._english)
        {
            pubText.text = "Choose the pub";
            boilerText.text = "Choose the brewery tank";
            employeeText.text = "Choose the employee";
        }
        else if(Game.Instance._german)
        {
            pubText.text = "Wählen Sie eine Kneipe";
            boilerText.text = "Wählen Sie einen Braukessel";
            employeeText.text = "Wählen Sie den Mitarbeiter";
        }
        else if(Game.Instance._french)
        {
            pubText.text = "Choisissez un pub";
            boilerText.text = "Choisissez une cuve";
            employeeText.text = "Choisissez un employé";
        }
        else if(Game.Instance._spanish)
        {
            pubText.text = "Elige el pub";
            boilerText.text = "Elige una caldera de cerveza";
            employeeText.text = "Elige el empleado";
        }

        // Each button's script listeners are cleared before being re-added, so calling
        // ShowChoiseJobWindow again on the same instance does not fire handlers twice.
        // RemoveAllListeners leaves listeners set up in the inspector in place.
        pubButton.onClick.RemoveAllListeners();
        pubButton.onClick.AddListener(()=>{Game.Instance.SpecialClickAudio();});
        pubButton.onClick.AddListener(()=>{ShowPubs();});
        boilerButton.onClick.RemoveAllListeners();
        boilerButton.onClick.AddListener(()=>{Game.Instance.SpecialClickAudio();});
        boilerButton.onClick.AddListener(()=>{ShowBoilers();});
        employeeButton.onClick.RemoveAllListeners();
        employeeButton.onClick.AddListener(()=>{Game.Instance.SpecialClickAudio();});
        employeeButton.onClick.AddListener(()=>{ShowEmployees();});
        noButton.onClick.RemoveAllListeners();
        noButton.onClick.AddListener(()=>{Game.Instance.SpecialClickAudio();});
        noButton.onClick.AddListener(()=>{CloseWindow(this.gameObject, GetComponentInParent<Canvas>());});
        // Start listeners run in the order added: click sound, CloseWindow, StartJobClick, then
        // the parent refreshes below. Because Destroy is deferred, StartJobClick still runs with
        // this component's fields intact after CloseWindow.
        startjobButton.onClick.RemoveAllListeners();
        startjobButton.onClick.AddListener(()=>{Game.Instance.SpecialClickAudio();});
        startjobButton.onClick.AddListener(()=>{ CloseWindow(this.gameObject, GetComponentInParent<Canvas>()); });
        startjobButton.onClick.AddListener(()=>{StartJobClick();});

        // The refresh target is chosen now from the parent's components; the lambdas look the
        // component up again at click time. A PubWindow parent is reopened on its own pub with 1
        // for the jobs[2] job and 2 for any other job.
        if(parent.GetComponent<PubWindow>() != null)
        {
            if(jo.job_icon == Game.Instance.jobs[2].job_icon)
            {
                startjobButton.onClick.AddListener(()=>{parent.GetComponent<PubWindow>().ShowPubWindow(parent.GetComponent<PubWindow>().pub,1);});
            }
            else
            {
                startjobButton.onClick.AddListener(()=>{parent.GetComponent<PubWindow>().ShowPubWindow(parent.GetComponent<PubWindow>().pub,2);});
            }
        }

        // A DistrictWindow parent is reopened on its own canvas and district.
        if(parent.GetComponent<DistrictWindow>() != null)
        {
            startjobButton.onClick.AddListener(()=>{parent.GetComponent<DistrictWindow>().ShowDistrictWindow(parent.GetComponentInParent<Canvas>(), parent.GetComponent<DistrictWindow>().district);});
        }

        // This refresh reads choise_employee when clicked, so it passes the employee picked by
        // then rather than the one given here.
        if(parent.GetComponent<EnemyPubWindow>() != null)
        {
            startjobButton.onClick.AddListener(()=>{parent.GetComponent<EnemyPubWindow>().ShowEnemyPubWindow(parent.GetComponent<EnemyPubWindow>().pub,choise_employee,0);});
        }

        // Whether the brewery and management panels get refreshed depends on whether they are
        // active now, when the dialog opens, not when start is clicked. If both are active, both
        // are refreshed.
        if(Game.Instance.breweryPanel.gameObject.activeInHierarchy)
        {
            startjobButton.onClick.AddListener(()=>{Game.Instance.breweryPanel.ShowInfoScreen(Game.Instance.cur_bpanel);});
        }

        if(Game.Instance.managementPanel.gameObject.activeInHierarchy)
        {
            startjobButton.onClick.AddListener(()=>{Game.Instance.managementPanel.ShowInfoScreen(Game.Instance.cur_mpanel);});
        }

        // A preselected employee is shown, and only the selector still needed stays visible: the
        // kettle button for the jobs[3] job, the pub button for any other job.
        if(emp != null)
        {
            if(jo.job_icon == Game.Instance.jobs[3].job_icon)
            {
                pubButton.gameObject.SetActive(false);
                boilerButton.gameObject.SetActive(true);
                employeeButton.gameObject.SetActive(false);
                emicroTab = GameObject.Instantiate(Game.Instance.employeemicroTabPrefab,employeePanel.transform).GetComponent<EmployeeMicroTab>();
                emicroTab.employee = emp;
                emicroTab.ShowMicroTab();
                // The note field is filled with the employee's note but made non-interactive, so
                // it can be read but not edited here.
                emicroTab.notePanel.GetComponent<InputField>().interactable = false;
                emicroTab.notePanel.GetComponent<InputField>().text = emicroTab.employee.note;
            }
            else
            {
                pubButton.gameObject.SetActive(true);
                boilerButton.gameObject.SetActive(false);
                employeeButton.gameObject.SetActive(false);
                emicroTab = GameObject.Instantiate(Game.Instance.employeemicroTabPrefab,employeePanel.transform).GetComponent<EmployeeMicroTab>();
                emicroTab.employee = emp;
                emicroTab.ShowMicroTab();
                emicroTab.notePanel.GetComponent<InputField>().interactable = false;
                emicroTab.notePanel.GetComponent<InputField>().text = emicroTab.employee.note;
            }
        }

        // The kettle and pub blocks run after the employee block and overwrite its button
        // visibility, leaving only the employee selector visible. The kettle tab is built with its
        // clean, sell and buy buttons hidden, so it only displays the choice.
        if(ket != null)
        {
            pubButton.gameObject.SetActive(false);
            boilerButton.gameObject.SetActive(false);
            employeeButton.gameObject.SetActive(true);
            boilerTab = GameObject.Instantiate(Game.Instance.kettleTabPrefab,jobPanel.transform).GetComponent<KettleTab>();
            boilerTab.kettle = ket;
            boilerTab.ShowBoilerTab(false);
            boilerTab.backImage._choise = true;
            boilerTab.cleanButton.gameObject.SetActive(false);
            boilerTab.sellButton.gameObject.SetActive(false);
            boilerTab.buyButton.gameObject.SetActive(false);
        }

        if(pp != null)
        {
            pubButton.gameObject.SetActive(false);
            boilerButton.gameObject.SetActive(false);
            employeeButton.gameObject.SetActive(true);
            // For the jobs[9] job the line shows the pub's owner through EnemyMiniLine using
            // pp.chief, instead of showing the pub itself.
            if(jo.job_icon != Game.Instance.jobs[9].job_icon)
            {
                pubminiLine = GameObject.Instantiate(Game.Instance.pubminiLinePrefab,jobPanel.transform).GetComponent<PubMiniLine>();
                pubminiLine.GetComponent<PubMiniLine>().pub = pp;
                pubminiLine.GetComponent<PubMiniLine>().ShowLine(pp);
                pubminiLine.backImage._choise = true;
            }
            else
            {
                pubminiLine = GameObject.Instantiate(Game.Instance.enemyminiLinePrefab,jobPanel.transform).GetComponent<EnemyMiniLine>();
                pubminiLine.GetComponent<EnemyMiniLine>().company = pp.chief;
                pubminiLine.GetComponent<EnemyMiniLine>().ShowEnemyMini(pubminiLine.GetComponent<EnemyMiniLine>().company);
                pubminiLine.backImage._choise = true;
            }
        }

        // Heading chosen by job icon, in the same language order as above. A job matching none of
        // these indices, or no language flag set, leaves headText unchanged.
        if(jo.job_icon == Game.Instance.jobs[3].job_icon)
        {
            if(Game.Instance._russian)
            {
                headText.text = "Чистка котла";
            }
            else if(Game.Instance._english)
            {
                headText.text = "Brewery tank cleaning";
            }
            else if(Game.Instance._german)
            {
                headText.text = "Reinigung des Braukessels";
            }
            else if(Game.Instance._french)
            {
                headText.text = "Nettoyage de la cuve";
            }
            else if(Game.Instance._spanish)
            {
                headText.text = "Limpieza de la caldera";
            }
        }
        else if(jo.job_icon == Game.Instance.jobs[2].job_icon)
        {
            if(Game.Instance._russian)
            {
                headText.text = "Назначение бармена";
            }
            else if(Game.Instance._english)
            {
                headText.text = "Choose the bartender";
            }
            else if(Game.Instance._german)
            {
                headText.text = "Wählen Sie einen Barmen";
            }
            else if(Game.Instance._french)
            {
                headText.text = "Choisissez le barman";
            }
            else if(Game.Instance._spanish)
            {
                headText.text = "Elige un barman";
            }
        }
        else if(jo.job_icon == Game.Instance.jobs[4].job_icon)
        {
            if(Game.Instance._russian)
            {
                headText.text = "Уборка в пабе";
            }
            else if(Game.Instance._english)
            {
                headText.text = "Pub cleaning";
            }
            else if(Game.Instance._german)
            {
                headText.text = "Reinigung im Kneipe";
            }
            else if(Game.Instance._french)
            {
                headText.text = "Nettoyage de la pub";
            }
            else if(Game.Instance._spanish)
            {
                headText.text = "Limpieza en el pub";
            }
        }
        else if(jo.job_icon == Game.Instance.jobs[5].job_icon)
        {
            if(Game.Instance._russian)
            {
                headText.text = "Реклама паба";
            }
            else if(Game.Instance._english)
            {
                headText.text = "Advertising";
            }
            else if(Game.Instance._german)
            {
                headText.text = "Werbung";
            }
            else if(Game.Instance._french)
            {
                headText.text = "Publicité";
            }
            else if(Game.Instance._spanish)
            {
                headText.text = "Publicidad";
            }
        }
        else if(jo.job_icon == Game.Instance.jobs[6].job_icon)
        {
            if(Game.Instance._russian)
            {
                headText.text = "Назначение охранника";
            }
            else if(Game.Instance._english)
            {
                headText.text = "Choose the security guard";
            }
            else if(Game.Instance._german)
            {
                headText.text = "Wählen Sie einen Wachmann";
            }
            else if(Game.Instance._french)
            {
                headText.text = "Choisissez le gardien de sécurité";
            }
            else if(Game.Instance._spanish)
            {
                headText.text = "Elige el guardia de seguridad";
            }
        }
        else if(jo.job_icon == Game.Instance.jobs[7].job_icon)
        {
            if(Game.Instance._russian)
            {
                headText.text = "Подкуп районной администрации";
            }
            else if(Game.Instance._english)
            {
                headText.text = "Bribery of district administration";
            }
            else if(Game.Instance._german)
            {
                headText.text = "Bestechung der Bezirksregierung";
            }
            else if(Game.Instance._french)
            {
                headText.text = "Corrompre l'administration de District";
            }
            else if(Game.Instance._spanish)
            {
                headText.text = "Soborno de la administración del distrito";
            }
        }
        else if(jo.job_icon == Game.Instance.jobs[10].job_icon)
        {
            if(Game.Instance._russian)
            {
                headText.text = "Уход от налогов";
            }
            else if(Game.Instance._english)
            {
                headText.text = "Tax evasion";
            }
            else if(Game.Instance._german)
            {
                headText.text = "Steuerhinterziehung";
            }
            else if(Game.Instance._french)
            {
                headText.text = "Fraude fiscale";
            }
            else if(Game.Instance._spanish)
            {
                headText.text = "Evasión fiscal";
            }
        }
        else if(jo.job_icon == Game.Instance.jobs[9].job_icon)
        {
            if(Game.Instance._russian)
            {
                headText.text = "Отправка агента";
            }
            else if(Game.Instance._english)
            {
                headText.text = "Espionage";
            }
            else if(Game.Instance._german)
            {
                headText.text = "Spionage";
            }
            else if(Game.Instance._french)
            {
                headText.text = "Espionnage";
            }
            else if(Game.Instance._spanish)
            {
                headText.text = "Espionaje";
            }
        }
    }

    /// <summary>
    /// Opens the kettle picker on a fresh canvas stacked over the current top one. The canvas setup
    /// below is repeated in ShowEmployees, ShowPubs and the jobs[9] branch of StartJobClick, so a
    /// change to stacking or scaling has to be made in each copy.
    /// </summary>
    public void ShowBoilers()
    {
        Canvas i = GameObject.Instantiate(Game.Instance.wCanvas);
        i.renderMode = RenderMode.ScreenSpaceCamera;

        // Uses the first active camera among map, main menu and brewing; if none is active,
        // worldCamera keeps whatever the prefab had.
        if(Game.Instance.mapCamera.gameObject.activeInHierarchy)
        {
            i.worldCamera = Game.Instance.mapCamera;
        }

        else if(Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
        {
            i.worldCamera = Game.Instance.mainmenuCamera;
        }

        else if(Game.Instance.brewingCamera.gameObject.activeInHierarchy)
        {
            i.worldCamera = Game.Instance.brewingCamera;
        }

        i.planeDistance = 1.0f;
        // Registered before the sorting order is computed, so the previous top is at index
        // Count-2. Example: if the previous top has order 220, the new canvas gets 230; if the new
        // canvas is the only entry, it gets 210.
        Game.Instance.active_canvas.Add(i);
        Game.Instance.block_canvas.Add(i);

        if(Game.Instance.active_canvas.Count > 1)
        {
            i.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count-2].sortingOrder;
            
        }
        else
        {
            i.sortingOrder = 210;
        }
        
        // Scales with screen size, using the map canvas's reference resolution and matching fully
        // on height, so the picker lays out like the map UI.
        i.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        i.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        i.GetComponent<CanvasScaler>().matchWidthOrHeight = 1.0f;
        i.gameObject.SetActive(true);

        // The picker gets this window's object as its parent; ShowChoiseBoilerWindow is called
        // with both flags false.
        ChoiseBoilerWindow w = GameObject.Instantiate(Game.Instance.choiseboilerWindowPrefab,i.transform).GetComponent<ChoiseBoilerWindow>();
        i.gameObject.SetActive(true);
        w.parent = this.gameObject;
        w.ShowChoiseBoilerWindow(false, false);
    }

    /// <summary>
    /// Opens the employee picker with the same canvas setup ShowBoilers uses, then calls
    /// ShowChoiseEmployeeWindow with 0.
    /// </summary>
    public void ShowEmployees()
    {
        Canvas i = GameObject.Instantiate(Game.Instance.wCanvas);
        i.renderMode = RenderMode.ScreenSpaceCamera;

        if(Game.Instance.mapCamera.gameObject.activeInHierarchy)
        {
            i.worldCamera = Game.Instance.mapCamera;
        }

        else if(Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
        {
            i.worldCamera = Game.Instance.mainmenuCamera;
        }

        else if(Game.Instance.brewingCamera.gameObject.activeInHierarchy)
        {
            i.worldCamera = Game.Instance.brewingCamera;
        }

        i.planeDistance = 1.0f;
        Game.Instance.active_canvas.Add(i);
        Game.Instance.block_canvas.Add(i);

        if(Game.Instance.active_canvas.Count > 1)
        {
            i.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count-2].sortingOrder;
            
        }
        else
        {
            i.sortingOrder = 210;
        }
        
        i.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        i.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        i.GetComponent<CanvasScaler>().matchWidthOrHeight = 1.0f;
        i.gameObject.SetActive(true);

        ChoiseEmployeeWindow w = GameObject.Instantiate(Game.Instance.choiseemployeeWindowPrefab,i.transform).GetComponent<ChoiseEmployeeWindow>();
        i.gameObject.SetActive(true);
        w.parent = this.gameObject;
        w.ShowChoiseEmployeeWindow(0);
    }

    /// <summary>
    /// Builds the list of pubs eligible for this job, then opens the district picker with it on a
    /// new stacked canvas. The list may be empty and is passed on anyway.
    /// </summary>
    public void ShowPubs()
    {   
        List<Pub> pubs = new List<Pub>();
        // For the jobs[9] job only rival players are searched. Each enemy that is not dead
        // contributes at most its first pub, and only if that pub is open and has no active agent.
        if(job.job_icon == Game.Instance.jobs[9].job_icon)
        {
            foreach(Player en in Game.Instance.enemies)
            {
                if(!en._dead && en.pubs.Count > 0)
                {
                    if(en.pubs[0]._open && en.pubs[0].ActiveAgent() == null)
                    {
                        pubs.Add(en.pubs[0]);
                    }
                }
            }
        }
        else
        {
            // For the other jobs, each of the player's pubs is filtered by a job-specific rule.
            // Every rule requires new_counter to be 0. A job with no branch here, such as jobs[3],
            // yields an empty list.
            foreach(Pub pub in Game.Instance.player.pubs)
            {
                if(job.job_icon == Game.Instance.jobs[2].job_icon)
                {
                    // The jobs[2] job needs a pub that is closed and has neither _penalty_close
                    // nor _justclose set.
                    if(!pub._penalty_close && !pub._justclose && !pub._open && pub.new_counter == 0)
                    {
                        pubs.Add(pub);
                    }
                }
                else if(job.job_icon == Game.Instance.jobs[4].job_icon)
                {
                    // Cleaning is offered only for a closed pub with no cleaner and mess above
                    // zero; a mess of 0 excludes it.
                    if(pub.cleaner == null && !pub._open && pub.new_counter == 0 && pub.mess > 0)
                    {
                        pubs.Add(pub);
                    }
                }
                else if(job.job_icon == Game.Instance.jobs[5].job_icon)
                {
                    if(pub.pr == null && !pub._open && pub.new_counter == 0)
                    {
                        pubs.Add(pub);
                    }
                }
                else if(job.job_icon == Game.Instance.jobs[6].job_icon)
                {
                    // Unlike the jobs[4] and jobs[5] rules, which need a closed pub, this one
                    // requires the pub to be open.
                    if(pub.security == null && pub._open && pub.new_counter == 0)
                    {
                        pubs.Add(pub);
                    }
                }
                else if(job.job_icon == Game.Instance.jobs[7].job_icon)
                {
                    // free_time must be below 3, so 2 passes and 3 does not. Open state is not
                    // checked here.
                    if(pub.briber == null && pub.free_time < 3 && pub.new_counter == 0)
                    {
                        pubs.Add(pub);
                    }
                }
                else if(job.job_icon == Game.Instance.jobs[10].job_icon)
                {
                    // Only the empty antitax slot and new_counter are checked.
                    if(pub.antitax == null && pub.new_counter == 0)
                    {
                        pubs.Add(pub);
                    }
                }
            }
        }

        Canvas i = GameObject.Instantiate(Game.Instance.wCanvas);
        i.renderMode = RenderMode.ScreenSpaceCamera;

        if(Game.Instance.mapCamera.gameObject.activeInHierarchy)
        {
            i.worldCamera = Game.Instance.mapCamera;
        }

        else if(Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
        {
            i.worldCamera = Game.Instance.mainmenuCamera;
        }

        else if(Game.Instance.brewingCamera.gameObject.activeInHierarchy)
        {
            i.worldCamera = Game.Instance.brewingCamera;
        }

        i.planeDistance = 1.0f;
        Game.Instance.active_canvas.Add(i);
        Game.Instance.block_canvas.Add(i);

        if(Game.Instance.active_canvas.Count > 1)
        {
            i.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count-2].sortingOrder;
            
        }
        else
        {
            i.sortingOrder = 210;
        }
        
        i.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        i.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
        i.GetComponent<CanvasScaler>().matchWidthOrHeight = 1.0f;
        i.gameObject.SetActive(true);

        // The district picker receives the filtered list and gets this window as its parent.
        ChoiseDistrictWindow w = GameObject.Instantiate(Game.Instance.choisedistrictWindowPrefab,i.transform).GetComponent<ChoiseDistrictWindow>();
        i.gameObject.SetActive(true);
        w.parent = this.gameObject;
        w.ShowChoiseDistrictWindow(pubs);
    }

    /// <summary>
    /// Records the picked employee and reuses the employee tab when one exists, so a repeated pick
    /// replaces the shown employee. The tab is marked selected and the employee selector is hidden.
    /// </summary>
    public void ChoiseEmployee(Employee em)
    {
        choise_employee = em;
        if(emicroTab == null)
        {
            emicroTab = GameObject.Instantiate(Game.Instance.employeemicroTabPrefab,employeePanel.transform).GetComponent<EmployeeMicroTab>();
        }
        emicroTab.employee = em;
        emicroTab.ShowMicroTab();
        emicroTab.backImage._choise = true;
        employeeButton.gameObject.SetActive(false);

        // Shows only the remaining selector the job still lacks: the kettle button for jobs[3] if
        // no kettle is held, otherwise the pub button if no pub is held. Once both parts are held
        // no selector remains and Update enables start.
        if(job.job_icon == Game.Instance.jobs[3].job_icon)
        {
            pubButton.gameObject.SetActive(false);
            if(choise_boiler == null)
            {
                boilerButton.gameObject.SetActive(true);
            }
            else
            {
                boilerButton.gameObject.SetActive(false);
            }
        }
        else
        {
            boilerButton.gameObject.SetActive(false);
            if(choise_pub == null)
            {
                pubButton.gameObject.SetActive(true);
            }
            else
            {
                pubButton.gameObject.SetActive(false);
            }
            
        }
    }

    /// <summary>
    /// Records the picked kettle in the reused kettle tab and hides both place selectors. The
    /// employee selector is shown only while no employee is held.
    /// </summary>
    public void ChoiseBoiler(BrewingKettle bk)
    {
        choise_boiler = bk;
        if(boilerTab == null)
        {
            boilerTab = GameObject.Instantiate(Game.Instance.kettleTabPrefab,jobPanel.transform).GetComponent<KettleTab>();
        }
        boilerTab.kettle = bk;
        boilerTab.ShowBoilerTab(false);
        boilerTab.backImage._choise = true;

        boilerButton.gameObject.SetActive(false);
        pubButton.gameObject.SetActive(false);

        if(choise_employee == null)
        {
            employeeButton.gameObject.SetActive(true);
        }
        else
        {
            employeeButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Records the picked pub. For the jobs[9] job the line shows the pub's chief rather than the
    /// pub; the button handling afterwards matches ChoiseBoiler.
    /// </summary>
    public void ChoisePub(Pub pu)
    {
        choise_pub = pu;
        if(job.job_icon == Game.Instance.jobs[9].job_icon)
        {
            if(pubminiLine == null)
            {
                pubminiLine = GameObject.Instantiate(Game.Instance.enemyminiLinePrefab,jobPanel.transform).GetComponent<EnemyMiniLine>();
            }
            pubminiLine.GetComponent<EnemyMiniLine>().company = pu.chief;
            pubminiLine.GetComponent<EnemyMiniLine>().ShowEnemyMini(pu.chief);
            pubminiLine.backImage._choise = true;
        }
        else
        {
            if(pubminiLine == null)
            {
                pubminiLine = GameObject.Instantiate(Game.Instance.pubminiLinePrefab,jobPanel.transform).GetComponent<PubMiniLine>();
            }
            pubminiLine.GetComponent<PubMiniLine>().pub = pu;
            pubminiLine.GetComponent<PubMiniLine>().ShowLine(pu);
            pubminiLine.backImage._choise = true;
        }

        boilerButton.gameObject.SetActive(false);
        pubButton.gameObject.SetActive(false);

        if(choise_employee == null)
        {
            employeeButton.gameObject.SetActive(true);
        }
        else
        {
            employeeButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Dispatches the job by icon to the object that performs it, passing choise_employee. It
    /// assumes the selection suits the job: jobs[3] uses choise_boiler and every other branch uses
    /// choise_pub, while Update only checks that one of the two is set. A job matching no branch
    /// does nothing.
    /// </summary>
    public void StartJobClick()
    {
        if(job.job_icon == Game.Instance.jobs[3].job_icon)
        {
            choise_boiler.StartCleaning(choise_employee);
        }
        else if(job.job_icon == Game.Instance.jobs[2].job_icon)
        {
            choise_pub.OpenPub(choise_employee);
        }
        else if(job.job_icon == Game.Instance.jobs[4].job_icon)
        {
            choise_pub.StartCleaning(choise_employee);
        }
        else if(job.job_icon == Game.Instance.jobs[5].job_icon)
        {
            choise_pub.StartPR(choise_employee, false);
        }
        else if(job.job_icon == Game.Instance.jobs[6].job_icon)
        {
            choise_pub.StartSecure(choise_employee, false);
        }
        else if(job.job_icon == Game.Instance.jobs[7].job_icon)
        {
            // The bribe is issued through the employee's chief's pl, with the pub and employee as
            // arguments, rather than through the pub.
            choise_employee.chief.pl.Bribe(choise_pub,choise_employee);
        }
        else if(job.job_icon == Game.Instance.jobs[10].job_icon)
        {
            // When the pub has _proverka_catch set, a localized message is shown and the job is
            // not started; by this point the dialog has already been closed.
            if(choise_pub._proverka_catch)
            {
                if(Game.Instance._russian)
                {
                    Game.Instance.ShowOneButtonWindow("Бухгалтер не может работать в этом пабе сегодня, так как проверка выявила нарушения в ведении бухгалтерской документации");
                }
                else if(Game.Instance._english)
                {
                    Game.Instance.ShowOneButtonWindow("Your accountant can't work in this pub today, as the officials found irregularities in accounting");
                }
                else if(Game.Instance._german)
                {
                    Game.Instance.ShowOneButtonWindow("Der Buchhalter kann heute in diesem Kneipe nicht arbeiten, weil Beamte Verletzungen in der Führung der Buchhaltung entdeckt haben");
                }
                else if(Game.Instance._french)
                {
                    Game.Instance.ShowOneButtonWindow("Le comptable ne peut pas travailler dans ce pub aujourd'hui, car l'inspection a constaté des irrégularités dans la tenue des dossiers comptables");
                }
                else if(Game.Instance._spanish)
                {
                    Game.Instance.ShowOneButtonWindow("El contable no puede trabajar en este pub hoy, ya que los funcionarios han identificado violaciones en la gestión de la documentación contable");
                }
            }
            else
            {
                choise_pub.StartAntiTax(choise_employee);
            }
        }
        else if(job.job_icon == Game.Instance.jobs[9].job_icon)
        {
            Game.Instance.CheckWindows(false,false,false);
            Canvas i = GameObject.Instantiate(Game.Instance.wCanvas);
            i.renderMode = RenderMode.ScreenSpaceCamera;

            if(Game.Instance.mapCamera.gameObject.activeInHierarchy)
            {
                i.worldCamera = Game.Instance.mapCamera;
            }

            else if(Game.Instance.mainmenuCamera.gameObject.activeInHierarchy)
            {
                i.worldCamera = Game.Instance.mainmenuCamera;
            }

            else if(Game.Instance.brewingCamera.gameObject.activeInHierarchy)
            {
                i.worldCamera = Game.Instance.brewingCamera;
            }

            i.planeDistance = 1.0f;
            Game.Instance.active_canvas.Add(i);

            if(Game.Instance.active_canvas.Count > 1)
            {
                i.sortingOrder = 10 + Game.Instance.active_canvas[Game.Instance.active_canvas.Count-2].sortingOrder;
                
            }
            else
            {
                i.sortingOrder = 210;
            }
            
            i.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            i.GetComponent<CanvasScaler>().referenceResolution = new Vector2(Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.x, Game.Instance.mapCanvas.GetComponent<CanvasScaler>().referenceResolution.y);
            i.GetComponent<CanvasScaler>().matchWidthOrHeight = 1.0f;
            i.gameObject.SetActive(true);

            GameObject s = GameObject.Instantiate(Game.Instance.enemypubWindowPrefab,i.transform);
            EnemyPubWindow h = s.GetComponent<EnemyPubWindow>();
            i.gameObject.SetActive(true);
            // Receives the chosen pub and employee with 0 as the last argument, as the
            // EnemyPubWindow refresh in ShowChoiseJobWindow does.
            h.ShowEnemyPubWindow(choise_pub, choise_employee, 0);
        }
    }
}
