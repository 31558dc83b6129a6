/*
 * Drives the main menu through clicks on hierarchy paths, simulated time and checks on logged
 * text, and each test starts from a fresh MainMenu load. The tests cover switching between panels,
 * loading a level together with its persistent objects and music, the option sliders with the
 * delayed close of the options panel, and the exit confirmation.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void LevelButtonLoadsTheLevelWithCommonObjectsAndMusicOnce()
    {
        Load("MainMenu");
        Click("Canvas/ButtonsPanel/Play");
        // Play swaps the buttons panel for the levels panel, and Back must reverse the swap, so
        // both directions are checked before a level is picked.
        Assert.True(Find("Canvas/LevelsPanel") && !Find("Canvas/ButtonsPanel"));
        Click("Canvas/LevelsPanel/Back");
        Assert.True(Find("Canvas/ButtonsPanel") && !Find("Canvas/LevelsPanel"));
        Click("Canvas/ButtonsPanel/Play");
        Click("Canvas/LevelsPanel/Level2");
        Assert.NotNull(Find("Canvas/LoadingBar"));
        // Runs just past four seconds so that the load started by Level2 has finished before the
        // loaded scene name is read.
        Engine.Run(4.1f);
        Assert.Equal("Loc02", Application.loadedLevelName);
        Assert.NotNull(Find("CommonObjects"));
        // Going back to MainMenu must not leave second copies: the objects named SoundManager and
        // DataHolder must carry the same components that the static Instance properties hold.
        Load("MainMenu");
        Assert.Equal(SoundManager.Instance, Find("SoundManager").GetComponent<SoundManager>());
        Assert.Equal(DataHolder.Instance, Find("DataHolder").GetComponent<DataHolder>());
        Assert.True(Printed("Sound: sound_Background at 1 (loop)"));
    }

    [Fact]
    public void OptionsSlidersSetTheVolumesAndBackClosesAfterTheAnimation()
    {
        Load("MainMenu");
        Click("Canvas/ButtonsPanel/Options");
        // The options panel is instantiated, hence the (Clone) paths; setting a Slider value fires
        // its change handler, so the effects volume of 0.5 appears in the next sound's log line.
        Find("Canvas/OptionsPanel(Clone)/Music").GetComponent<Slider>().value = 0.25f;
        Find("Canvas/OptionsPanel(Clone)/Effects").GetComponent<Slider>().value = 0.5f;
        SoundManager.Instance.PlayAudioFile("sound_Test");
        Assert.True(Printed("Sound: sound_Test at 0.5"));
        Assert.Equal(0.25f, SoundManager.Instance.musicVolume);
        Click("Canvas/OptionsPanel(Clone)/About");
        Click("Canvas/AboutPanel(Clone)/Close");
        // Back at first only sets the ClosePanel animator flag and the panel is still found, so
        // the 1.1 s run must come before checking that both panels are gone.
        Click("Canvas/OptionsPanel(Clone)/Back");
        Assert.True(Find("Canvas/OptionsPanel(Clone)").GetComponent<Animator>().GetBool("ClosePanel"));
        Engine.Run(1.1f);
        Assert.Null(Find("Canvas/OptionsPanel(Clone)"));
        Assert.Null(Find("Canvas/AboutPanel(Clone)"));
    }

    [Fact]
    public void ExitAsksAndQuitsOnlyOnYes()
    {
        Load("MainMenu");
        Click("Canvas/ButtonsPanel/Exit");
        Assert.Equal("Are you sure?", Find("Canvas/ConfirmDialogPanel(Clone)/Question").GetComponent<Text>().text);
        // No must remove the dialog and leave Engine.quit false, and only the second round's Yes
        // sets it.
        Click("Canvas/ConfirmDialogPanel(Clone)/No");
        Assert.Null(Find("Canvas/ConfirmDialogPanel(Clone)"));
        Assert.False(Engine.quit);
        Click("Canvas/ButtonsPanel/Exit");
        Click("Canvas/ConfirmDialogPanel(Clone)/Yes");
        Assert.True(Engine.quit);
    }
}
