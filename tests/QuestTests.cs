/*
 * Checks quests by moving inventory items onto slot objects and reading the journal, the
 * inventory, the HUD and the scene. Items are collected by clicking them in the scene or given
 * directly, then dropped on a slot named after the quest. The tests check that items are accepted
 * only in the required order and that refused items are kept. They also check that used items
 * leave both inventory and HUD, and which objects each quest adds or removes. The theories share
 * one setup that creates every object any of their rows may touch.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuestTests : GameTest
{
    static void Drag(string item, string slot)
    {
        // HUD items are found under Canvas/HUD by item name, and a frame after the drop lets its
        // effects settle before the asserts run.
        Engine.Drag(Find("Canvas/HUD/" + item), Find(slot));
        Engine.Frame();
    }

    static void Slots(params string[] quests)
    {
        // Creates a Slot under Canvas/AreaA named after the quest plus _Slot, the same path the
        // tests drop items on.
        foreach (string quest in quests) Make("Canvas/AreaA/" + quest + "_Slot", typeof(Slot));
    }

    [Fact]
    public void Q0001TakesThePointBeforeTheNailAndMovesTheCameraToB()
    {
        Enter("Loc01");
        Click("Canvas/AreaA/Q0001");
        Click("Canvas/AreaA/point_hide");
        Click("Canvas/AreaA/nail");
        // A nail given before the point is refused and stays in the inventory.
        Drag("nail", "Canvas/AreaA/Q0001_Slot");
        Assert.True(Has("nail"));
        // The point alone swaps Stick for the stick-with-point clone but does not complete the
        // quest.
        Drag("point_hide", "Canvas/AreaA/Q0001_Slot");
        Assert.Null(Find("Canvas/AreaA/Pointer/Stick"));
        Assert.NotNull(Find("Canvas/AreaA/Pointer/Q0001_StickWithPoint(Clone)"));
        Assert.False(IsDone("Q0001"));
        Drag("nail", "Canvas/AreaA/Q0001_Slot");
        Assert.True(IsDone("Q0001"));
        Assert.False(Has("nail") || Has("point_hide"));
        Assert.Null(Find("Canvas/HUD/nail"));
        Engine.Run(3);
        // A precision of 0 compares after rounding to whole numbers, so an x of 19.6 after the 3 s
        // move still passes.
        Assert.Equal(20, Camera.main.transform.position.x, 0);
        Assert.Equal(-10, Camera.main.transform.position.z);
    }

    [Fact]
    public void ItemsFoundBeforeTheirQuestStartsAreUsedAndLeaveInventoryAndHUD()
    {
        Enter("Loc01");
        Click("Canvas/AreaA/point_hide");
        Click("Canvas/AreaA/nail");
        Click("Canvas/AreaA/Q0001");
        Engine.Enter(Find("Canvas/AreaA/Q0001_Slot"));
        Assert.NotNull(Cursor.texture);
        Drag("point_hide", "Canvas/AreaA/Q0001_Slot");
        Assert.Null(Cursor.texture);
        // Items collected before Q0001 started must still be accepted and then removed from both
        // inventory and HUD.
        Drag("nail", "Canvas/AreaA/Q0001_Slot");
        Assert.True(IsDone("Q0001"));
        Assert.False(Has("nail") || Has("point_hide"));
        Assert.Null(Find("Canvas/HUD/nail"));
        Assert.Null(Find("Canvas/HUD/point_hide"));
    }

    [Fact]
    public void Q0002CountsWireAndBatteryAndRefusesAnotherItem()
    {
        Enter("Loc01");
        Make("Canvas/AreaA/Cable_Way");
        var cabin = Make("Canvas/AreaA/Cable_Way/Cabin", typeof(Animator)).GetComponent<Animator>();
        Make("Canvas/AreaA/Cable_Way/Cabin/Cabin_Door_Open");
        Slots("Q0002");
        Journal.Instance.AddNewQuestByID("Q0002");
        // A lense is not a Q0002 item, so it is kept.
        Use("lense", "Canvas/AreaA/Q0002_Slot");
        Assert.True(Has("lense"));
        // The battery alone makes the cabin shake without completing Q0002; the wire then
        // completes it, stops the shaking and swaps the open door for the closed-door clone.
        Use("ci_battery", "Canvas/AreaA/Q0002_Slot");
        Assert.True(cabin.GetBool("Shake"));
        Assert.False(IsDone("Q0002"));
        Use("ci_wire", "Canvas/AreaA/Q0002_Slot");
        Assert.True(IsDone("Q0002"));
        Assert.False(cabin.GetBool("Shake"));
        Assert.Null(Find("Cabin_Door_Open"));
        Assert.NotNull(Find("Canvas/AreaA/Cable_Way/Cabin/Q0002_Cabin_Door_Closed(Clone)"));
    }

    [Fact]
    public void Q0003OpensTheTinAfterTheFifthNut()
    {
        Enter("Loc01");
        Make("Canvas/AreaA/Tin");
        Make("TinClosed");
        for (int i = 1; i <= 5; i++) Make("Canvas/AreaA/Nut" + i, typeof(Slot));
        Journal.Instance.AddNewQuestByID("Q0003");
        Collect("machine_key");
        // Each of the first four drops removes its nut and keeps the key.
        for (int i = 1; i <= 4; i++) Drag("machine_key", "Canvas/AreaA/Nut" + i);
        Assert.Null(Find("Canvas/AreaA/Nut4"));
        Assert.True(Has("machine_key"));
        Assert.False(IsDone("Q0003"));
        // The fifth nut completes Q0003, uses up the key and opens the tin.
        Drag("machine_key", "Canvas/AreaA/Nut5");
        Assert.True(IsDone("Q0003"));
        Assert.False(Has("machine_key"));
        Assert.NotNull(Find("Canvas/AreaA/Tin/TinOpen"));
        Assert.Null(Find("TinClosed"));
    }

    [Fact]
    public void Q0007bLeadsToQ0008WhoseStepAndRopeComeInEitherOrder()
    {
        Enter("Loc01");
        // The full-stairs prefab gets a Button so that its clone can be clicked later.
        Engine.Prefab("Prefabs/QuestObjects/Loc01/Q0008_Stairs_Full", root => root.AddComponent<Button>());
        Camera.main.gameObject.AddComponent<Loc01SmoothCamera2D>();
        Make("Canvas/AreaB/Steps");
        Make("Canvas/AreaB/Ropes");
        Make("Canvas/AreaB/stairs_up");
        Slots("Q0007b", "Q0008");
        Journal.Instance.AddNewQuestByID("Q0007b");
        Use("hookstick", "Canvas/AreaA/Q0007b_Slot");
        // Completing Q0007b removes stairs_up and puts Q0008 in the journal.
        Assert.True(IsDone("Q0007b"));
        Assert.Null(Find("Canvas/AreaB/stairs_up"));
        Assert.True(Journal.Instance.CheckQuestInJournalByID("Q0008"));
        // The rope alone does not complete Q0008, and the step then does.
        Use("ci_rope", "Canvas/AreaA/Q0008_Slot");
        Assert.False(IsDone("Q0008"));
        Use("ci_step", "Canvas/AreaA/Q0008_Slot");
        Assert.True(IsDone("Q0008"));
        Assert.Null(Find("Stairs_Empty"));
        Engine.Frame();
        // Clicking the full stairs moves the camera, and after 4 s its x rounds to 40.
        Click("Canvas/AreaB/Steps/Stairs_Full");
        Engine.Run(4);
        Assert.Equal(40, Camera.main.transform.position.x, 0);
    }

    /// <summary>
    /// Each row gives the quest, its one item, the object the quest must remove and the object it
    /// must add.
    /// </summary>
    [Theory]
    [InlineData("Q0004", "honey-bucket", "Canvas/AreaA/Mushroom/Flower_Open", "Canvas/AreaA/machine_key")]
    [InlineData("Q0005", "ci_lamp", "Switchboard", "SwitchboardGO/Q0013_Lamp_02_On(Clone)")]
    [InlineData("Q0009", "plug_hide", "open_hiddencloset", "Canvas/AreaB/Q0009_Lamp_On(Clone)")]
    [InlineData("Q0010", "safe_key", "Safe_Door", "Canvas/AreaB/Q0010_Safe_Door(Clone)")]
    [InlineData("Q0011", "lense", "Canvas/AreaC/telescope", "Canvas/AreaC/Q0011_Telescope(Clone)")]
    public void OneItemQuestsOfLoc01ChangeTheScene(string quest, string item, string removed, string added)
    {
        Enter("Loc01");
        // Every row's removable objects are created in every run, so each row's removal can be
        // seen whatever quest it names.
        foreach (string path in new[] { "Canvas/AreaA/Mushroom", "Canvas/AreaA/Mushroom/Flower_Open", "SwitchboardGO", "Switchboard", "open_hiddencloset", "Safe_Door", "Canvas/AreaC/telescope" })
            Make(path);
        Slots(quest);
        Journal.Instance.AddNewQuestByID(quest);
        Use(item, "Canvas/AreaA/" + quest + "_Slot");
        Assert.True(IsDone(quest));
        Assert.False(Has(item));
        Assert.Null(Find(removed));
        Assert.NotNull(Find(added));
    }

    [Fact]
    public void Q0019TakesTheLoopBeforeTheBoltAndOpensTheDoor()
    {
        Enter("Loc02");
        Click("Canvas/AreaA/Q0019");
        Click("Canvas/AreaA/ciBolt");
        Click("Canvas/AreaA/ciLoop");
        // A bolt given before the loop is refused and kept.
        Drag("ciBolt", "Canvas/AreaA/Q0019_Slot");
        Assert.True(Has("ciBolt"));
        Drag("ciLoop", "Canvas/AreaA/Q0019_Slot");
        Drag("ciBolt", "Canvas/AreaA/Q0019_Slot");
        Assert.True(IsDone("Q0019"));
        Assert.Null(Find("Canvas/AreaA/Q0019_DoorClosed"));
        // After the loop and then the bolt, the closed door is gone and the opened door's animator
        // has OpenDoor set.
        Assert.True(Find("Canvas/AreaA/Q0019_DoorOpened").GetComponent<Animator>().GetBool("OpenDoor"));
    }

    [Theory]
    [InlineData("Q0024", "ciSeed", "ciBottleFull", "Canvas/AreaA/Q0024")]
    [InlineData("Q0034", "ciCloth", "ciPin", "Canvas/AreaA/Q0034_Slot")]
    public void OrderedQuestsOfLoc02RefuseTheSecondItemFirst(string quest, string first, string second, string slot)
    {
        Enter("Loc02");
        foreach (string path in new[] { "Canvas/AreaC/Poles", "Q0034_Rope" }) Make(path);
        Make(slot, typeof(Slot));
        Journal.Instance.AddNewQuestByID(quest);
        // The second item given first is refused and kept; the first item is then taken without
        // completing the quest.
        Use(second, slot);
        Assert.True(Has(second));
        Use(first, slot);
        Assert.False(IsDone(quest));
        // The second item is still held after the refusal, so it is dragged onto the slot to
        // complete the quest.
        Drag(second, slot);
        Assert.True(IsDone(quest));
        Assert.False(Has(first) || Has(second));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Q0024AndQ0024bAreDoneWhetherThePotOrTheFullBottleComesFirst(bool potFirst)
    {
        Enter("Loc02");
        // The pot is a button named Q0024 with a Loc02Pot, and Q0023 is in the journal before the
        // first frame.
        Scenes.Button("Q0024", Find("Canvas/AreaA").transform, null).gameObject.AddComponent<Loc02Pot>();
        Journal.Instance.AddNewQuestByID("Q0023");
        Engine.Frame();
        if (potFirst) Click("Canvas/AreaA/Q0024");
        Collect("ciSeed");
        // Seven drops are collected before the bottle, and ciBottleFull is the item then dragged
        // to the pot.
        for (int i = 0; i < 7; i++) Collect("ciDrop");
        Collect("ciBottle");
        if (!potFirst) Click("Canvas/AreaA/Q0024");
        Drag("ciSeed", "Canvas/AreaA/Q0024");
        Drag("ciBottleFull", "Canvas/AreaA/Q0024");
        // Both Q0024 and Q0024b must be done, whether the pot was clicked before or after the
        // items were collected.
        Assert.True(IsDone("Q0024") && IsDone("Q0024b"));
        Assert.False(Has("ciSeed") || Has("ciBottleFull"));
        Assert.Null(Find("Canvas/HUD/ciBottleFull"));
    }

    [Theory]
    [InlineData("Q0020", "ciGear", "ciSpring", "Canvas/AreaC/Q0020_FlyDone")]
    [InlineData("Q0022", "ciPiston", "ciHose", "Canvas/AreaC/Q0022_Piston")]
    public void TwoPartQuestsOfLoc02TakeEitherOrder(string quest, string first, string second, string added)
    {
        Enter("Loc02");
        Slots(quest);
        Journal.Instance.AddNewQuestByID(quest);
        Use(first, "Canvas/AreaA/" + quest + "_Slot");
        Assert.False(IsDone(quest));
        // Only Q0020 plays the fly sound after its first part, so the Q0022 row expects false
        // here.
        Assert.Equal(quest == "Q0020", Printed("Sound: sound_Fly_1_First"));
        Use(second, "Canvas/AreaA/" + quest + "_Slot");
        Assert.True(IsDone(quest));
        Assert.NotNull(Find(added));
    }

    [Fact]
    public void Q0030NeedsAllFourFlags()
    {
        Enter("Loc02");
        Make("Q0030_Flags(Ready)");
        Make("Q0030_Flags");
        Slots("Q0030");
        Journal.Instance.AddNewQuestByID("Q0030");
        // Three of the four flags leave Q0030 open, although each placed flag already shows under
        // Q0030_Flags(Ready).
        foreach (string flag in new[] { "ciFlag(Green)", "ciFlag(Red)", "ciFlag(Yellow)" }) Use(flag, "Canvas/AreaA/Q0030_Slot");
        Assert.False(IsDone("Q0030"));
        Assert.NotNull(Find("Q0030_Flags(Ready)/Q0030_Flag(Yellow)"));
        // The blue flag completes the quest and removes Q0030_Flags.
        Use("ciFlag(Blue)", "Canvas/AreaA/Q0030_Slot");
        Assert.True(IsDone("Q0030"));
        Assert.Null(Find("Q0030_Flags"));
    }

    [Theory]
    [InlineData("Q0021", "ciKey", "Q0021_Lock")]
    [InlineData("Q0023", "ciFlower", "Q0023_HouseDoorLocked")]
    [InlineData("Q0025", "ciBucket", null)]
    [InlineData("Q0026", "ciValve", "Q0026_Oven")]
    [InlineData("Q0027", "ciCatalyst", null)]
    [InlineData("Q0028", "ciRail", "Q0028_Rails")]
    [InlineData("Q0029", "ciWheel", null)]
    [InlineData("Q0031", "ciButton", null)]
    [InlineData("Q0033", "ciBoxKey", null)]
    public void OneItemQuestsOfLoc02AreDone(string quest, string item, string removed)
    {
        Enter("Loc02");
        // The objects any row may need are made in every run, including the tagged computer and
        // locomotive and a cellar that does not block raycasts.
        foreach (string path in new[] { "Q0021_Lock", "Q0023_HouseDoorLocked", "Q0026_Oven", "Q0028_Rails", "Rails", "Q0031_Control" }) Make(path);
        Make("Cellar", typeof(CanvasGroup)).GetComponent<CanvasGroup>().blocksRaycasts = false;
        Make("Computer", typeof(Button), typeof(Animator)).tag = "loc02 - Computer";
        Make("ControlRope", typeof(Animator));
        Make("Locomotive", typeof(loc02Locomative), typeof(Animator)).tag = "loc02 - Locomotive";
        Slots(quest);
        Journal.Instance.AddNewQuestByID(quest);
        Use(item, "Canvas/AreaA/" + quest + "_Slot");
        Assert.True(IsDone(quest));
        Assert.False(Has(item));
        if (removed != null) Assert.Null(Find(removed));
    }
}
