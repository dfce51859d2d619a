// The game's scene as Unity's scene file and Inspector gave it: scene objects, named roots, prefab assets,
// and blank UI objects for the engine-typed fields that the Inspector filled.
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Host;

public static class Scene
{
    // Object names that the game's code compares; a field whose name equals one of them ignoring case gets it.
    static readonly string[] Known = ("AllInButton AllOutButton OneInButton OneOutButton AntiPRButton BprovokeButton PprovokeButton RazButton StealButton " +
        "SpoilButton StopAntiPRButton StopBprovokeButton StopPprovokeButton StopRazButton StopStealButton StopSpoilButton BuyCarButton SellCarButton " +
        "ClosePubButton DeletePubButton ExitButton FireButton HireButton LearnButton PourButton PriceButton StopAntiTaxButton StopBartenderButton " +
        "StopBribeButton StopJobButton StopPRButton StopSecureButton StopTransButton UpSizeButton SContent").Split(' ');
    static readonly Dictionary<string, string> Named = new()
    {
        ["KettleTab.sellButton"] = "SellBoilerButton", ["EnemyLine.stopjobButton"] = "StopAgentButton",
        ["PubWindow.stopcleanButton"] = "StopCleanPubButton", ["PubWindow.upgradeButtons"] = "UpgradePubButton", ["CarMiniLine.content"] = "CContent",
    };
    // What a row or window shows and hides with a panel sits in that panel, as in its prefab ("Owner.panel": its fields),
    // and a row's caption that the code reads through backImage sits in backImage.
    static readonly Dictionary<string, string> Panels = new()
    {
        ["EnemyLine.pubPanel"] = "headpubText populText rentText messText beerText",
        ["EnemyLine.agentPanel"] = "headagentText noagentText yesagentPanel",
        ["EnemyLine.yesagentPanel"] = "nameagentText workImage workText stopjobButton",
        ["EmployeeLine.empPanel"] = "nameText notePanel freeText jobButton workPanel stopjobButton fireButton",
        ["EmployeeLine.workPanel"] = "workImage workText",
        ["CarLine.carPanel"] = "numText statusText sellcarButton cargoText stoptransButton starttransButton cargoButton",
        ["KettleTab.boilerPanel"] = "kettleImage nameText sizeText priceText impImage impText cleanButton freeText workPanel sellButton",
        ["KettleTab.workPanel"] = "workImage workText stopjobButton",
        ["KettleTab.backImage"] = "specText",
        ["PubMiniLine.backImage"] = "specText",
        ["PubMiniLine.pPanel"] = "headpubText populText rentText messText beerText",
        ["AutoWorkWindow.cupPanel"] = "pintsText headpintsText allinButton oneinButton alloutButton oneoutButton",
        ["AutoWorkWindow.jobPanel"] = "choisejobButton choisejobText",
        ["AutoWorkWindow.beerPanel"] = "choisebeerButton choisebeerText",
        ["AutoWorkWindow.cargoPanel"] = "caContent cargoheadText plusButton minusButton",
        ["ReadyBeerWindow.brandPanel"] = "brandText",
    };
    // Prefab fields whose component is not the class named like the field.
    static readonly Dictionary<string, Type> PrefabTypes = new()
    {
        ["companyPrefab"] = typeof(BeerCompany), ["sortPrefab"] = typeof(BeerSort), ["colorPrefab"] = typeof(BeerColor),
        ["categoryPrefab"] = typeof(BeerCategory), ["kettlePrefab"] = typeof(BrewingKettle), ["aactionPrefab"] = typeof(AgentAction),
        ["picturePrefab"] = typeof(BeerPicture), ["iconPrefab"] = typeof(Image), ["icTextPrefab"] = typeof(Text), ["moneymapPrefab"] = typeof(Text),
        ["clientsmapPrefab"] = typeof(Text), ["aimrectPrefab"] = typeof(Image), ["aimobjPrefab"] = typeof(SpriteRenderer),
        ["finalWindowPrefab"] = typeof(FinalStatWindow),
    };
    // The game's own UI pieces that a prefab carries as a field (filled like engine UI); other game-typed fields are data set by code.
    static readonly Type[] Widgets = { typeof(TabIncrease), typeof(SpecialPanel), typeof(TooltipTrigger), typeof(PanelTab), typeof(TooltipComponent) };
    // Fields that code sets before use (and tests for null): left empty.
    static readonly string[] Skip = { "parent", "call", "target", "aim", "onmap_image", "trigger" };
    static readonly string[] Roots = ("Beers PubUpgrades Recipes ClientGroups Boilers Suslos Pubs Jobs Employees Cars AgentActions AutoTransports YeastTypes " +
        "Waypoints Sorts Skills Messages MaltTypes HopTypes Dists Companies Colors Categories AddiTypes").Split(' ');
    static readonly string[] StaffSorts = "brewsortButton barsortButton prsortButton securesortButton taxsortButton agentsortButton".Split(' ');
    static readonly string[] Districts = "boduny naliv sinevo pennoe kurort east sunny air sport west energo vokzal academ port central".Split(' ');

