/*
 * Builds each mini-game by hand, wires the built objects into the manager's public fields, then
 * plays the game through clicks, frames and simulated seconds. The checks cover how right
 * positions are counted, skip buttons that appear once the loading bar is full, quest completion
 * in Journal.Instance, and the scene changes a win makes. MG01 and MG05 have builder helpers that
 * return the object later steps need, and the MG05 tests share Press for entering digits.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MiniGameTests : GameTest
{
    /// <summary>
    /// Builds MG01's world: wire sprites, the objects a win changes, a disabled Jar button, the
    /// panel with its manager, a hidden skip button and hidden stars, then adds quest Q0006, which
    /// the win must complete.
    /// </summary>
    static MG01Manager MG01()
    {
        // Each wire object gets a sprite named after itself, so a later check can tell which
        // sprite a special button shows just by reading the sprite's name.
        foreach (string wire in new[] { "wire1-red", "wire1-green", "wire2-red", "wire2-green", "wire3-green" })
            Make(wire, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = new Sprite { name = wire };
        foreach (string path in new[] { "SwitchboardGO", "Canvas/AreaA/Cable_Way", "Canvas/AreaA/Cable_Way/Cabin", "Cabin_Closed" }) Make(path);
        // Jar starts non-interactable so that the win turning it on can be seen.
        Make("Jar", typeof(Button)).GetComponent<Button>().interactable = false;
        Make("ShowMG01", typeof(Button));
        var panel = Make("Canvas/HUD/Panels/MG01Panel", typeof(Animator));
        var manager = panel.AddComponent<MG01Manager>();
        manager.loadingBarFill = Scenes.Make("Fill", panel.transform, typeof(Image)).GetComponent<Image>();
        manager.loadingBarFill.fillAmount = 0;
        // Skip calls manager.SkipMG directly, and it stays hidden until the loading bar fills.
        manager.skipButton = Scenes.Button("Skip", panel.transform, manager.SkipMG).gameObject;
        manager.skipButton.SetActive(false);
        manager.psStars = Make("Stars");
        manager.psStars.SetActive(false);
        Journal.Instance.AddNewQuestByID("Q0006");
        return manager;
    }

    static void Tile(MG01Manager manager, string number, string type = "buttonType1")
    {
        // The tile's name is its number, which is the last part of the path used to click it; the
        // type falls back to buttonType1.
        var tile = Scenes.Button(number, manager.transform, null).gameObject.AddComponent<MG01Button>();
        tile.buttonType = type;
        tile.gm01Manager = manager;
    }

    [Fact]
    public void MG01TilesCountInChainOrderAndThe97thCountWins()
    {
        Enter("Loc01");
        MG01Manager manager = MG01();
        Tile(manager, "4");
        Tile(manager, "5");
        Tile(manager, "3", "buttonType2");
        Scenes.Make("9", null, typeof(Image), typeof(MGSpecialButton));
        // One frame lets the new components run their start-up before the first click.
        Engine.Frame();
        Click("Canvas/HUD/Panels/MG01Panel/5");
        Engine.Frame();
        // The expected counts of 11, 13 and then 14 belong to this exact set of tiles plus the
        // special button, so they change if tiles are added or retyped.
        Assert.Equal(11, manager.countRightPositions);
        Click("Canvas/HUD/Panels/MG01Panel/4");
        Engine.Frame();
        Assert.Equal(13, manager.countRightPositions);
        // A type-2 tile turned back to its target of 0 may stop just under 360 after float rounding.
        Find("Canvas/HUD/Panels/MG01Panel/3").transform.eulerAngles = new Vector3(0, 0, -0.001f);
        Engine.Frame();
        Assert.Equal(14, manager.countRightPositions);
        // Setting state 8 must switch the image on the object named 9 to the wire3-green sprite,
        // after which state 10 reads true while Q0006 is still open.
        manager.SetState(8, true);
        Assert.Equal("wire3-green", Find("9").GetComponent<Image>().overrideSprite.name);
        Assert.True(manager.CheckState(10));
        Assert.False(IsDone("Q0006"));
        // A full bar plus one frame makes Skip appear; setting the count to 96 means a single
        // IncrementCount reaches the 97th count, which is the winning one.
        manager.loadingBarFill.fillAmount = 1;
        Engine.Frame();
        manager.countRightPositions = 96;
        manager.IncrementCount();
        Click("Canvas/HUD/Panels/MG01Panel/Skip");
        Assert.True(IsDone("Q0006"));
        // Each winning effect is checked: one new child under SwitchboardGO and one under the
        // cabin, WinMG01 set, Jar enabled and ShowMG01 disabled.
        Assert.Equal(1, Find("SwitchboardGO").transform.childCount);
        Assert.Equal(1, Find("Canvas/AreaA/Cable_Way/Cabin").transform.childCount);
        Assert.True(manager.GetComponent<Animator>().GetBool("WinMG01"));
        Assert.True(Find("Jar").GetComponent<Button>().interactable);
        Assert.False(Find("ShowMG01").GetComponent<Button>().interactable);
        // Stars and the panel's removal are checked only after 8.1 s have passed.
        Engine.Run(8.1f);
        Assert.NotNull(Find("Stars"));
        Assert.Null(Find("Canvas/HUD/Panels/MG01Panel"));
    }

    [Fact]
    public void MG01SkipShowsWhenTheBarFillsAndWinsAtOnce()
    {
        Enter("Loc01");
        MG01();
        // The bar fills with time alone: Skip is still not found at 9.9 s, and is found once
        // another 0.2 s have passed.
        Engine.Run(9.9f);
        Assert.Null(Find("Canvas/HUD/Panels/MG01Panel/Skip"));
        Engine.Run(0.2f);
        // Skipping wins straight away, with no wait needed before the quest is done and the panel
        // and Cabin_Closed are gone.
        Click("Canvas/HUD/Panels/MG01Panel/Skip");
        Assert.True(IsDone("Q0006"));
        Assert.Null(Find("Canvas/HUD/Panels/MG01Panel"));
        Assert.Null(Find("Cabin_Closed"));
    }

    [Fact]
    public void MG02MirrorOpensAfterQ0006AndThreeEqualAnglesWin()
    {
        Enter("Loc01");
        // The three disks are looked up by their colour names.
        foreach (string disk in new[] { "DiskRed", "DiskGreen", "DiskYellow" }) Make(disk);
        var panel = Make("MG02Panel");
        var manager = panel.AddComponent<MG02Manager>();
        // The panel's children are created first and then assigned to the manager's fields through
        // Find.
        foreach (string name in new[] { "key_card", "code", "mirrorOpen", "mirrorClosed", "redLamp", "greenLamp", "loadingBar" }) Scenes.Make(name, panel.transform);
        manager.key_card = Find("MG02Panel/key_card");
        manager.codeGO = Find("MG02Panel/code");
        manager.mirrorOpen = Find("MG02Panel/mirrorOpen");
        manager.mirrorClosed = Find("MG02Panel/mirrorClosed");
        manager.red_lamp_active = Find("MG02Panel/redLamp");
        manager.green_lamp_active = Find("MG02Panel/greenLamp");
        manager.loadingBar = Find("MG02Panel/loadingBar");
        manager.loadingBarFill = manager.loadingBar.AddComponent<Image>();
        manager.skipButton = Scenes.Button("Skip", panel.transform, null).gameObject;
        manager.codeGO.SetActive(false);
        manager.mirrorOpen.SetActive(false);
        // Each colour button gets an MG02Button that points back to the manager.
        foreach (string name in new[] { "RedButton", "GreenButton", "YellowButton" })
            Scenes.Button(name, panel.transform, null).gameObject.AddComponent<MG02Button>().mg02Manager = manager;
        manager.redButton = Find("MG02Panel/RedButton").GetComponent<Button>();
        manager.greenButton = Find("MG02Panel/GreenButton").GetComponent<Button>();
        manager.yellowButton = Find("MG02Panel/YellowButton").GetComponent<Button>();
        var mirror = Make("Mirror").AddComponent<MG02Script>();
        mirror.mg2Manager = manager;
        // Q0017 is the quest the puzzle completes, and Q0006 gates the mirror: CheckQuest leaves
        // the mirror closed until Q0006 is done.
        Journal.Instance.AddNewQuestByID("Q0017");
        Journal.Instance.AddNewQuestByID("Q0006");
        mirror.CheckQuest();
        Assert.False(manager.mirrorOpen.activeSelf);
        Journal.Instance.SetQuestDoneByID("Q0006");
        mirror.CheckQuest();
        Assert.True(manager.mirrorOpen.activeSelf && manager.key_card.activeSelf);
        // Five clicks on green alone must not reveal the code.
        for (int i = 0; i < 5; i++) Click("MG02Panel/GreenButton");
        Assert.False(manager.codeGO.activeSelf);
        // Float rounding leaves the green disk's next turn just under 360; the others stand at 0.
        Find("DiskRed").transform.eulerAngles = Find("DiskYellow").transform.eulerAngles = new Vector3(0, 0, 0);
        Find("DiskGreen").transform.eulerAngles = new Vector3(0, 0, 44.9999f);
        // Red and yellow stand at 0, so this click brings all three disks to the same angle, which
        // completes Q0017, shows the code, closes the mirror and disables the red button.
        Click("MG02Panel/GreenButton");
        Assert.True(IsDone("Q0017"));
        Assert.True(manager.codeGO.activeSelf);
        Assert.False(manager.mirrorOpen.activeSelf);
        Assert.False(manager.redButton.interactable);
    }

    [Fact]
    public void MG03WinsWith22TilesInPlaceAndCountsDownWhenOneLeaves()
    {
        Enter("Loc01");
        // The telescope button is the one the win must make non-interactable.
        var telescope = Make("Canvas/AreaC/Q0011_Telescope(Clone)", typeof(Button)).GetComponent<Button>();
        var panel = Make("Canvas/HUD/Panels/MG03Panel");
        var manager = panel.AddComponent<MG03Manager>();
        manager.buttonPanel = Scenes.Make("Tiles", panel.transform);
        manager.loadingBarFill = panel.AddComponent<Image>();
        manager.skipButton = Scenes.Button("Skip", panel.transform, null).gameObject;
        // The 22 tiles are the exact number the win needs.
        for (int i = 0; i < 22; i++)
            Scenes.Button("T" + i, manager.buttonPanel.transform, null).gameObject.AddComponent<MG03Button>().mg03Manager = manager;
        Engine.Frame();
        for (int i = 0; i < 22; i++)
        {
            GameObject tile = Find("Tiles/T" + i);
            while (tile.transform.eulerAngles.z != 0) Engine.Click(tile);
            // The first tile also tests counting in both directions: placing it adds 1, turning it
            // away takes 1 off, and turning it back from 299.9999 counts again.
            if (i == 0)
            {
                Assert.Equal(1, manager.countRightPositions);
                Engine.Click(tile);
                Assert.Equal(0, manager.countRightPositions);
                // Float rounding leaves the next turn just under 360.
                tile.transform.eulerAngles = new Vector3(0, 0, 299.9999f);
                Engine.Click(tile);
                Assert.Equal(1, manager.countRightPositions);
            }
        }
        // After the 22nd tile is placed, one frame applies the win: honey-bucket appears, Tiles is
        // removed and the telescope is disabled, and the panel goes 2.1 s later.
        Engine.Frame();
        Assert.NotNull(Find("Canvas/AreaC/honey-bucket"));
        Assert.Null(Find("Tiles"));
        Assert.False(telescope.interactable);
        Engine.Run(2.1f);
        Assert.Null(Find("Canvas/HUD/Panels/MG03Panel"));
    }

    [Fact]
    public void MG04RedButtonWinsWithSixWheelsInPlaceElseSoundsTheError()
    {
        Enter("Loc01");
        // Registers a builder for the MG04Panel prefab path, so the panel's clone gets its
        // manager, six wheels and the Red button.
        Engine.Prefab("MiniGames/Loc01/MG04Panel", root =>
        {
            var manager = root.AddComponent<MG04Manager>();
            manager.loadingBarFill = root.AddComponent<Image>();
            manager.skipButton = Scenes.Button("Skip", root.transform, null).gameObject;
            var wheels = Scenes.Make("MG04Buttons", root.transform);
            for (int i = 0; i < 6; i++) Scenes.Button("W" + i, wheels.transform, null).gameObject.AddComponent<MG04Button>().mg04Manager = manager;
            // W0 starts at its target of 90.
            wheels.transform.GetChild(0).eulerAngles = new Vector3(0, 0, 90);
            Scenes.Button("Red", root.transform, null).gameObject.AddComponent<MG04RedButton>();
        });
        // The monitor starts fully transparent, and the win must set its alpha to 255.
        Make("monitor", typeof(Image)).GetComponent<Image>().color = new Color(1, 1, 1, 0);
        Make("ShowMG04");
        // The PanelManager's panel field points to its own object, and ShowMiniGame puts an
        // MG04Panel clone under Canvas/HUD/Panels.
        Make("Canvas/AreaA/MG04Panel").AddComponent<PanelManager>().panel = Find("Canvas/AreaA/MG04Panel");
        Engine.Frame();
        Find("Canvas/AreaA/MG04Panel").GetComponent<PanelManager>().ShowMiniGame();
        Engine.Frame();
        // Red is pressed before any wheel is set, so it must log the error sound.
        Click("Canvas/HUD/Panels/MG04Panel(Clone)/Red");
        Assert.True(Printed("Sound: sound_ComputerError"));
        for (int i = 0; i < 6; i++)
        {
            GameObject wheel = Find("MG04Panel(Clone)/MG04Buttons/W" + i);
            // W0's target is 90; W1 is left where float rounding takes its next turn just under 360.
            if (i == 1) wheel.transform.eulerAngles = new Vector3(0, 0, 314.9999f);
            // Each wheel gets at most 8 clicks to reach its target, which stops the loop if a
            // wheel never lands on the exact angle.
            for (int k = 0; k < 8 && wheel.transform.eulerAngles.z != (i == 0 ? 90 : 0); k++) Engine.Click(wheel);
        }
        // With all six wheels in place, Red removes ShowMG04 and the wheel container and lights
        // the monitor.
        Click("Canvas/HUD/Panels/MG04Panel(Clone)/Red");
        Assert.Null(Find("ShowMG04"));
        Assert.Null(Find("MG04Panel(Clone)/MG04Buttons"));
        Assert.Equal(255f, Find("monitor").GetComponent<Image>().color.a);
    }

    static ShowMG05Script MG05()
    {
        // The prefab builder adds the code text, hidden error and wrong-code objects, digit
        // buttons named 0 to 9, and a Check button wired to CheckCode.
        Engine.Prefab("MiniGames/Loc01/MG05Panel", root =>
        {
            var manager = root.AddComponent<MG05Manager>();
            manager.codeText = Scenes.Make("Code", root.transform, typeof(Text)).GetComponent<Text>();
            manager.errorText = Scenes.Make("Error", root.transform);
            manager.wrongCodeText = Scenes.Make("Wrong", root.transform);
            manager.errorText.SetActive(false);
            manager.wrongCodeText.SetActive(false);
            for (int i = 0; i < 10; i++) Scenes.Button(i.ToString(), root.transform, null).gameObject.AddComponent<MG05Button>().mg05Manager = manager;
            Scenes.Button("Check", root.transform, manager.CheckCode);
        });
        foreach (string path in new[] { "Canvas/AreaA/Cable_Way", "Cabin_Closed", "MG05Panel", "Success" }) Make(path);
        Make("Canvas/AreaA/Cable_Way/Cabin", typeof(Animator));
        // ShowMG05 is given the panel it opens and a success image that starts hidden.
        var show = Make("ShowMG05", typeof(Button), typeof(ShowMG05Script)).GetComponent<ShowMG05Script>();
        show.panel = Find("MG05Panel");
        show.successImage = Find("Success");
        show.successImage.SetActive(false);
        return show;
    }

    static void Press(string keys)
    {
        // Keys are separated by spaces and clicked in order on the panel clone, so a digit name or
        // Check can be mixed freely.
        foreach (string key in keys.Split(' ')) Click("Canvas/HUD/Panels/MG05Panel(Clone)/" + key);
    }

    [Fact]
    public void MG05OpensOnlyAfterItsQuestsAndTheCodeWins()
    {
        Enter("Loc01");
        ShowMG05Script show = MG05();
        // The first two calls must not open the panel, once with no quests and once with Q0002 and
        // Q0016 done; only after Q0015 is also in the journal does the third call open it.
        show.ShowMiniGame();
        Done("Q0002", "Q0016");
        show.ShowMiniGame();
        Assert.Null(Find("Canvas/HUD/Panels/MG05Panel(Clone)"));
        Journal.Instance.AddNewQuestByID("Q0015");
        show.ShowMiniGame();
        Engine.Frame();
        // The frame lets the clone's buttons start before the digits and Check are pressed.
        Press("6 1 9 2 Check");
        Assert.True(IsDone("Q0015"));
        // The win adds a CabinScript to the cabin, shows the success image and removes
        // Cabin_Closed, and the panel goes after 2.1 s.
        Assert.NotNull(Find("Canvas/AreaA/Cable_Way/Cabin").GetComponent<CabinScript>());
        Assert.True(show.successImage.activeSelf);
        Assert.Null(Find("Cabin_Closed"));
        Engine.Run(2.1f);
        Assert.Null(Find("Canvas/HUD/Panels/MG05Panel(Clone)"));
    }

    [Fact]
    public void MG05ShowsTheErrorOnAFifthDigitAndTheWrongCodeText()
    {
        Enter("Loc01");
        Done("Q0002", "Q0016");
        Journal.Instance.AddNewQuestByID("Q0015");
        MG05().ShowMiniGame();
        Engine.Frame();
        // A fifth digit must show Error and remove the code text.
        Press("6 1 9 2 6");
        Assert.NotNull(Find("MG05Panel(Clone)/Error"));
        Assert.Null(Find("MG05Panel(Clone)/Code"));
        // A wrong four-digit code shows the Wrong object and leaves Q0015 open.
        Press("1 2 3 4 Check");
        Assert.NotNull(Find("MG05Panel(Clone)/Wrong"));
        Assert.False(IsDone("Q0015"));
    }
}
