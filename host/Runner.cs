// Unity's part at run time: the frame loop and the player's input, one command a line (see README.md).
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Host;

/// <summary>
/// Runner holds one scene at a time. The constructor builds it and runs the first frame. Each Run
/// call executes script lines and advances frames through Engine.Frame. After every line, Report
/// adds new ERROR.txt text, new engine exceptions and a quit request to the same output. Capture
/// routes the game's Console prints into that output as well.
/// </summary>
public class Runner
{
    readonly string errorFile;
    /// <summary>
    /// Byte offset in ERROR.txt that has already been reported; Report reads only what lies past
    /// it.
    /// </summary>
    long errorPos;
    /// <summary>
    /// Number of Engine.Exceptions entries already printed; Report starts from here and advances
    /// it, so each exception is shown once.
    /// </summary>
    int exceptions;
    /// <summary>
    /// The object the simulated pointer is over, so a new hover can send the exit to the old object
    /// first and a bare unhover knows its target.
    /// </summary>
    GameObject hovered;
    /// <summary>
    /// Collects output made before the first Run, mainly the first frame's; Run puts it ahead of
    /// its own lines.
    /// </summary>
    StringWriter pending = new();
    public Game Game { get; private set; }
    public bool Quit { get; private set; }

    /// <summary>Forgets any earlier scene, builds the scene in dataDir (with an empty ERROR.txt) and runs the first frame (Start: the main menu).</summary>
    public Runner(string dataDir = "./data", int? seed = null)
    {
        Engine.Reset();
        Directory.CreateDirectory(dataDir);
        errorFile = Path.Combine(dataDir, "ERROR.txt");
        // Emptied so that Report, whose offset starts at 0, prints only errors written during this
        // scene.
        File.WriteAllText(errorFile, "");
        // Build and the first frame run with Console redirected to pending, so their prints and
        // first report wait for the first Run.
        Capture(pending, () => { Game = Scene.Build(dataDir, seed); Frame(); Report(pending); });
    }

    /// <summary>Runs the commands (one a line) and returns what they printed, each after its echoed "> command".</summary>
    public string Run(string script)
    {
        var o = pending;
        // A fresh writer here keeps the constructor's output from being printed again by later
        // calls.
        pending = new StringWriter();
        Capture(o, () =>
        {
            foreach (var raw in script.Split('\n'))
            {
                var line = raw.Trim();
                // Once Quit is set (by the quit command or by Report), every remaining line is
                // skipped unechoed; empty lines and lines starting with # are comments.
                if (Quit || line.Length == 0 || line.StartsWith('#')) continue;
                o.WriteLine("> " + line);
                // A HostError is a problem with the command and is printed at once. Any other
                // exception is queued for Report, unwrapped from Invoke's
                // TargetInvocationException so its real type and message show.
                try { Exec(line, o); }
                catch (HostError e) { o.WriteLine("error: " + e.Message); }
                catch (Exception e) { Engine.Exceptions.Add(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e); }
                // Reporting after each line puts errors directly under the command that caused
                // them.
                Report(o);
            }
        });
        return o.ToString();
    }

    /// <summary>
    /// Console.Out is restored even when a throws, so later writes never land in a stale writer.
    /// </summary>
    static void Capture(StringWriter o, Action a)
    {
        var old = Console.Out;
        Console.SetOut(o);
        try { a(); } finally { Console.SetOut(old); }
    }

    /// <summary>
    /// After quitting no frame runs, so the wait, hold and drag loops become no-ops.
    /// </summary>
    void Frame() { if (!Quit) Engine.Frame(); }