    /// <summary>Builds the scene and the prefab assets (Application.dataPath = dataDir), then lets Awake/OnEnable run.</summary>
    public static Game Build(string dataDir, int? seed)
    {
        Directory.CreateDirectory(dataDir);
        Application.dataPath = Path.GetFullPath(dataDir);
        if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
        Engine.BeginLoad();
        var game = Make<Game>("Game"); // first: its Update runs before the other scripts'
        game._russian = true;          // the scene's language until SaveSettings.xml says otherwise
        game.autosave_period = 3;      // monthly, as the load window says, until SaveSettings.xml says otherwise
        var map = game.mapCanvas = MakeCanvas("MapCanvas", true, 0);
        game.mainmenuCanvas = MakeCanvas("MainMenuCanvas", true, 0);
        game.brewingCanvas = MakeCanvas("BrewingCanvas", false, 0);
        game.blockCanvas = MakeCanvas("BlockCanvas", false, 150);
        game.nightCanvas = MakeCanvas("NightCanvas", false, 200);
        game.worktipCanvas = MakeCanvas("WorktipCanvas", true, 900);
        game.tooltipCanvas = MakeCanvas("TooltipCanvas", true, 1000);
        game.tooltipCanvas.gameObject.AddComponent<TooltipSystem>();
        game.nightImage = Make<Image>("nightImage", game.nightCanvas.transform);
        game.mapCamera = Make<Camera>("MapCamera");
        game.mapCamera.gameObject.AddComponent<CameraMove>();
        game.mapCamera.gameObject.tag = "MainCamera";
        game.mainmenuCamera = Make<Camera>("MainMenuCamera");
        game.brewingCamera = Make<Camera>("BrewingCamera");
        game.brewingCamera.gameObject.SetActive(false);
        game.eventSystem = Make<EventSystem>("EventSystem");
        game.eventSystem.gameObject.AddComponent<StandaloneModule>();
        game.timer = Make<Timer>("Timer");
        game.slSystem = Make<SaveLoadSystem>("SaveLoadSystem");
        game.tutorialSystem = Make<TutorialSystem>("TutorialSystem");
        game.tasksSystem = Make<Tasks>("Tasks");
        game.kursor = Make<Kursor>("Kursor");
        game.player = Make<Player>("Player");
        Make<SteamScript>("SteamScript");
        Make<RENVETECRotate>("RENVETECRotate"); // the decor's effect scripts and a map icon: one plain object each
        Make<RENVETECSinPos>("RENVETECSinPos");
        Make<RENVETECSinRot>("RENVETECSinRot");
        Make<RENVETECSaveScreenshot>("RENVETECSaveScreenshot");
        Make<RENVETECGlassyRenderQueue>("RENVETECGlassyRenderQueue").gameObject.AddComponent<MeshRenderer>();
        Make<RENVETECCombineMesh>("RENVETECCombineMesh").gameObject.AddComponent<MeshFilter>().sharedMesh = new Mesh();
        Make<Icon>("Icon").gameObject.AddComponent<BoxCollider2D>();

        var mm = game.main_menu_screen = Make<MainMenuScreen>("MainMenuScreen", game.mainmenuCanvas.transform);
        Fill(mm);
        foreach (var l in new[] { "rus", "eng", "ger", "fre", "spa" }) // LangMenu picks the language by its object's name
        {
            var img = (Image)typeof(MainMenuScreen).GetField(l + "_lang").GetValue(mm);
            img.name = l + "_lang_button";
            img.gameObject.AddComponent<LangMenu>();
        }

        var bs = game.brewing_screen = Make<BrewingScreen>("BrewingScreen");
        bs.gameObject.AddComponent<AudioSource>();
        for (int i = 1; i <= 4; i++) // the brewing dials: AlcoControllerN holds contr(2N-1), SweetControllerN contr(2N)
        {
            var a = Make<AlcoController>("AlcoController" + i, game.brewingCanvas.transform);
            a.contr = Make<Controller>("contr" + (2 * i - 1), a.transform).gameObject;
            typeof(BrewingScreen).GetField("alcoController" + i).SetValue(bs, a);
            var s = Make<SweetController>("SweetController" + i, game.brewingCanvas.transform);
            s.contr = Make<Controller>("contr" + 2 * i, s.transform).gameObject;
            typeof(BrewingScreen).GetField("sweetController" + i).SetValue(bs, s);
        }
        Fill(bs, game.brewingCanvas.transform);

        foreach (var (name, p) in new[] { ("BreweryScreen", "B"), ("ManagementScreen", "M") })
        {
            var s = Make<InfoScreen>(name, map.transform);
            s.gameObject.SetActive(false);
            Fill(s);
            foreach (var f in typeof(InfoScreen).GetFields().Where(f => f.Name.EndsWith("sortButton") && (p == "M") != StaffSorts.Contains(f.Name))) // staff sorts on management only, the rest on the brewery
            { Object.DestroyImmediate(((Button)f.GetValue(s)).gameObject); f.SetValue(s, null); }
            for (int i = 1; i <= 4; i++) // BContent1..4 / MContent1..4 with as many head tabs as InfoPanel.ShowPanel uses
            {
                var content = (RectTransform)typeof(InfoScreen).GetField("content" + i).GetValue(s);
                content.name = p + "Content" + i;
                var tabs = content.GetComponent<InfoPanel>().headtabs;
                for (int k = p == "M" || i == 3 ? 1 : i == 4 ? 3 : 2; k < tabs.Length; k++) { Object.DestroyImmediate(tabs[k].gameObject); tabs[k] = null; }
            }
            if (p == "M") { game.managementPanel = s; continue; }
            game.breweryPanel = s;
            s.content1.GetComponent<InfoPanel>().headtabs[0].name = "ReadyBeerPanelTab";
            s.content2.GetComponent<InfoPanel>().headtabs[0].name = "RecipesPanelTab";
            s.content4.GetComponent<InfoPanel>().headtabs[0].name = "BoilersPanelTab";
        }

        for (int i = 0; i < Districts.Length; i++) // the map's district areas, named as DistrictName.SetDistrict expects
        {
            var d = Make<DistrictName>(Districts[i] + "_gran");
            d.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite { name = d.name };
            d.gameObject.AddComponent<PolygonCollider2D>();
            game.districtNames[i] = d.gameObject;
        }
        foreach (var r in Roots) new GameObject(r);

        var prefabs = new List<GameObject>();
        var types = typeof(Game).Assembly.GetTypes().ToLookup(t => t.Name.ToLowerInvariant());
        foreach (var f in typeof(Game).GetFields().Where(f => f.FieldType == typeof(GameObject) && (f.Name.EndsWith("Prefab") || f.Name == "autoworkWindow")))
        {
            var type = PrefabTypes.GetValueOrDefault(f.Name) ?? types[f.Name.Replace("Prefab", "").ToLowerInvariant()].Single();
            var go = GameObject.CreateAsset(type.Name);
            if (type != typeof(Waypoint) && type != typeof(Zakaz)) go.AddComponent<RectTransform>(); // UI (data objects don't mind); those two are on the map
            go.AddComponent(type);
            if (type == typeof(Player)) go.AddComponent<AI>(); // the rivals
            if (type == typeof(AutoCargoLine)) go.GetComponent<AutoCargoLine>().recipeTab = Make<RecipeTab>("recipeTab", go.transform); // the row's recipe card
            if (type == typeof(Waypoint)) go.AddComponent<BoxCollider2D>(); // a pub on the map is clicked
            if (type == typeof(Waypoint) || type == typeof(Zakaz)) go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = type.Name }; // seen on the map (InfoTip frames it)
            if (type.Name.EndsWith("Window")) // a window dims what is under it (Window + KursorBlock)
            {
                go.AddComponent<Window>();
                var block = Make<Image>("KursorBlock", go.transform);
                block.gameObject.AddComponent<KursorBlock>();
            }
            if (type == typeof(BeerTab) || type == typeof(SusloTab) || type == typeof(RecipeTab) || type == typeof(SortTab)
                || type == typeof(EmployeeLine) || type == typeof(EmployeeMicroTab)) go.AddComponent<CharTip>();
            f.SetValue(game, go);
            prefabs.Add(go);
        }
        var wc = GameObject.CreateAsset("WindowCanvas"); // Instantiate(Game.Instance.wCanvas): a canvas per window
        game.wCanvas = wc.AddComponent<Canvas>();
        wc.AddComponent<CanvasScaler>().referenceResolution = new Vector2(1920, 1080);

