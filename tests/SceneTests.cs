// Tooltips, map camera and cursor, sorting lists, scene effects.
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;
using Object = UnityEngine.Object;

public class SceneTests
{
    const string OpenPub = "click boduny_gran\npress newpubButton\ntype nameField Barrel\npress yesButton\npress closeButton\npress closeButton";

    /// <summary>
    /// Each call gets a fresh data folder, so no test sees another's saves; the English settings
    /// file is written before the Runner is built, so it is already there when the game comes up.
    /// </summary>
    static Runner Start(bool english = false)
    {
        var dir = NewDataDir();
        if (english)
            File.WriteAllText(Path.Combine(dir, "SaveSettings.xml"), Settings(true, volume: "0"));
        return new Runner(dir, 1);
    }

    /// <summary>
    /// Runs a script and fails the test through AssertClean on its output, then hands the output
    /// back for further checks.
    /// </summary>
    static string Run(Runner h, string script)
    {
        string output = h.Run(script);
        AssertClean(output);
        return output;
    }

    /// <summary>
    /// The one tooltip object owned by the TooltipSystem on the tooltip canvas; the tests check
    /// whether it is active rather than reading the script output.
    /// </summary>
    static GameObject Tip => Game.Instance.tooltipCanvas.GetComponent<TooltipSystem>().tooltip.gameObject;

    [Fact]
    public void HoverShowsTipInGameLanguage_LeavingHidesIt()
    {
        var h = Start(english: true);
        // The wait gives the tooltip time to appear before it is checked; the English settings are
        // why its text is "No sales".
        Run(h, NewGame("Hopworks", normal: true) + OpenPub + "\npress pubButton\nhover drinkTips1\nwait 0.1");
        Assert.True(Tip.activeInHierarchy);
        Assert.Equal("No sales", Tip.GetComponent<TooltipComponent>().Content.text);
        Run(h, "unhover\nwait 0.1");
        Assert.False(Tip.activeInHierarchy);
    }

    [Fact]
    public void CharTipPanelAndWorkTipFollowThePointer()
    {
        var h = Start();
        // The info screen opens on the ready-beer tab, and the pointer rests on the first beer
        // tab.
        Run(h, NewGame("Hopworks", normal: true) + OpenPub + "\ncall BreweryScreen.ShowInfoScreenClick 1\ncall ReadyBeerPanelTab.ShowClick\nhover BeerTab(Clone)#1");
        var panel = Game.Instance.breweryPanel.specialpanel;
        Assert.True(panel.gameObject.activeInHierarchy);
        // Start() is called without English here, so the label prefix is checked in the scene's
        // default language.
        Assert.StartsWith("Крепость  ", panel.alcoText.text);
        Run(h, "unhover");
        Assert.False(panel.gameObject.activeInHierarchy);

        // the work tip stays while the pointer is on it and goes when it leaves
        Run(h, "call BreweryScreen.ClosePanel\ncall ManagementScreen.ShowInfoScreenClick 2\npress jobButton#1\nhover WorkTip(Clone)\nwait 0.5");
        // The half-second wait keeps the pointer on the work tip before the check, so the tip must
        // still exist while it is hovered.
        Assert.True(Game.Instance.worktip != null);
        Run(h, "unhover");
        Assert.True(Game.Instance.worktip == null);
    }

    [Fact]
    public void NoTipForAHireLine_TipGoesWithItsClosedWindow()
    {
        var h = Start();
        Run(h, NewGame("Hopworks", normal: true) + OpenPub + "\ncall ManagementScreen.ShowInfoScreenClick 2\nhover EmployeeLine(Clone)#2"); // the line that offers hiring
        var panel = Game.Instance.managementPanel.specialpanel;
        // With only the hiring line hovered, the character panel stays hidden.
        Assert.False(panel.gameObject.activeInHierarchy);
        Run(h, "hover EmployeeLine(Clone)#1"); // the boss
        Assert.True(panel.gameObject.activeInHierarchy);
        // The management panel is closed and the pub window opened, so a different tooltip source
        // is hovered before the window is closed under it.
        Run(h, "unhover\ncall ManagementScreen.ClosePanel\nclick boduny_gran\npress pubButton\nhover reactTips1\nwait 0.1");
        Assert.True(Tip.activeInHierarchy);
        Run(h, "press closeButton\nwait 0.1"); // the pub window closes under the pointer
        Assert.False(Tip.activeInHierarchy);
    }

