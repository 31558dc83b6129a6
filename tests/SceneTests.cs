/*
 * Tests scene helper components one at a time. Each test builds only the objects a component
 * needs, runs frames or simulated seconds, then checks what exists, what is active and what has
 * changed. The last test parses the quest, item and advice data, then cross-checks that each quest
 * item name is empty or matches a parsed inventory item.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class SceneTests : GameTest
{
    [Fact]
    public void PanelManagerOpensThePanelOfTheSceneAndTurnsSlotCollidersOff()
    {
        Enter("Loc01");
        Make("Canvas/AreaB/Panel_Barrel").AddComponent<PanelManager>().panel = Find("Canvas/AreaB/Panel_Barrel");
        Engine.Frame();
        // Showing the panel puts a clone under Canvas/HUD/Panels and disables the collider of the
        // Q0001 slot.
        Find("Canvas/AreaB/Panel_Barrel").GetComponent<PanelManager>().ShowPanel();
        Assert.NotNull(Find("Canvas/HUD/Panels/Panel_Barrel(Clone)"));
        Assert.False(Find("Canvas/AreaA/Q0001_Slot").GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void DoorClosesByItselfAfterFiveSecondsOrAtOnce()
    {
        Enter("Loc01");
        var door = Make("Door").AddComponent<DoorManager>();
        door.open = Make("Door/Open");
        door.closed = Make("Door/Closed");
        door.Open();
        Assert.True(door.open.activeSelf && !door.closed.activeSelf);
        // An opened door closes by itself once 5.1 s have passed.
        Engine.Run(5.1f);
        Assert.True(!door.open.activeSelf && door.closed.activeSelf);
        door.Open();
        Engine.Run(3);
        door.Close();
        door.Open();
        // This check falls 6 s after the first Open but only 3 s after the second, so the door
        // must still be open: Close and Open restart the timer, and the first timer must not fire.
        Engine.Run(3);
        Assert.True(door.open.activeSelf);
    }

    [Fact]
    public void ObjectManagerAndDestroyPanelShowAndHide()
    {
        Enter("Loc01");
        var target = Make("Target");
        var show = Make("Show").AddComponent<ObjectManager>();
        show.go = target;
        // HideGO hides the target, and ShowGOWithHide shows it while hiding the manager's own
        // object.
        show.HideGO();
        Assert.False(target.activeSelf);
        show.ShowGOWithHide();
        Assert.True(target.activeSelf && !show.gameObject.activeSelf);
        show.ShowGOWithDestroy();
        var panel = Make("Panel").AddComponent<DestroyPanel>();
        panel.HideGO();
        Engine.Frame();
        Assert.Null(Find("Panel"));
        // The destroyed ObjectManager compares as false through Unity's object equality, once the
        // frame has processed the destruction.
        Assert.False(show);
    }

    [Fact]
    public void AreaPanelsStartHiddenAndToggle()
    {
        Enter("Loc01");
        var areas = Make("AreaManager").AddComponent<Loc01AreaManager>();
        areas.AreaB_BarrelPanel = Make("Barrel");
        areas.AreaB_ClosetPanel = Make("Closet");
        areas.AreaC_CupboardPanel = Make("CupboardC");
        areas.AreaD_CupboardPanel = Make("CupboardD");
        areas.AreaD_DrawerPanel = Make("Drawer");
        // The first frame hides every area panel, and the static Instance then toggles one of them
        // back on.
        Engine.Frame();
        Assert.Null(Find("Barrel"));
        Loc01AreaManager.Instance.ShowHideAreaD_DrawerPanel(true);
        Assert.NotNull(Find("Drawer"));
    }

    [Fact]
    public void CellarAndDrawerDoorsShowTheirHiddenPanels()
    {
        Enter("Loc02");
        var panels = Make("HiddenPanels").AddComponent<Loc02HiddenPanelsManager>();
        // The tag is set before the frame in which the door components start.
        panels.gameObject.tag = "HiddenPanelsManager";
        panels.Cellar = Make("Cellar");
        panels.Cupboard = Make("Cupboard");
        panels.HideCellar();
        panels.HideCupboard();
        var cellar = Make("CellarDoor").AddComponent<loc02CellarDoor>();
        var drawer = Make("DrawerDoor").AddComponent<loc02DrawerDoor>();
        Engine.Frame();
        cellar.ShowCellar();
        drawer.ShowCupboard();
        Assert.True(panels.Cellar.activeSelf && panels.Cupboard.activeSelf);
    }

    [Fact]
    public void ClosetDoorOpensOnClick()
    {
        Enter("Loc01");
        Make("Canvas/AreaB/Closet", typeof(Button), typeof(AreaB_ClosetScript));
        Engine.Frame();
        Click("Canvas/AreaB/Closet");
        Assert.Null(Find("Canvas/AreaB/Closet"));
        Assert.NotNull(Find("Canvas/AreaB/Obj_Door_Open(Clone)"));
        Assert.NotNull(Find("AfterTakeParticle(Clone)"));
    }

    [Fact]
    public void EventSystemIsAddedOnlyWhereNoneIs()
    {
        Load("MainMenu");
        var prefab = Engine.Prefab("EventSystem", root => root.AddComponent<EventSystem>());
        // Two checkers share one prefab, and after 0.1 s exactly one EventSystem clone must exist.
        Make("Checker1").AddComponent<EventSystemChecker>().eventSystem = prefab;
        Make("Checker2").AddComponent<EventSystemChecker>().eventSystem = prefab;
        Engine.Run(0.1f);
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "EventSystem(Clone)");
    }

    [Fact]
    public void SceneHelpersDoTheirPartAndGoInTime()
    {
        Enter("Loc02");
        var menuUI = Engine.Prefab("MenuUI", root => { });
        // Instantiating the menu prefab must create the MenuUI clone straight away.
        Object.Instantiate(Engine.Prefab("Menu", root => root.AddComponent<MenuSceneLoader>().menuUI = menuUI));
        Assert.NotNull(Find("MenuUI(Clone)"));
        Make("Particles", typeof(ParticleDestroyer));
        Make("Sparkle", typeof(SlotSparkle));
        Make("Dust", typeof(ParticleSystem), typeof(Renderer), typeof(PSScript));
        var smoke = Make("Smoke");
        smoke.SetActive(false);
        Make("CabinHandler").AddComponent<CabinHandler>().particleSystemSmoke = smoke;
        Find("CabinHandler").GetComponent<CabinHandler>().ActiveParticleSystem();
        SoundManager.Instance.SetEffectsVolume(0.4f);
        Make("Fly", typeof(AudioSource), typeof(loc02Fly));
        // At 0.6 s the sparkle is gone but the particles remain, the dust is on the Foreground
        // layer, the smoke is active and the fly follows the effects volume of 0.4.
        Engine.Run(0.6f);
        Assert.Null(Find("Sparkle"));
        Assert.NotNull(Find("Particles"));
        Assert.Equal("Foreground", Find("Dust").GetComponent<Renderer>().sortingLayerName);
        Assert.True(smoke.activeSelf);
        Assert.Equal(0.4f, Find("Fly").GetComponent<AudioSource>().volume);
        Find("Fly").GetComponent<loc02Fly>().DestroyAudioSource();
        // By 5.1 s the particles are destroyed and the fly's AudioSource has been removed.
        Engine.Run(4.5f);
        Assert.Null(Find("Particles"));
        Assert.Null(Find("Fly").GetComponent<AudioSource>());
    }

    [Fact]
    public void PumpDropsHideAtStartAndShowOnDemand()
    {
        Enter("Loc02");
        var pump = Make("Pump").AddComponent<loc02Pump>();
        pump.drops = new[] { Make("Drop1"), Make("Drop2") };
        // The first frame hides all of the drops, and ShowDrops(true) shows them again.
        Engine.Frame();
        Assert.Null(Find("Drop1"));
        pump.ShowDrops(true);
        Assert.NotNull(Find("Drop1"));
        Assert.NotNull(Find("Drop2"));
    }

    [Fact]
    public void LocomotiveMovesLoopsAndItsFrameIsCollected()
    {
        Enter("Loc02");
        var locomotive = Make("Locomotive", typeof(Animator)).AddComponent<loc02Locomative>();
        locomotive.locomotives = new[] { Make("Wagon") };
        locomotive.locomotives[0].SetActive(false);
        locomotive.frame = Scenes.Button("ciFrame", Find("Canvas/AreaA").transform, null).gameObject;
        // MoveLocomative activates each wagon and sets move on the animator.
        locomotive.MoveLocomative();
        Assert.True(locomotive.locomotives[0].activeSelf);
        Assert.True(locomotive.GetComponent<Animator>().GetBool("move"));
        locomotive.MakeFrameCollectable();
        Engine.Frame();
        // Once the frame is collectable, clicking it sets loop, removes the frame and logs it
        // being added to the inventory.
        Click("Canvas/AreaA/ciFrame");
        Assert.True(locomotive.GetComponent<Animator>().GetBool("loop"));
        Assert.Null(Find("Canvas/AreaA/ciFrame"));
        Assert.True(Printed("Add ciFrame to Inventory"));
    }

    [Theory]
    [InlineData(typeof(InventoryWindow), 1.5f)]
    [InlineData(typeof(InventoryWindowMG), 2f)]
    public void InventoryWindowShowsTheBigImageAfterHovering(System.Type window, float seconds)
    {
        Enter("Loc01");
        var big = Make("Big");
        big.SetActive(false);
        var go = Make("Window");
        // The row's component type varies, so bigItemImage is set through reflection.
        window.GetField("bigItemImage").SetValue(go.AddComponent(window), big);
        Engine.Enter(go);
        // Each row is checked 0.1 s before and 0.1 s after its hover delay, so for 1.5 s the image
        // is inactive at 1.4 s and active at 1.6 s.
        Engine.Run(seconds - 0.1f);
        Assert.False(big.activeSelf);
        Engine.Run(0.2f);
        Assert.True(big.activeSelf);
    }

    [Fact]
    public void ParsersReadEveryEntryOfTheShippedFiles()
    {
        var quests = new QuestsParser().ParseQuests();
        var items = new InventoryItemsParser().ParseInventoryItems();
        // The counts, the previous quest of Q0016 and the five slots of Q0003 all pin the shipped
        // data files.
        Assert.Equal(36, quests.Count);
        Assert.Equal("Q0006", quests.Find(q => q.GetQuestId() == "Q0016").GetPreviousQuest());
        Assert.Equal(5, quests.Find(q => q.GetQuestId() == "Q0003").GetQuestSlotsCount());
        foreach (Quest quest in quests)
            for (int i = 0; i < quest.GetQuestItemsCount(); i++)
                Assert.True(quest.GetQuestItemName(i) == "" || items.Any(item => item.GetItemName() == quest.GetQuestItemName(i)), quest.GetQuestItemName(i));
        Assert.Equal(48, items.Count);
        // Only advices with non-empty text are counted, and three are expected.
        Assert.Equal(3, new AdvicesParser().ParseAdvices().Count(a => a.GetText() != ""));
    }
}
