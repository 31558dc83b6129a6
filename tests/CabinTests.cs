/*
 * Exercises the Loc01 lever puzzle, the cable-car cabin lever, the caterpillar that hands out the
 * safe key, and the finish sequence that rides the cabin on to the next level. Each test enters
 * Loc01 through GameTest. It then builds, with Make and Scenes.Button, the objects that the script
 * under test reaches by path before calling it. Quest state is set up directly through Journal or
 * the Done helper, and timed behaviour is checked by running the engine for set spans with
 * Engine.Run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CabinTests : GameTest
{
    /// <summary>
    /// Builds the lever puzzle: the yellow lever prefab, a lamp manager holding three lamps, the
    /// red and green lever buttons, and the slot that ci_lever is dropped on.
    /// </summary>
    static void Levers()
    {
        // The callback puts a Button on the prefab's root, so a copy of it can be clicked like the
        // two levers made below.
        Engine.Prefab("Prefabs/QuestObjects/Loc01/Q0012_Yellow_Lever", root => root.AddComponent<Button>());
        // These are made at the root with no components, only so the game code can find them and,
        // as the asserts below show for levers and red-lamp, remove them.
        foreach (string path in new[] { "LeversGO", "LeversSequence", "levers", "red-lamp", "yellow-lamp", "green-lamp", "Lamps" }) Make(path);
        var lamps = Find("Lamps").AddComponent<PreQuestLampManager>();
        lamps.Lamp1 = Make("Lamps/Lamp1");
        lamps.Lamp2 = Make("Lamps/Lamp2");
        lamps.Lamp3 = Make("Lamps/Lamp3");
        Make("red_lever", typeof(Button));
        Make("green_lever", typeof(Button));
        Make("Canvas/AreaA/Q0012_Slot", typeof(Slot));
        Engine.Frame();
    }

    /// <summary>
    /// Q0012 is done by dragging ci_lever onto the slot. After that the levers must go red, yellow,
    /// green, and a wrong third lever unlocks them all again.
    /// </summary>
    [Fact]
    public void LeversInRedYellowGreenOrderCompleteQ0013AndAnyOtherOrderResets()
    {
        Enter("Loc01");
        Levers();
        Journal.Instance.AddNewQuestByID("Q0012");
        Use("ci_lever", "Canvas/AreaA/Q0012_Slot");
        Assert.True(IsDone("Q0012"));
        Assert.NotNull(Find("Lamps/Lamp1"));
        Assert.Null(Find("levers"));
        Engine.Frame();
        // Each lever pressed so far is locked, so red_lever is no longer interactable. The third
        // press, yellow, breaks the order, unlocks red again and removes red-lamp.
        Click("red_lever");
        Click("green_lever");
        Assert.False(Find("red_lever").GetComponent<Button>().interactable);
        Click("LeversGO/yellow_lever");
        Assert.True(Find("red_lever").GetComponent<Button>().interactable);
        Assert.Null(Find("red-lamp"));
        Assert.False(IsDone("Q0013"));
        // The right order, red then yellow then green, completes Q0013 and opens Q0014 in the
        // journal.
        Click("red_lever");
        Click("LeversGO/yellow_lever");
        Click("green_lever");
        Assert.True(IsDone("Q0013"));
        Assert.True(Journal.Instance.CheckQuestInJournalByID("Q0014"));
    }

    /// <summary>
    /// Builds the cabin under Cable_Way, with an Animator and CabinScript, and the arrow lever with
    /// its two lights; the green light starts off.
    /// </summary>
    static LeverManagerAreaA Arrow()
    {
        Make("Canvas/AreaA/Cable_Way");
        Make("Canvas/AreaA/Cable_Way/Cabin", typeof(Animator), typeof(CabinScript));
        var arrow = Make("Arrow").AddComponent<LeverManagerAreaA>();
        arrow.greenLight = Make("Arrow/Green");
        arrow.redLight = Make("Arrow/Red");
        arrow.lever = Make("Arrow/Lever", typeof(Animation));
        arrow.greenLight.SetActive(false);
        Engine.Frame();
        return arrow;
    }

    [Fact]
    public void CabinLeverStartsTheCabinOnceWhenItsQuestsAreDone()
    {
        Enter("Loc01");
        LeverManagerAreaA arrow = Arrow();
        var cabin = Find("Canvas/AreaA/Cable_Way/Cabin").GetComponent<Animator>();
        Done("Q0013", "Q0002");
        Journal.Instance.AddNewQuestByID("Q0014");
        // With Q0013 and Q0002 done but Q0015 not, lowering the lever plays its LowerLever
        // animation and the engine-not-running sound, yet leaves the cabin's Activate flag unset.
        arrow.LowerLever();
        Assert.True(Printed("Sound: sound_EngineNoRun"));
        Assert.True(arrow.lever.GetComponent<Animation>().IsPlaying("LowerLever"));
        Assert.False(cabin.GetBool("Activate"));
        Done("Q0015");
        // Once Q0015 is done, the same call sets Activate, completes Q0014, swaps the red light
        // for the green one and plays the running sound.
        arrow.LowerLever();
        Assert.True(cabin.GetBool("Activate"));
        Assert.True(IsDone("Q0014"));
        Assert.True(arrow.greenLight.activeSelf && !arrow.redLight.activeSelf);
        Assert.True(Printed("Sound: sound_EngineRun"));
        // Activate is cleared by hand so that a third lowering which set it again would show. It
        // stays false, so the cabin starts only once.
        cabin.SetBool("Activate", false);
        arrow.LowerLever();
        Assert.False(cabin.GetBool("Activate"));
    }

    [Fact]
    public void CaterpillarTalksFiveSecondsAndGivesTheKeyOnceItsQuestsAreDone()
    {
        Enter("Loc01");
        var caterpillar = Make("Caterpillar").AddComponent<Caterpillar>();
        caterpillar.caterpillarIdle = Make("Caterpillar/Idle");
        caterpillar.caterpillarSpeak = Make("Caterpillar/Speak");
        Make("Caterpillar/Speak/Bubble");
        caterpillar.caterpillarSpeak.SetActive(false);
        // Speak replaces Idle at once and is hidden again after about five seconds, which 5.1 s of
        // running covers.
        caterpillar.ShowCaterpillarSpeak();
        Assert.True(caterpillar.caterpillarSpeak.activeSelf && !caterpillar.caterpillarIdle.activeSelf);
        Engine.Run(5.1f);
        Assert.False(caterpillar.caterpillarSpeak.activeSelf);
        Journal.Instance.AddNewQuestByID("Q0010");
        Done("Q0014", "Q0015");
        // With Q0010 open and Q0014 and Q0015 done, speaking puts safe_key and a SunRaysEffect
        // copy under the bubble, and six seconds later Speak is still shown.
        caterpillar.ShowCaterpillarSpeak();
        Assert.NotNull(Find("Caterpillar/Speak/Bubble/safe_key"));
        Assert.NotNull(Find("Caterpillar/Speak/Bubble/SunRaysEffect(Clone)"));
        Engine.Run(6);
        Assert.True(caterpillar.caterpillarSpeak.activeSelf);
    }

    [Fact]
    public void FinishLowersTheLeverAndTheLastRideLoadsTheNextLevel()
    {
        Enter("Loc01");
        LeverManagerAreaA arrow = Arrow();
        // Makes a Scroll button under Canvas/AreaA and a Finish button under Scroll, then puts
        // FinishScript on Finish.
        var finish = Scenes.Button("Finish", Scenes.Button("Scroll", Find("Canvas/AreaA").transform, null).transform, null).gameObject.AddComponent<FinishScript>();
        finish.ShowGO();
        Assert.NotNull(Find("Canvas/HUD/Panels/Panel_Scroll(Clone)"));
        Camera.main.GetComponent<Loc01SmoothCamera2D>().toB();
        Engine.Run(3);
        // Hiding locks the cursor and turns off the Scroll button. 3.6 s later the camera is back
        // at x 0, the lever is lowering and the cabin's Finish flag is set.
        finish.HideGOWithLockCursor();
        Assert.False(Cursor.visible);
        Assert.False(Find("Canvas/AreaA/Scroll").GetComponent<Button>().interactable);
        Engine.Run(3.6f);
        // Precision 0 compares after rounding to whole numbers, so any x that rounds to 0 passes;
        // for example, 0.4 and -0.4 both pass.
        Assert.Equal(0, Camera.main.transform.position.x, 0);
        Assert.True(arrow.lever.GetComponent<Animation>().IsPlaying("LowerLever"));
        Assert.True(Find("Canvas/AreaA/Cable_Way/Cabin").GetComponent<Animator>().GetBool("Finish"));
        // The ride leaves for LoadingScene within five more seconds, and Loc02 follows 4.1 s after
        // that, the same delay LoadingSceneLoadsTheNextLevelAfterTheBar checks.
        Engine.Run(5);
        Assert.Equal("LoadingScene", Application.loadedLevelName);
        Engine.Run(4.1f);
        Assert.Equal("Loc02", Application.loadedLevelName);
    }
}