    [Fact]
    public void KeysMoveMapCameraWithinBounds_WindowsDimAndBlock()
    {
        var h = Start();
        Run(h, NewGame("Hopworks", normal: true));
        var cam = Game.Instance.mapCamera.transform;
        var move = cam.GetComponent<CameraMove>();
        // The starting position is recorded so the leftward move can be measured as a difference.
        float x0 = cam.position.x, y0 = cam.position.y;
        Run(h, "hold LeftArrow 30");
        Assert.InRange(x0 - cam.position.x, 4.5f, 5.2f); // 5 units a second
        // Holding longer drives the camera into the left and upper limits; a three-decimal match
        // on move.left and move.up shows that it stops there rather than overshooting.
        Run(h, "hold A 90\nhold W 90");
        Assert.Equal(move.left, cam.position.x, 3);
        Assert.Equal(move.up, cam.position.y, 3);
        // The camera must have started below the upper limit, so reaching move.up proves that it
        // moved.
        Assert.True(y0 < move.up);
        // D and S push it to the opposite limits, so all four bounds are checked.
        Run(h, "hold D 120\nhold S 120");
        Assert.Equal(move.right, cam.position.x, 3);
        Assert.Equal(move.down, cam.position.y, 3);

        // blocking windows: keys do nothing; the top window's backdrop is dark, the one under it clear; a backdrop blocks the cursor
        Run(h, "key Escape\npress settingsButton\nhold UpArrow 30");
        // The camera is still at move.down after UpArrow was held, so the keys did nothing while
        // the windows were open.
        Assert.Equal(move.down, cam.position.y, 3);
        // Two windows are open, so block_canvas has two entries; their backdrop alphas are
        // compared in list order, 0 then 0.4.
        Assert.Equal(new[] { 0f, 0.4f }, Game.Instance.block_canvas.Select(c => c.GetComponentInChildren<KursorBlock>().GetComponent<Image>().color.a));
        Run(h, "hover KursorBlock");
        // Hovering the backdrop marks the cursor blocked, and the map's district and icon
        // colliders are switched off as well.
        Assert.True(Game.Instance.kursor._blocked);
        Assert.False(Game.Instance.districtNames[0].GetComponent<PolygonCollider2D>().enabled);
        Assert.False(GameObject.Find("Icon").GetComponent<BoxCollider2D>().enabled); // map icons too
        // Two presses close both windows; afterwards the list is empty and every blocked item is
        // restored.
        Run(h, "press closeButton\npress closeButton");
        Assert.Empty(Game.Instance.block_canvas);
        Assert.False(Game.Instance.kursor._blocked);
        Assert.True(Game.Instance.districtNames[0].GetComponent<PolygonCollider2D>().enabled);
        Assert.True(GameObject.Find("Icon").GetComponent<BoxCollider2D>().enabled);
    }

    /// <summary>
    /// Skip(1) leaves out the first tab, so only the tabs after it are cast to BeerTab and read for
    /// their beer.
    /// </summary>
    static List<Beer> Stock() => Game.Instance.breweryPanel.content1.GetComponent<InfoPanel>().alltabs1.Skip(1).Select(t => ((BeerTab)t).beer).ToList();

    [Fact]
    public void SortingReordersStockByColumn()
    {
        var h = Start();
        Run(h, NewGame("Hopworks", normal: true) + OpenPub + "\ncall BreweryScreen.ShowInfoScreenClick 1\ncall ReadyBeerPanelTab.ShowClick\npress PintsSortButton");
        var tabs = Game.Instance.breweryPanel.content1.GetComponent<InfoPanel>().alltabs1;
        var beers = Stock();
        // Equal counts show that sorting neither dropped nor duplicated a beer.
        Assert.Equal(Game.Instance.player.readybeer.Count, beers.Count);
        Assert.Equal(beers.Select(b => b.pints).OrderBy(p => p), beers.Select(b => b.pints)); // fewest pints first
        // Anchored y falling from tab to tab means each tab is laid out below the one before it.
        Assert.Equal(tabs.Select(t => t.GetComponent<RectTransform>().anchoredPosition.y).OrderByDescending(y => y), tabs.Select(t => t.GetComponent<RectTransform>().anchoredPosition.y)); // laid out in that order
        Run(h, "press QualSortButton");
        beers = Stock();
        Assert.Equal(beers.Select(b => b.quality).OrderByDescending(q => q), beers.Select(b => b.quality)); // best first
        Run(h, "press SrokSortButton");
        beers = Stock();
        Assert.Equal(beers.Select(b => b.current_srok).OrderBy(s => s), beers.Select(b => b.current_srok)); // soonest spoiled first
        // the staff list with the boss alone keeps its rows when sorted, and shows them once when opened again
        string staff = Run(h, "call BreweryScreen.ClosePanel\ncall ManagementScreen.ShowInfoScreenClick 2\npress BrewSortButton\ncall ManagementScreen.ShowInfoScreenClick 2\nshow");
        // Splitting on the name and subtracting one counts its occurrences: one "nameText: Босс"
        // splits the text into two pieces, giving 1, while a duplicated row would give 2.
        Assert.Equal(1, Last(staff).Split("nameText: Босс").Length - 1);
        Assert.Contains("[HireButton]", Last(staff));
    }

