// The scenes and prefabs that the Unity editor would hold, built as objects: the build list
// (MainMenu, Loc01, Loc02, LoadingScene) and the prefabs those scenes load. All other art is left
// to the engine stand-in's blank placeholders.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The order of the AddScene calls sets the build indices: MainMenu is 0, which Program loads
    /// first, Loc01 is 1, Loc02 is 2 and LoadingScene is 3. The prefabs are registered here too,
    /// before any scene is built.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene("Loc01", Loc01);
        Engine.AddScene("Loc02", Loc02);
        Engine.AddScene("LoadingScene", LoadingScene);
        Prefabs();
    }

    /// <summary>
    /// SetParent with false keeps the local position, so positions set later are relative to the
    /// parent. A null parent leaves the object at the scene root, and a scene load destroys root
    /// objects unless they are kept.
    /// </summary>
    public static GameObject Make(string name, Transform parent, params Type[] components)
    {
        var go = new GameObject(name, components);
        go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>
    /// Every button's object also carries an Image. A null onClick adds no listener, which leaves
    /// the click to a script added afterwards, as CollectableItem adds its own in Start.
    /// </summary>
    public static Button Button(string name, Transform parent, UnityAction onClick)
    {
        var button = Make(name, parent, typeof(Image)).AddComponent<Button>();
        if (onClick != null) button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// The name matters: Loc01SmoothCamera2D looks up its targets by the paths Canvas/AreaA to
    /// Canvas/AreaC.
    /// </summary>
    static GameObject Canvas()
    {
        var canvas = Make("Canvas", null);
        canvas.tag = "Canvas";
        return canvas;
    }

    static void Prefabs()
    {
        // The inventory, journal and managers share one object, so when GameManager's Awake keeps
        // that object across loads, all of them survive. The paths are the Resources paths that
        // Resources.Load serves.
        Engine.Prefab("CommonObjects/CommonObjects", root =>
        {
            root.AddComponent<Inventory>();
            root.AddComponent<Journal>();
            root.AddComponent<Image>();
            root.AddComponent<PrefabManager>();
            root.AddComponent<GameManager>();
        });
        Engine.Prefab("CommonObjects/SoundManager", root => root.AddComponent<SoundManager>());
        Engine.Prefab("CommonObjects/DataHolder", root => root.AddComponent<DataHolder>());
        Engine.Prefab("HUD/ConfirmDialogPanel", root =>
        {
            var dialog = root.AddComponent<ConfirmDialogPanel>();
            dialog.questionText = Make("Question", root.transform, typeof(Text)).GetComponent<Text>();
            // No actions are bound here, because ConfirmDialogPanel.Init removes all listeners and
            // adds the actions for each question.
            dialog.yesButton = Button("Yes", root.transform, null);
            dialog.noButton = Button("No", root.transform, null);
        });
        Engine.Prefab("HUD/OptionsPanel", root =>
        {
            var panel = root.AddComponent<OptionsPanel>();
            panel.optionsPanel = root;
            panel.anim = root.AddComponent<Animator>();
            panel.musicSlider = Make("Music", root.transform).AddComponent<Slider>();
            panel.effectsSlider = Make("Effects", root.transform).AddComponent<Slider>();
            Button("Back", root.transform, panel.ToGame);
            Button("About", root.transform, panel.ToAboutPanel);
        });
        // The Close button destroys the panel through the AboutPanelManager added on the same
        // root.
        Engine.Prefab("HUD/AboutPanel", root => Button("Close", root.transform, root.AddComponent<AboutPanelManager>().DestroyPanel));
        Engine.Prefab("Prefabs/QuestObjects/Loc01/Q0001_StickWithPoint", root => Button("point", root.transform, null));
        Engine.Prefab("Prefabs/QuestObjects/Loc02/Q0019_DoorOpened", root => root.AddComponent<Animator>());
    }

    static void MainMenu()
    {
        var canvas = Canvas().transform;
        var menu = Make("MainMenuManager", null).AddComponent<MainMenuManager>();
        menu.buttonsPanel = Make("ButtonsPanel", canvas);
        menu.levelsPanel = Make("LevelsPanel", canvas);
        menu.loadingBar = Make("LoadingBar", canvas);
        menu.loadingBarFill = Make("Fill", menu.loadingBar.transform).AddComponent<Image>();
        Button("Play", menu.buttonsPanel.transform, menu.ShowLevelsPanel);
        Button("Options", menu.buttonsPanel.transform, menu.ShowOptionPanel);
        Button("Exit", menu.buttonsPanel.transform, menu.ExitButton);
        // PlayLevelButton gets 0 and 1. How those numbers map to scenes is up to MainMenuManager.
        Button("Level1", menu.levelsPanel.transform, () => menu.PlayLevelButton(0));
        Button("Level2", menu.levelsPanel.transform, () => menu.PlayLevelButton(1));
        Button("Back", menu.levelsPanel.transform, menu.ReturnToMainPanel);
        // Both panels start inactive, so only Play, Options and Exit can be clicked at first.
        // Engine.Hit refuses clicks on inactive objects.
        menu.levelsPanel.SetActive(false);
        menu.loadingBar.SetActive(false);
    }

    /// <summary>What both locations hold: canvas with areas A to D, HUD, hint manager and camera.</summary>
    public static Transform Location()
    {
        var canvas = Canvas().transform;
        // (char)('A' + i) gives the names AreaA to AreaD for i from 0 to 3, spaced 20 apart on x.
        // For example, AreaC sits at x 40.
        for (int i = 0; i < 4; i++) Make("Area" + (char)('A' + i), canvas).transform.localPosition = new Vector3(20 * i, 0, 0);
        var hud = Make("HUD", canvas, typeof(HUD));
        hud.tag = "HUD";
        Make("Panels", hud.transform);
        // The MainMenuCamera tag lets Camera.main find this camera. Its z of -10 is kept by
        // Loc01SmoothCamera2D, which moves only x and y.
        var camera = Make("Main Camera", null, typeof(Camera));
        camera.tag = "MainCamera";
        camera.transform.localPosition = new Vector3(0, 0, -10);
        var hints = Make("HintManager", null);
        hints.tag = "Hint Manager";
        var hint = hints.AddComponent<HintManager>();
        hint.hintButton = Button("HintButton", hints.transform, hint.ShowSmallHint);
        hint.hintFill = Make("HintFill", hints.transform).AddComponent<Image>();
        hint.hintSmall = Button("HintSmall", hints.transform, hint.ShowHint).gameObject;
        hint.hintObject = Make("Hint", hints.transform);
        hint.text = Make("Text", hint.hintObject.transform).AddComponent<Text>();
        Button("Close", hint.hintObject.transform, hint.HideHint);
        // HintButton shows the small hint, the small hint opens the full hint and Close hides it.
        // Both hint objects start hidden.
        hint.hintSmall.SetActive(false);
        hint.hintObject.SetActive(false);
        return canvas;
    }

    /// <summary>A quest's start object, hidden items and slot, in the area given.</summary>
    public static void Quest(Transform area, string id, params string[] items)
    {
        // The start object is named after the quest id. Each item becomes a CollectableItem button
        // whose object name is the key it goes into the inventory under. The slot is named
        // id_Slot.
        Button(id, area, null).gameObject.AddComponent<StartQuestObject>();
        foreach (string item in items) Button(item, area, null).gameObject.AddComponent<CollectableItem>();
        Make(id + "_Slot", area, typeof(Slot), typeof(BoxCollider2D));
    }

    static void Loc01()
    {
        var canvas = Location();
        // Camera.main finds the camera only because Location made and tagged it just above. Only
        // location 01's camera gets the smoothing script.
        Camera.main.gameObject.AddComponent<Loc01SmoothCamera2D>();
        var area = canvas.Find("AreaA");
        Make("Stick", Make("Pointer", area).transform);
        Quest(area, "Q0001", "point_hide", "nail");
        // Find succeeds because Location placed HintManager at the root earlier in this same
        // build.
        Make("Loc01QuestImplementation", null).AddComponent<Loc01QuestImplementation>().hintManager = GameObject.Find("HintManager").GetComponent<HintManager>();
        Make("Loc01Manager", null, typeof(Loc01Manager));
    }

    static void Loc02()
    {
        var canvas = Location();
        var area = canvas.Find("AreaA");
        // The closed door sits in area A. Its opened form is the Q0019_DoorOpened prefab, which
        // carries an Animator.
        Make("Q0019_DoorClosed", area);
        Quest(area, "Q0019", "ciLoop", "ciBolt");
        Make("Loc02QuestImplementation", null).AddComponent<Loc02QuestImplementation>().hintManager = GameObject.Find("HintManager").GetComponent<HintManager>();
        Make("Loc02Manager", null, typeof(Loc02Manager));
    }

    static void LoadingScene()
    {
        var canvas = Canvas().transform;
        var loading = Make("LoadingSceneManager", null).AddComponent<LoadingSceneManager>();
        loading.loadingBar = Make("LoadingBar", canvas);
        loading.loadingBarFill = Make("Fill", loading.loadingBar.transform).AddComponent<Image>();
    }
}
