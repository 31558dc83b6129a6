using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh engine with the example's build list and prefabs, and reads what the
/// game prints.
/// </summary>
public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Engine.Reset();
        Scenes.Register();
        Console.SetOut(output);
    }

    protected bool Printed(string text) { return output.ToString().Contains(text); }

    protected static GameObject Find(string path) { return GameObject.Find(path); }

    protected static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Engine.Frame();
    }

    /// <summary>Enters a location as the main menu leaves it: CommonObjects made, then the scene loaded.</summary>
    protected static void Enter(string scene)
    {
        UnityEngine.Object.Instantiate(Resources.Load("CommonObjects/CommonObjects")).name = "CommonObjects";
        Load(scene);
        Engine.Run(1.1f);
    }

    protected static void Click(string path)
    {
        Assert.True(Engine.Click(Find(path)), "click " + path);
        Engine.Frame();
    }

    protected static GameObject Make(string path, params Type[] components)
    {
        int slash = path.LastIndexOf('/');
        return Scenes.Make(path.Substring(slash + 1), slash < 0 ? null : Find(path.Substring(0, slash)).transform, components);
    }

    /// <summary>Puts a found item into the inventory and drags its HUD window onto a slot.</summary>
    protected static void Use(string item, string slot)
    {
        Collect(item);
        Engine.Drag(Find("Canvas/HUD/" + item), Find(slot));
        Engine.Frame();
    }

    protected static void Collect(string item)
    {
        Inventory.Instance.AddCollectableItem(item, Journal.Instance.GetComponent<Image>());
    }

    protected static void Done(params string[] ids)
    {
        foreach (string id in ids)
        {
            Journal.Instance.AddNewQuestByID(id);
            Journal.Instance.SetQuestDoneByID(id);
        }
    }

    protected static bool IsDone(string id) { return Journal.Instance.CheckDoneQuestByID(id); }
    protected static bool Has(string item) { return Inventory.Instance.isInventoryContainsItem(item); }
}