    void Exec(string line, TextWriter o)
    {
        var m = Regex.Match(line, @"^(\S+)\s*(.*)$");
        string cmd = m.Groups[1].Value, rest = m.Groups[2].Value;
        // Quoted tokens keep their spaces and lose their quotes: `type NameField "Old Ale"` gives
        // cmd "type" and args ["NameField", "Old Ale"].
        var args = Regex.Matches(rest, "\"[^\"]*\"|\\S+").Select(x => x.Value.Trim('"')).ToArray();
        string Arg(int i) => i < args.Length ? args[i] : throw new HostError(cmd + ": missing argument");
        switch (cmd)
        {
            case "press":
                var b = Find<Button>(Arg(0));
                // A disabled button refuses the press as the real UI would.
                if (!b.interactable) throw new HostError(b.name + " is not interactable");
                b.onClick.Invoke();
                break;
            case "call": Call(Arg(0), args.Skip(1).ToArray(), o); break;
            case "type": // text into an InputField, or a number into a Slider/Scrollbar (dragged to that value)
                // The text is everything after the first token, so `type note hello world` gives
                // "hello world" without quotes.
                var text = Regex.Match(rest, @"^\S+\s?(.*)$").Groups[1].Value.Trim('"');
                switch (Find<Selectable>(Arg(0)))
                {
                    case InputField f: f.text = text; f.onEndEdit.Invoke(f.text); break;
                    // An unparsable number throws FormatException, which Run records as an
                    // exception, not an error line.
                    case Slider sl: sl.value = float.Parse(text, CultureInfo.InvariantCulture); break;
                    case Scrollbar sb: sb.value = float.Parse(text, CultureInfo.InvariantCulture); break;
                    case var x: throw new HostError("cannot type into " + x.name);
                }
                break;
            case "key": Input.PressKey(Key(Arg(0))); break;
            case "hold":
                int n = int.Parse(Arg(1));
                Input.HoldKey(Key(Arg(0)), n);
                // The loop runs n-1 frames and the Frame after the switch adds one more: `hold
                // Space 3` advances exactly 3 frames.
                for (int i = 1; i < n; i++) Frame();
                break;
            case "click": Mouse(Find<Transform>(Arg(0)).gameObject, "OnMouseDown"); break;
            case "hover":
                var h = Find<Transform>(Arg(0)).gameObject;
                // Hovering a different object sends the exit to the old one first; hovering the
                // same object again sends only the enter.
                if (hovered != null && hovered != h) Pointer(hovered, false);
                Pointer(hovered = h, true);
                break;
            case "unhover":
                // With no argument the current hovered object is left; hovered is cleared only
                // when it is the one left.
                var u = args.Length > 0 ? Find<Transform>(args[0]).gameObject : hovered;
                if (u != null) Pointer(u, false);
                if (u == hovered) hovered = null;
                break;
            case "drag":
                var d = Find<Transform>(Arg(0)).gameObject;
                Mouse(d, "OnMouseDown");
                // One OnMouseDrag and one frame per 1/30 s, so a 0.5 s drag gives 15, followed by
                // OnMouseUp and the usual reacting frame.
                for (int i = Frames(Arg(1)); i > 0; i--) { d.SendMessage("OnMouseDrag"); Frame(); }
                d.SendMessage("OnMouseUp");
                break;
            case "wait":
                // Returning skips the trailing Frame, so exactly Frames(seconds) frames run, fewer
                // if the game asks to quit. show and quit likewise leave time alone.
                for (int i = Frames(Arg(0)); i > 0 && !Application.QuitRequested; i--) Frame();
                return;
            case "show": Show(o, rest == "all"); return;
            case "quit": Quit = true; return;
            default: throw new HostError("unknown command " + cmd);
        }
        Frame(); // the game reacts
    }

    /// <summary>
    /// Seconds become frames at 30 per second, rounded: "1.5" gives 45 and "0.01" gives 0.
    /// </summary>
    static int Frames(string seconds) => (int)Math.Round(float.Parse(seconds, CultureInfo.InvariantCulture) * 30);
    static KeyCode Key(string k) => Enum.TryParse<KeyCode>(k, true, out var c) ? c : throw new HostError("no key " + k);