        Fill(game, map.transform); // the HUD lives on the map canvas
        foreach (var root in Engine.Roots.Concat(prefabs))
            foreach (var c in root.GetComponentsInChildren<MonoBehaviour>(true)) Fill(c);
        filled.Clear();
        Engine.EndLoad();
        return game;
    }

    static T Make<T>(string name, Transform parent = null) where T : Component
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        if (parent is RectTransform) go.AddComponent<RectTransform>();
        return go.AddComponent<T>();
    }

    static Canvas MakeCanvas(string name, bool active, int order)
    {
        var c = Make<Canvas>(name);
        c.sortingOrder = order;
        c.gameObject.AddComponent<CanvasScaler>().referenceResolution = new Vector2(1920, 1080);
        c.gameObject.SetActive(active);
        return c;
    }

    static readonly HashSet<Component> filled = new();

    static bool IsGame(Type t) => t.Assembly == typeof(Game).Assembly;

    /// <summary>The Inspector's part: every null engine-typed field (public or [SerializeField]) of a game script, and each empty slot of
    /// such an array, gets a blank object named after the field (array slots: name + 1-based index), made in its panel (Panels) or under `under` (default: the script's object).</summary>
    public static void Fill(Component c, Transform under = null)
    {
        if (!IsGame(c.GetType()) || !filled.Add(c)) return;
        for (var t = c.GetType(); IsGame(t); t = t.BaseType)
        {
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).OrderBy(f => f.FieldType == typeof(Text)))
            {
                var et = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || Skip.Contains(f.Name) || et == typeof(Camera) || et == typeof(EventSystem)
                    || f.Name == "headtabs" && c.GetComponentInParent<InfoScreen>() == null // only the two screens' lists have head tabs
                    || !(et == typeof(GameObject) || Widgets.Contains(et) || typeof(Object).IsAssignableFrom(et) && !IsGame(et))) continue;
                Blank(c, f, under);
            }
            foreach (var n in new[] { "", "1", "2", "3", "4" }) // a list's content sits in its scroll view
                if (t.GetField("scrollView" + n)?.GetValue(c) is ScrollRect sv && t.GetField("content" + n)?.GetValue(c) is RectTransform ct)
                {
                    ct.SetParent(sv.transform, false);
                    sv.content = ct;
                }
        }
    }

    static void Blank(Component c, FieldInfo f, Transform under)
    {
        var (t, et) = (f.DeclaringType, f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType);
        string name = ObjName(t, f.Name);
        var panel = Panels.FirstOrDefault(p => p.Key.StartsWith(t.Name + ".") && p.Value.Split(' ').Contains(f.Name)).Key;
        if (panel != null) // its panel first
        {
            var pf = c.GetType().GetField(panel[(t.Name.Length + 1)..]);
            if (pf.GetValue(c) is null) Blank(c, pf, under);
            under = pf.GetValue(c) is GameObject g ? g.transform : ((Component)pf.GetValue(c)).transform;
        }
        if (f.FieldType.IsArray)
        {
            var a = (Array)f.GetValue(c);
            for (int i = 0; a != null && i < a.Length; i++)
                if (a.GetValue(i) is null) a.SetValue(Blank(et, name + (i + 1), f.Name, under ?? c.transform, t), i);
        }
        else if (f.GetValue(c) is null)
        {   // a Text that is a Button's label or an InputField's textComponent goes on it
            var host = et == typeof(Text) ? t.GetFields().FirstOrDefault(g => Partner(g.Name) == f.Name)?.GetValue(c) as Selectable : null;
            var v = Blank(et, name, f.Name, host?.transform ?? under ?? c.transform, t);
            f.SetValue(c, v);
            if (host is InputField input) input.textComponent = (Text)v;
        }
    }

    // The Text field that shows a Button's label / an InputField's text (fooButton: fooText, fooField: fooText).
    static string Partner(string field) => field switch
    {
        "field" => "nameText", "inputField" => "brandText",
        _ when field.EndsWith("Button") => field[..^6] + "Text", _ when field.EndsWith("Field") => field[..^5] + "Text", _ => null,
    };

    static string ObjName(Type owner, string field)
    {
        if (Named.TryGetValue(owner.Name + "." + field, out var n)) return n;
        if (field.EndsWith("sortButton")) { var x = field[..^10]; return (x == "pr" ? "PR" : char.ToUpper(x[0]) + x[1..]) + "SortButton"; }
        if (field.StartsWith("nominButton")) return "NominationButton" + field[11..];
        return Known.FirstOrDefault(k => k.Equals(field, StringComparison.OrdinalIgnoreCase)) ?? field;
    }

    static Object Blank(Type t, string name, string field, Transform parent, Type owner)
    {
        if (!typeof(Component).IsAssignableFrom(t) && t != typeof(GameObject)) // Sprite, AudioClip, Texture2D...: a blank asset
        {
            var asset = (Object)Activator.CreateInstance(t);
            asset.name = name;
            return asset;
        }
        var go = new GameObject(name);
        go.transform.SetParent(parent, false);
        var c = t == typeof(GameObject) ? null : go.AddComponent(t);
        if (t == typeof(GameObject) && field.EndsWith("Button")) go.AddComponent<Button>();
        if (field.EndsWith("sortButton")) ((Button)c).onClick.AddListener(go.AddComponent<RightClickSorting>().SortingClick); // as the Inspector wired the screens' ones
        if (t == typeof(RectTransform) && System.Text.RegularExpressions.Regex.IsMatch(field, "ontent[0-9]?$")) go.AddComponent<InfoPanel>();
        if (field == "notePanel") go.AddComponent<InputField>();
        if (field == "hourImages") go.AddComponent<TooltipTrigger>();
        if (parent is RectTransform) go.AddComponent<RectTransform>(); // UI under UI
        else if (t == typeof(GameObject)) go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name }; // a sprite in the world
        if ((go.GetComponent<InputField>() != null || go.GetComponent<Button>() != null) && owner.GetField(Partner(field) ?? "") == null) // its label / the typed text
        {
            var label = Make<Text>("Text", go.transform);
            var input = go.GetComponent<InputField>();
            if (input != null) input.textComponent = label;
        }
        if (t == typeof(SpecialPanel)) go.SetActive(false); // shown while the pointer is on a tab (CharTip)
        if (field == "cargoPanel") go.SetActive(false); // AutoWorkWindow shows it only for deliveries
        foreach (var mb in go.GetComponents<MonoBehaviour>()) Fill(mb);
        return t == typeof(GameObject) ? go : c is Transform ? go.transform : c;
    }
}