    [Fact]
    public void SortingInAChoiceWindowKeepsEveryRowAndPicksTheHoveredOne()
    {
        var h = Start();
        Run(h, NewGame("Hopworks", normal: true) + "call ManagementScreen.ShowInfoScreenClick 2\npress jobButton#1\nhover WorkTip(Clone)\npress brewButton\npress recipeButton\npress PriceSortButton");
        // The sorted rows are read from the choice window's own InfoPanel, cast to RecipeTab.
        var list = Object.FindObjectOfType<ChoiseSortWindow>().content.GetComponent<InfoPanel>().alltabs1.Select(t => ((RecipeTab)t).recipe).ToList();
        // Equal counts show that every recipe is still listed after the sort.
        Assert.Equal(Game.Instance.player.recipes.Count, list.Count);
        Assert.Equal(list.Select(r => r.sort.fix_price).OrderByDescending(p => p), list.Select(r => r.sort.fix_price)); // dearest first
        Run(h, "hover backImage#2\nwait 0.1");
        // Single also fails if more than one row, or none, reports the pointer.
        var row = Object.FindObjectsOfType<TabIncrease>().Single(t => t._mouse);
        Assert.Equal(1.05f, row.GetComponent<RectTransform>().localScale.x, 3); // the hovered row grows
        var picked = row.GetComponentInParent<RecipeTab>().recipe;
        // The click picks the hovered row; Assert.Same then checks that the window holds that very
        // recipe object, not an equal copy.
        Run(h, "key Mouse0");
        Assert.Same(picked, Object.FindObjectOfType<ChoiseRecipeWindow>().choise_recipe);
    }

    [Fact]
    public void EffectsTurnBobScreenshotAndCombine()
    {
        var dir = NewDataDir();
        // The old directory is saved so that finally can restore it even when an assertion fails;
        // otherwise later tests would run inside this data folder.
        var cwd = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(dir); // screenshots go to the working folder
        try
        {
            // No new game is started, so the scene stays on its main menu.
            var h = new Runner(dir, 1);
            var rot = GameObject.Find("RENVETECRotate").transform;
            var bob = GameObject.Find("RENVETECSinPos").transform;
            Run(h, "wait 1");
            Assert.Equal(1f, rot.eulerAngles.y, 1);    // 1 degree a second about y
            // Worked value: 2 × sin(1.0333) ≈ 2 × 0.8595 ≈ 1.719, matched to two decimals.
            Assert.Equal(2 * Mathf.Sin(1f + 1f / 30), bob.position.y, 2); // ±2 along up, 1 radian a second
            Assert.NotEqual(0f, GameObject.Find("RENVETECSinRot").transform.eulerAngles.y);
            // Two presses give two files numbered from 0; the relative paths in File.Exists
            // resolve against the changed working directory.
            Run(h, "key C\nkey C");
            Assert.True(File.Exists("screenshot_0.png") && File.Exists("screenshot_1.png"));
            var combined = GameObject.Find("RENVETECCombineMesh");
            Assert.True(combined.activeSelf);
            // The combining object ends up with exactly one entry in its combined list.
            Assert.Single(combined.GetComponent<MeshFilter>().mesh.combined);
            Assert.True(GameObject.Find("RENVETECGlassyRenderQueue").GetComponent<MeshRenderer>().material.renderQueue > 2001); // queued after the glass before it
            Assert.False(GameObject.Find("Icon").GetComponent<BoxCollider2D>().enabled); // no map clicks in the main menu
        }
        finally { Directory.SetCurrentDirectory(cwd); }
    }
}