    /// <summary>Prints new ERROR.txt lines, new exceptions, and Application.Quit().</summary>
    void Report(TextWriter o)
    {
        // FileShare.ReadWrite lets the file be read while the game still holds it open for
        // writing.
        using (var s = new FileStream(errorFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            // If the file is now shorter than the saved offset, reading starts at its end and the
            // offset drops to the new length.
            s.Position = Math.Min(errorPos, s.Length);
            var text = new StreamReader(s).ReadToEnd();
            errorPos = s.Length;
            foreach (var l in text.Split('\n').Where(l => l.Trim().Length > 0)) o.WriteLine("ERROR.txt: " + l.TrimEnd());
        }
        for (; exceptions < Engine.Exceptions.Count; exceptions++)
        {
            var e = Engine.Exceptions[exceptions];
            // Only the first stack-trace line is printed, to keep each exception on one line.
            o.WriteLine($"Exception: {e.GetType().Name}: {e.Message} {e.StackTrace?.Split('\n')[0].Trim()}");
        }
        // Setting Quit here makes the message print once and makes Run skip the rest of the
        // script.
        if (Application.QuitRequested && !Quit) { Quit = true; o.WriteLine("Application.Quit(): the game quits"); }
    }

    /// <summary>The active component T on an object named NAME (ignoring case; NAME#N = the N-th), in the topmost canvas that has one.</summary>
    static T Find<T>(string spec) where T : Component
    {
        var parts = spec.Split('#');
        // "OkButton#2" picks the second match; without # the first. The index counts only matches
        // under the topmost canvas.
        int n = parts.Length > 1 ? int.Parse(parts[1]) : 1;
        var all = Object.FindObjectsOfType<T>().Where(c => c.name.Equals(parts[0], StringComparison.OrdinalIgnoreCase)).ToList();
        if (all.Count == 0) throw new HostError($"no active {typeof(T).Name} named {parts[0]}");
        // Objects outside every canvas have order int.MinValue, so any canvas match wins over
        // them.
        int top = all.Max(Order);
        var list = all.Where(c => Order(c) == top).ToList();
        if (n < 1 || n > list.Count) throw new HostError($"only {list.Count} {parts[0]} there");
        if (list[n - 1].transform is RectTransform && global::Game.Instance.block_canvas.Any(c => c != null && c.gameObject.activeInHierarchy && c.sortingOrder > top && (c.worldCamera == null || c.worldCamera.gameObject.activeInHierarchy))) // a canvas of a switched-off camera is not drawn
            throw new HostError(parts[0] + " is under a blocking window"); // its full-screen KursorBlock takes the pointer
        return list[n - 1];
    }

    /// <summary>The sortingOrder of the outermost canvas above c (int.MinValue outside canvases).</summary>
    static int Order(Component c)
    {
        int order = int.MinValue;
        // Every canvas met on the way up overwrites order, so the outermost decides: a canvas at 5
        // nested in one at 0 gives 0.
        for (var t = c.transform; t != null; t = t.parent) { var cv = t.GetComponent<Canvas>(); if (cv != null) order = cv.sortingOrder; }
        return order;
    }

    /// <summary>A public method of a scene component: TYPE names its class, or the name of its object (e.g. BreweryScreen.ShowInfoScreenClick).
    /// As an Inspector-wired scene button, it may be inactive; active ones and the topmost canvas first.</summary>
    void Call(string target, string[] args, TextWriter o)
    {
        int dot = target.LastIndexOf('.');
        if (dot < 0) throw new HostError("call TYPE.METHOD [ARGS]");
        string tn = target[..dot], mn = target[(dot + 1)..];
        // The simple name is looked up in the game's assembly, then the engine's. If no type
        // matches, tn is taken as an object name, and only objects with a public method mn are
        // accepted.
        var type = typeof(Game).Assembly.GetTypes().Concat(typeof(Object).Assembly.GetTypes()).FirstOrDefault(t => t.Name == tn);
        // Inactive objects are searched too; active ones come first, then higher canvas order, and
        // the first remaining component is used.
        var obj = Engine.Roots.SelectMany(r => r.GetComponentsInChildren<Component>(true))
            .Where(c => type != null ? type.IsInstanceOfType(c) : c.name.Equals(tn, StringComparison.OrdinalIgnoreCase) && c.GetType().GetMethod(mn) != null)
            .OrderByDescending(c => c.gameObject.activeInHierarchy).ThenByDescending(Order).FirstOrDefault() ?? throw new HostError("no " + tn + " in the scene");
        // The given arguments fill the leading parameters; a method qualifies only if every
        // parameter beyond them is optional, and those take their defaults.
        var m = obj.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
            .FirstOrDefault(x => x.Name == mn && x.GetParameters().Length >= args.Length && x.GetParameters().Skip(args.Length).All(p => p.IsOptional))
            ?? throw new HostError($"no method {tn}.{mn} taking {args.Length} argument(s)");
        var values = m.GetParameters().Select((p, i) => i < args.Length ? Convert(args[i], p.ParameterType) : p.DefaultValue).ToArray();
        var r = m.Invoke(m.IsStatic ? null : obj, values);
        // Non-void results are printed after "=", engine objects by their name.
        if (m.ReturnType != typeof(void)) o.WriteLine("= " + (r is Object u ? u.name : r));
    }

    /// <summary>
    /// "null" gives null for any type. A GameObject goes through Find with its #N and blocking
    /// checks. A component is taken from active objects by name, ignoring any #N. Everything else
    /// uses invariant-culture ChangeType, so "0.5" becomes a float.
    /// </summary>
    static object Convert(string s, Type t)
    {
        if (s == "null") return null;
        if (t == typeof(string)) return s;
        if (t.IsEnum) return Enum.Parse(t, s, true);
        if (t == typeof(GameObject)) return Find<Transform>(s).gameObject;
        if (typeof(Component).IsAssignableFrom(t))
            return Object.FindObjectsOfType<Transform>().Where(x => x.name.Equals(s.Split('#')[0], StringComparison.OrdinalIgnoreCase))
                .SelectMany(x => x.GetComponents<Component>()).FirstOrDefault(t.IsInstanceOfType) is { } c ? c : throw new HostError($"no active {t.Name} named {s}");
        return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
    }

    /// <summary>OnMouseDown etc. on a scene object; like Unity, only through an enabled collider when it has colliders.</summary>
    static void Mouse(GameObject go, string message)
    {
        var cols = go.GetComponents<Collider2D>();
        // An object without any Collider2D always gets the message; with colliders, at least one
        // must be enabled.
        if (cols.Length > 0 && !cols.Any(c => c.enabled)) throw new HostError(go.name + " is not clickable now");
        go.SendMessage(message);
    }

    /// <summary>The pointer enters/leaves go: the UI handlers of go and its parents, or OnMouseEnter/Exit of a scene object.</summary>
    static void Pointer(GameObject go, bool enter)
    {
        var ev = new PointerEventData(EventSystem.current) { pointerEnter = go };
        // A scene object's exit is sent directly, without the collider check that the enter goes
        // through. UI handlers are called on go first, then on each ancestor.
        if (!(go.transform is RectTransform)) { if (enter) Mouse(go, "OnMouseEnter"); else go.SendMessage("OnMouseExit"); }
        else if (enter) foreach (var x in Up(go).SelectMany(g => g.GetComponents<IPointerEnterHandler>())) x.OnPointerEnter(ev);
        else foreach (var x in Up(go).SelectMany(g => g.GetComponents<IPointerExitHandler>())) x.OnPointerExit(ev);
    }

    static IEnumerable<GameObject> Up(GameObject g) { for (var t = g.transform; t != null; t = t.parent) yield return t.gameObject; }

    /// <summary>Each active canvas (lowest sortingOrder first) with its active texts, input fields and buttons; "all" adds the rest of the scene.</summary>
    static void Show(TextWriter o, bool all)
    {
        // Only root canvases are listed; nested canvases are printed inside their parent's walk.
        var canvases = Object.FindObjectsOfType<Canvas>().Where(c => c.transform.parent == null || c.transform.parent.GetComponentInParent<Canvas>() == null);
        foreach (var c in canvases.OrderBy(c => c.sortingOrder))
        {
            o.WriteLine($"[{c.name} {c.sortingOrder}]");
            Walk(c.transform, o, true);
        }
        if (!all) return;
        o.WriteLine("[scene]");
        // Canvases were printed above, so Walk stops at any it meets here; inactive roots are
        // skipped.
        foreach (var r in Engine.Roots.Where(r => r.activeSelf)) Walk(r.transform, o, false);
    }

    static void Walk(Transform t, TextWriter o, bool inCanvas)
    {
        if (!inCanvas && t.GetComponent<Canvas>() != null) return;
        var p = t.parent;
        var b = t.GetComponent<Button>();
        var f = t.GetComponent<InputField>();
        var x = t.GetComponent<Text>();
        if (b != null) o.WriteLine($"  [{t.name}]{Label(b.GetComponentInChildren<Text>())}{(b.interactable ? "" : " (off)")}");
        else if (f != null) o.WriteLine($"  {t.name}: \"{f.text}\"");
        else if (x != null && x.text.Length > 0 && (p == null || p.GetComponent<Button>() == null && p.GetComponent<InputField>() == null))
            o.WriteLine($"  {t.name}: {Flat(x.text)}");
        // Children that are inactive themselves are skipped with their subtrees. Under an
        // InfoPanel, rows are printed top to bottom by localPosition.y.
        foreach (Transform ch in t.GetComponent<InfoPanel>() == null ? t.Cast<Transform>() : t.Cast<Transform>().OrderByDescending(c => c.localPosition.y)) // a list's rows as laid out (sorted)
            if (ch.gameObject.activeSelf) Walk(ch, o, inCanvas);
    }

    static string Label(Text t) => t != null && t.text.Length > 0 ? " " + Flat(t.text) : "";
    /// <summary>
    /// Line breaks and their surrounding spaces become " / ": "Ale\n  12%" gives "Ale / 12%".
    /// </summary>
    static string Flat(string s) => Regex.Replace(s.Trim(), @"\s*\r?\n\s*", " / ");
}

/// <summary>
/// Marks a problem with the command itself; Run prints it as an "error:" line instead of recording
/// an exception.
/// </summary>
public class HostError(string message) : Exception(message);

public static class Program
{
    public static void Main(string[] args)
    {
        string data = "./data";
        int? seed = null;
        // Each option needs a value after it, so the loop stops before the last argument; unknown
        // arguments are ignored.
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--data") data = args[++i];
            else if (args[i] == "--seed") seed = int.Parse(args[++i]);
        var runner = new Runner(data, seed);
        // An empty script prints what construction and the first frame produced before any input
        // is read.
        Console.Write(runner.Run(""));
        string line;
        while (!runner.Quit && (line = Console.ReadLine()) != null) Console.Write(runner.Run(line));
    }
}
