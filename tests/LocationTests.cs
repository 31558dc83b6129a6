/*
 * Checks the shared game flow in Loc01 and Loc02: entering a location, opening quests from scene
 * buttons, collecting and combining items, the hint meter, the pause panel and the loading scene.
 * Most tests enter a location through GameTest, then click or drag by path or call the scripts
 * directly. They read the result from Journal, Inventory, the scene tree or the loaded level name.
 * Several delays are checked from both sides, one run just short of the expected time and one just
 * past it, so a change in that timing breaks the matching test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LocationTests : GameTest
{
    /// <summary>
    /// Each case gives a scene, the level number GameManager should report, and the quest opened on
    /// entry. The quest is absent 0.5 s after loading and present at 1.1 s, so it opens somewhere
    /// in between.
    /// </summary>
    [Theory]
    [InlineData("Loc01", 1, "Q0000")]
    [InlineData("Loc02", 2, "Q0018")]
    public void EnteringALocationOpensItsFirstQuestASecondLater(string scene, int level, string quest)
    {
        // CommonObjects is made and the scene loaded by hand instead of through Enter, because
        // Enter already runs 1.1 s and would pass the moment being checked.
        Object.Instantiate(Resources.Load("CommonObjects/CommonObjects")).name = "CommonObjects";
        Load(scene);
        Engine.Run(0.5f);
        Assert.NotNull(Find("Canvas/FadingInPanel(Clone)"));
        Assert.Equal(level, GameManager.Instance.GetCurrentLevel());
        Assert.False(Journal.Instance.CheckQuestInJournalByID(quest));
        Engine.Run(0.6f);
        Assert.True(Journal.Instance.CheckQuestInJournalByID(quest));
        Find("HintManager").GetComponent<HintManager>().ShowHint();
        Assert.Equal("Current Quest: " + quest, Find("HintManager/Hint/Text").GetComponent<Text>().text);
    }

    [Fact]
    public void StartingAQuestShowsItsItemsStillToBeFound()
    {
        Enter("Loc01");
        Click("Canvas/AreaA/Q0001");
        Assert.True(Journal.Instance.CheckQuestInJournalByID("Q0001"));
        // Starting the quest takes the StartQuestObject off its button, and the HUD's point_hide,
        // not yet found, does not block raycasts; the nail cannot yet be dragged onto the quest's
        // slot.
        Assert.Null(Find("Canvas/AreaA/Q0001").GetComponent<StartQuestObject>());
        Assert.False(Find("Canvas/HUD/point_hide").GetComponent<CanvasGroup>().blocksRaycasts);
        Assert.False(Engine.Drag(Find("Canvas/HUD/nail"), Find("Canvas/AreaA/Q0001_Slot")));
    }

    [Fact]
    public void AQuestWhosePreviousQuestIsOpenOrAnUnknownNameIsRefused()
    {
        Enter("Loc01");
        Scenes.Button("Q0016", Find("Canvas/AreaA").transform, null).gameObject.AddComponent<StartQuestObject>();
        Scenes.Button("NoSuchQuest", Find("Canvas/AreaA").transform, null).gameObject.AddComponent<StartQuestObject>();
        Engine.Frame();
        // Q0016 is refused while Q0006 is not done, and a button named after no quest is refused
        // too. Both keep their StartQuestObject, so they can be clicked again.
        Click("Canvas/AreaA/Q0016");
        Click("Canvas/AreaA/NoSuchQuest");
        Assert.False(Journal.Instance.CheckQuestInJournalByID("Q0016"));
        Assert.NotNull(Find("Canvas/AreaA/Q0016").GetComponent<StartQuestObject>());
        Assert.NotNull(Find("Canvas/AreaA/NoSuchQuest").GetComponent<StartQuestObject>());
        // Once Q0006 is done, the same click opens Q0016.
        Done("Q0006");
        Click("Canvas/AreaA/Q0016");
        Assert.True(Journal.Instance.CheckQuestInJournalByID("Q0016"));
    }

    [Fact]
    public void ThePotWaitsForQ0023AndThenBecomesASlot()
    {
        Enter("Loc02");
        Scenes.Button("Q0024", Find("Canvas/AreaA").transform, null).gameObject.AddComponent<Loc02Pot>();
        Engine.Frame();
        // Before Q0023 is in the journal, a click on the pot opens nothing. After it, the click
        // opens Q0024 and the pot trades its Loc02Pot for a Slot.
        Click("Canvas/AreaA/Q0024");
        Assert.False(Journal.Instance.CheckQuestInJournalByID("Q0024"));
        Journal.Instance.AddNewQuestByID("Q0023");
        Click("Canvas/AreaA/Q0024");
        Assert.True(Journal.Instance.CheckQuestInJournalByID("Q0024"));
        Assert.NotNull(Find("Canvas/AreaA/Q0024").GetComponent<Slot>());
        Assert.Null(Find("Canvas/AreaA/Q0024").GetComponent<Loc02Pot>());
    }

    [Fact]
    public void ACollectedItemEntersTheInventoryAndTheSearchedOneBecomesDraggable()
    {
        Enter("Loc01");
        Click("Canvas/AreaA/Q0001");
        // Clicking the hidden point removes it from the scene, spawns AfterTakeParticle at the
        // root and makes its HUD copy block raycasts, while the nail, not yet found, takes no
        // pointer enter.
        Click("Canvas/AreaA/point_hide");
        Assert.Null(Find("Canvas/AreaA/point_hide"));
        Assert.NotNull(Find("AfterTakeParticle(Clone)"));
        Assert.True(Find("Canvas/HUD/point_hide").GetComponent<CanvasGroup>().blocksRaycasts);
        Assert.False(Engine.Enter(Find("Canvas/HUD/nail")));
        // Hovering over a found item for two seconds shows its BigItemImage.
        Engine.Enter(Find("Canvas/HUD/point_hide"));
        Engine.Run(2);
        Assert.NotNull(Find("Canvas/HUD/point_hide/BigItemImage"));
        // A CollectableItem made later and then clicked enters the inventory, and its HUD window
        // blocks raycasts as well.
        Scenes.Button("lense", Find("Canvas/AreaA").transform, null).gameObject.AddComponent<CollectableItem>();
        Engine.Frame();
        Click("Canvas/AreaA/lense");
        Assert.True(Has("lense"));
        Assert.True(Find("Canvas/HUD/lense").GetComponent<CanvasGroup>().blocksRaycasts);
    }

    [Fact]
    public void HookAndStickMakeTheHookStickAndQ0007b()
    {
        Enter("Loc01");
        Journal.Instance.AddNewQuestByID("Q0007");
        // With Q0007 open, hook alone makes nothing. Adding stick replaces both with hookstick,
        // completes Q0007 and opens Q0007b.
        Collect("hook");
        Assert.False(Has("hookstick"));
        Collect("stick");
        Assert.True(Has("hookstick") && !Has("hook") && !Has("stick"));
        Assert.True(IsDone("Q0007"));
        Assert.True(Journal.Instance.CheckQuestInJournalByID("Q0007b"));
    }

    [Fact]
    public void TheEighthDropOrBottleFillsTheBottle()
    {
        Enter("Loc02");
        // Even i gives a drop, so i = 0, 2, 4, 6 collect four drops and i = 1, 3, 5 three bottles,
        // seven items without a full bottle; the ciDrop below is the eighth.
        for (int i = 0; i < 7; i++) Collect(i % 2 == 0 ? "ciDrop" : "ciBottle");
        Assert.False(Has("ciBottleFull"));
        Collect("ciDrop");
        Assert.True(Has("ciBottleFull"));
        Assert.True(Journal.Instance.CheckQuestInJournalByID("Q0024b"));
    }

    [Fact]
    public void TheSafeKeyRemovesTheSunRays()
    {
        Enter("Loc01");
        Make("SunRays").tag = "SunRaysEffect";
        Collect("safe_key");
        // Object.Destroy only adds the object to a queue, so a frame runs before the check.
        Engine.Frame();
        Assert.Null(Find("SunRays"));
        Assert.True(Has("safe_key"));
    }

    [Fact]
    public void HintMeterFillsWhileNotPausedAndShowsTheLatestOpenQuest()
    {
        Enter("Loc01");
        var button = Find("HintManager/HintButton").GetComponent<Button>();
        // Twenty paused seconds leave the hint button off, while 17 unpaused seconds turn it on,
        // so the meter fills only while the game runs.
        GameManager.Instance.SetGamePauseStatus(true);
        Engine.Run(20);
        Assert.False(button.interactable);
        GameManager.Instance.SetGamePauseStatus(false);
        Engine.Run(17);
        Assert.True(button.interactable);
        // With Q0001 open as the newest quest, the hint names it. Closing the hint empties the
        // meter to 0 within two decimals and turns the button off again.
        Click("Canvas/AreaA/Q0001");
        Click("HintManager/HintButton");
        Click("HintManager/HintSmall");
        Assert.Equal("Current Quest: Q0001", Find("HintManager/Hint/Text").GetComponent<Text>().text);
        Click("HintManager/Hint/Close");
        Assert.Equal(0, Find("HintManager/HintFill").GetComponent<Image>().fillAmount, 2);
        Assert.False(button.interactable);
        // After HintManager marks Q0001 done, the hint falls back to Q0000, still open from
        // entering Loc01.
        Find("HintManager").GetComponent<HintManager>().SetQuestDone("Q0001");
        Find("HintManager").GetComponent<HintManager>().ShowHint();
        Assert.Equal("Current Quest: Q0000", Find("HintManager/Hint/Text").GetComponent<Text>().text);
    }

    /// <summary>
    /// Builds a pause panel with music and effects sliders and a Dust object tagged Particle
    /// System, then pauses the game and runs a frame.
    /// </summary>
    PauseManager Pause()
    {
        Make("Dust").tag = "Particle System";
        var pause = Make("Canvas/HUD/PausePanel").AddComponent<PauseManager>();
        pause.musicSlider = Make("Canvas/HUD/PausePanel/Music").AddComponent<Slider>();
        pause.effectsSlider = Make("Canvas/HUD/PausePanel/Effects").AddComponent<Slider>();
        GameManager.Instance.SetGamePauseStatus(true);
        Engine.Frame();
        return pause;
    }

    [Fact]
    public void PausePanelBindsVolumesHidesDustAndUnpauses()
    {
        Enter("Loc01");
        PauseManager pause = Pause();
        // Find skips inactive objects, so Dust missing here and found again after unpausing shows
        // the pause hid it and then showed it.
        Assert.Null(Find("Dust"));
        // The slider starts at 0, so 0.3 is a change and its listeners run; setting 0 here would
        // call nothing and leave the volume untouched.
        pause.effectsSlider.value = 0.3f;
        Assert.Equal(0.3f, SoundManager.Instance.effectsVolume);
        pause.ToAboutPanel();
        Assert.NotNull(Find("Canvas/HUD/AboutPanel(Clone)"));
        // Unpausing restores a time scale of 1, shows Dust again and, after a frame, removes the
        // pause panel.
        pause.UnPauseGame();
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(Find("Dust"));
        Assert.Null(Find("Canvas/HUD/PausePanel"));
    }

    [Fact]
    public void PauseConfirmReturnsToTheMainMenuAfterTheFade()
    {
        Enter("Loc01");
        Pause().ShowConfirmDialog();
        GameManager.Instance.SetGamePauseStatus(false);
        // Yes on the confirm dialog returns to MainMenu between 1.9 and 2.1 s later.
        Click("Canvas/ConfirmDialogPanel(Clone)/Yes");
        Engine.Run(1.9f);
        Assert.Equal("Loc01", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingSceneLoadsTheNextLevelAfterTheBar()
    {
        Enter("Loc01");
        Load("LoadingScene");
        // From Loc01, LoadingScene moves on to Loc02 between 3.9 and 4.1 s after it loads.
        Engine.Run(3.9f);
        Assert.Equal("LoadingScene", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("Loc02", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingSceneGoesToTheMainMenuPastTheLastScene()
    {
        // No location is entered here, and after 4.1 s LoadingScene sends the game to MainMenu
        // instead of a next level.
        Load("LoadingScene");
        GameManager.Instance.SetCurrentLevel();
        Engine.Run(4.1f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }
}
