/*
 * Creates quest-object instances for two locations on demand: each public loader instantiates one
 * prefab from Resources, stores the new instance in a private field, sometimes renames it, parents
 * it under a scene object found by name or hierarchy path, and resets its local scale. Loaders
 * take no arguments and share no state beyond those fields, so calling one again adds another
 * instance and replaces only the stored reference. Parent objects must exist and be active when a
 * loader runs, because the lookup result is dereferenced at once. Two loaders also return the
 * instance they create.
 */
using UnityEngine;

public class PrefabManager : Singleton<PrefabManager> {



    //Prefabs
    GameObject Q0001_StickWithPoint;
	/// <summary>
	/// Each field holds the latest instance made by its loader, not the prefab asset, and stays
	/// null until that loader runs.
	/// </summary>
	GameObject Q0001_Nail;
	GameObject Q0002_Cabin_Door_Open;
	GameObject Q0002_Cabin_Door_Closed;
	GameObject Q0002_Cabin_Engine;
	GameObject Q0003_Machine_Key;
	GameObject Q0003_TinOpen;
	GameObject Q0004_Flower_Open;
	GameObject Q0004_Umb;
	GameObject Q0004_Flower_Closed;
	GameObject Q0004_Honey_Bucket;
    GameObject Q0006_Jar;

    GameObject Q0007_Stairs_Empty;
    GameObject Q0008_Stairs_Ropes;
    GameObject Q0008_Stairs_Full;

    GameObject Q0009_Plugged;
    GameObject Q0009_Lamp_On;

    GameObject Q0010_Safe_Key;
    GameObject Q0010_Safe_Door;

    GameObject Q0011_Telescope;
    GameObject Q0011_Telescope_Lens;

    GameObject Q0012_Yellow_Lever;

    GameObject Q0013_Lamp_01_Off;
    GameObject Q0013_Lamp_01_On;
    GameObject Q0013_Lamp_02_On;

    GameObject Q0016_Card;
    GameObject Q0019_DoorOpened;
    GameObject Q0020_FlyDone;
    GameObject Q0022_Piston;
    GameObject Q0023_Flower;
    GameObject Q0025_WaterBucket;
    GameObject Q0025_EmptyBucket;
    GameObject Q0028_FixedRails;
    GameObject Q0030_FlagRed;
    GameObject Q0030_FlagGreen;
    GameObject Q0030_FlagBlue;
    GameObject Q0030_FlagYellow;
    GameObject Q0031_ControlFixed;
    GameObject Q0033_ToyBoxUnclocked;
    GameObject Q0034_DeformRope;

    //OBJECTS
    GameObject Obj_Door_Open;
    /// <summary>
    /// Two scene objects without a quest number, loaded from the same Loc01 resource folder as the
    /// quest prefabs.
    /// </summary>
    GameObject Obj_Cabin_Green_Light;

    /// <summary>
    /// Protected so other code cannot create one with new; the Singleton&lt;PrefabManager&gt; base
    /// supplies the shared instance.
    /// </summary>
    protected PrefabManager() {}


    /*/ LOCATION ONE /*/

    #region LOCATION ONE

    public void LoadQ0001_StickWithPointPrefab()
	{
		// Instantiating without a parent places the clone at the prefab's stored world position; a
		// wrong path makes Resources.Load return null and instantiation fails.
		Q0001_StickWithPoint = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0001_StickWithPoint")) as GameObject;
        // The slash-separated name is matched as a hierarchy path from Canvas down to Pointer;
        // GameObject.Find returns only active objects, and a null result throws when .transform is
        // read.
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA/Pointer").transform;
        // worldPositionStays is true, so the instance keeps its world position and Unity
        // recomputes local position and scale against the Pointer transform.
        Q0001_StickWithPoint.transform.SetParent(mySelfTransform, true);
        // Resetting scale after parenting makes the object inherit the parent's scale: under a
        // parent scaled 2, parenting alone would leave localScale 0.5 to keep world size, and this
        // line makes it render at 2.
        Q0001_StickWithPoint.gameObject.transform.localScale = Vector3.one;
	}

	public void LoadQ0001_NailPrefab()
	{
		// Same steps and same Pointer parent as the stick loader; the clone keeps Unity's default
		// name with (Clone) appended.
		Q0001_Nail = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0001_Nail")) as GameObject;
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA/Pointer").transform;
        Q0001_Nail.transform.SetParent(mySelfTransform, true);
        Q0001_Nail.gameObject.transform.localScale = Vector3.one;
	}

	public void LoadQ0004_Flower_OpenPrefab()
	{
		Q0004_Flower_Open = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0004_Flower_Open")) as GameObject;
		// Renaming drops the (Clone) suffix Unity adds, so the object can be found as Flower_Open;
		// the name differs from both field and resource.
		Q0004_Flower_Open.name = "Flower_Open";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA/Mushroom").transform;
        Q0004_Flower_Open.transform.SetParent(mySelfTransform, true);
        Q0004_Flower_Open.gameObject.transform.localScale = Vector3.one;
	}

	public void LoadQ0004_UmbPrefab()
	{
		Q0004_Umb = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0004_Umb")) as GameObject;
		// Named Umb and placed under the same Mushroom parent as both flower states.
		Q0004_Umb.name = "Umb";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA/Mushroom").transform;
        Q0004_Umb.transform.SetParent(mySelfTransform, true);
        Q0004_Umb.gameObject.transform.localScale = Vector3.one;
	}

	public void LoadQ0004_Flower_ClosedPrefab()
	{
		Q0004_Flower_Closed = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0004_Flower_Closed")) as GameObject;
		// Keeps the full resource name, unlike the open flower, whose name is shortened.
		Q0004_Flower_Closed.name = "Q0004_Flower_Closed";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA/Mushroom").transform;
        Q0004_Flower_Closed.transform.SetParent(mySelfTransform, true);
        Q0004_Flower_Closed.gameObject.transform.localScale = Vector3.one;
	}

    

    public void LoadQ0004_Honey_BucketPrefab()
	{
		Q0004_Honey_Bucket = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0004_Honey_Bucket")) as GameObject;
		// Lowercase with a hyphen; any lookup must match this exact string.
		Q0004_Honey_Bucket.name = "honey-bucket";
        // Parented directly to AreaC, not to the Mushroom under AreaA that holds the other Q0004
        // objects.
        Transform mySelfTransform = GameObject.Find("Canvas/AreaC").transform;
        Q0004_Honey_Bucket.transform.SetParent(mySelfTransform, true);
        Q0004_Honey_Bucket.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadObj_Cabin_Green_LightPrefab()
	{
		Obj_Cabin_Green_Light = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Obj_Cabin_Green_Light")) as GameObject;
        // Four loaders share this Cabin parent; SetParent appends each as the last child, and in a
        // Canvas later siblings draw over earlier ones, so call order sets stacking.
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA/Cable_Way/Cabin").transform;
        Obj_Cabin_Green_Light.transform.SetParent(mySelfTransform, true);
        Obj_Cabin_Green_Light.gameObject.transform.localScale = Vector3.one;
	}


    public void LoadQ0002_Cabin_Door_ClosedPrefab()
	{
		// The closed door keeps its (Clone) name while the open door and engine are renamed, so
		// name lookups see the two differently.
		Q0002_Cabin_Door_Closed = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0002_Cabin_Door_Closed")) as GameObject;
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA/Cable_Way/Cabin").transform;
        Q0002_Cabin_Door_Closed.transform.SetParent(mySelfTransform, true);
        Q0002_Cabin_Door_Closed.gameObject.transform.localScale = Vector3.one;
	}

	public void LoadQ0002_Cabin_EnginePrefab()
	{
		Q0002_Cabin_Engine = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0002_Cabin_Engine")) as GameObject;
		// Renamed Cabin_Engine so it can be found without the (Clone) suffix.
		Q0002_Cabin_Engine.name = "Cabin_Engine";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA/Cable_Way/Cabin").transform;
        Q0002_Cabin_Engine.transform.SetParent(mySelfTransform, true);
        Q0002_Cabin_Engine.gameObject.transform.localScale = Vector3.one;
	}

	public void LoadQ0002_Cabin_Door_OpenPrefab()
	{
		Q0002_Cabin_Door_Open = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0002_Cabin_Door_Open")) as GameObject;
		Q0002_Cabin_Door_Open.name = "Cabin_Door_Open";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA/Cable_Way/Cabin").transform;
        Q0002_Cabin_Door_Open.transform.SetParent(mySelfTransform, true);
        Q0002_Cabin_Door_Open.gameObject.transform.localScale = Vector3.one;
	}

	public void LoadQ0003_Machine_KeyPrefab()
	{
		Q0003_Machine_Key = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0003_Machine_Key")) as GameObject;
		// Renamed machine_key and parented to AreaA itself rather than to a child of it.
		Q0003_Machine_Key.name = "machine_key";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA").transform;
        Q0003_Machine_Key.transform.SetParent(mySelfTransform, true);
        Q0003_Machine_Key.gameObject.transform.localScale = Vector3.one;
	}

	public void LoadQ0003_TinOpenPrefab()
	{
		Q0003_TinOpen = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0003_TinOpen")) as GameObject;
		Q0003_TinOpen.name = "TinOpen";
        // Tin must exist and be active under AreaA when this runs.
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA/Tin").transform;
        Q0003_TinOpen.transform.SetParent(mySelfTransform, true);
        Q0003_TinOpen.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0013_Lamp_01_OffPrefab()
	{
		Q0013_Lamp_01_Off = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0013_Lamp_01_Off")) as GameObject;
        // A bare name with no slash is searched among all active objects, so a second active
        // SwitchboardGO would make the chosen parent unpredictable.
        Transform mySelfTransform = GameObject.Find("SwitchboardGO").transform;
        Q0013_Lamp_01_Off.transform.SetParent(mySelfTransform, true);
        Q0013_Lamp_01_Off.gameObject.transform.localScale = Vector3.one;
	}


    public void LoadQ0013_Lamp_01_OnPrefab()
	{
		// Lamp 01 has separate off and on loaders, and neither removes the instance made by the
		// other.
		Q0013_Lamp_01_On = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0013_Lamp_01_On")) as GameObject;
        Transform mySelfTransform = GameObject.Find("SwitchboardGO").transform;
        Q0013_Lamp_01_On.transform.SetParent(mySelfTransform, true);
        Q0013_Lamp_01_On.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0013_Lamp_02_OnPrefab()
	{
		// The second lamp has only an on-state loader, under the same switchboard parent.
		Q0013_Lamp_02_On = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0013_Lamp_02_On")) as GameObject;
        Transform mySelfTransform = GameObject.Find("SwitchboardGO").transform;
        Q0013_Lamp_02_On.transform.SetParent(mySelfTransform, true);
        Q0013_Lamp_02_On.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0009_PluggedPrefab()
	{
		// Plug, lamp and open-door instances are all direct children of AreaB.
		Q0009_Plugged = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0009_Plugged")) as GameObject;
        Transform mySelfTransform = GameObject.Find("Canvas/AreaB").transform;
        Q0009_Plugged.transform.SetParent(mySelfTransform, true);
        Q0009_Plugged.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0009_Lamp_OnPrefab()
	{
		Q0009_Lamp_On = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0009_Lamp_On")) as GameObject;
        Transform mySelfTransform = GameObject.Find("Canvas/AreaB").transform;
        Q0009_Lamp_On.transform.SetParent(mySelfTransform, true);
        Q0009_Lamp_On.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadObj_Door_OpenPrefab()
	{
		// Loaded from the Loc01 folder like the quest prefabs and placed under AreaB, with its
		// (Clone) name kept.
		Obj_Door_Open = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Obj_Door_Open")) as GameObject;
        Transform mySelfTransform = GameObject.Find("Canvas/AreaB").transform;
        Obj_Door_Open.transform.SetParent(mySelfTransform, true);
        Obj_Door_Open.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0007_Stairs_EmptyPrefab()
	{
		Q0007_Stairs_Empty = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0007_Stairs_Empty")) as GameObject;
		// Empty and full stairs both go under Steps, named Stairs_Empty and Stairs_Full.
		Q0007_Stairs_Empty.name = "Stairs_Empty";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaB/Steps").transform;
        Q0007_Stairs_Empty.transform.SetParent(mySelfTransform, true);
        Q0007_Stairs_Empty.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0008_Stairs_FullPrefab()
	{
		Q0008_Stairs_Full = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0008_Stairs_Full")) as GameObject;
		Q0008_Stairs_Full.name = "Stairs_Full";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaB/Steps").transform;
        Q0008_Stairs_Full.transform.SetParent(mySelfTransform, true);
        Q0008_Stairs_Full.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0008_Stairs_RopesPrefab()
	{
		Q0008_Stairs_Ropes = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0008_Stairs_Ropes")) as GameObject;
        // Goes under the Ropes object in AreaB, not under Steps, and keeps the (Clone) name.
        Transform mySelfTransform = GameObject.Find("Canvas/AreaB/Ropes").transform;
        Q0008_Stairs_Ropes.transform.SetParent(mySelfTransform, true);
        Q0008_Stairs_Ropes.gameObject.transform.localScale = Vector3.one;
	}



    public void LoadQ0011_TelescopePrefab()
	{
		// Telescope body and lens come from separate loaders as separate instances, both direct
		// children of AreaC.
		Q0011_Telescope = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0011_Telescope")) as GameObject;
        Transform mySelfTransform = GameObject.Find("Canvas/AreaC").transform;
        Q0011_Telescope.transform.SetParent(mySelfTransform, true);
        Q0011_Telescope.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0011_Telescope_LensPrefab()
	{
		Q0011_Telescope_Lens = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0011_Telescope_Lens")) as GameObject;
        Transform mySelfTransform = GameObject.Find("Canvas/AreaC").transform;
        Q0011_Telescope_Lens.transform.SetParent(mySelfTransform, true);
        Q0011_Telescope_Lens.gameObject.transform.localScale = Vector3.one;
	}



    public void LoadQ0010_Safe_DoorPrefab()
	{
		// The safe door is a direct child of AreaB and keeps its (Clone) name.
		Q0010_Safe_Door = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0010_Safe_Door")) as GameObject;
        Transform mySelfTransform = GameObject.Find("Canvas/AreaB").transform;
        Q0010_Safe_Door.transform.SetParent(mySelfTransform, true);
        Q0010_Safe_Door.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0012_Yellow_LeverPrefab()
	{
        Q0012_Yellow_Lever = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0012_Yellow_Lever")) as GameObject;
        Q0012_Yellow_Lever.gameObject.name = "yellow_lever";
        // Parent found by the bare name LeversGO among active objects; the lever itself is renamed
        // yellow_lever.
        Transform mySelfTransform = GameObject.Find("LeversGO").transform;
        Q0012_Yellow_Lever.transform.SetParent(mySelfTransform, true);
        Q0012_Yellow_Lever.gameObject.transform.localScale = Vector3.one;
	}
    #endregion


    /*/ LOCATION TWO /*/

    #region LOCATION TWO

    public void LoadQ0019_DoorOpenedPrefab()
	{
        // Loc02 loaders read from the Loc02 resource folder and each renames its clone, mostly to
        // the resource name.
        Q0019_DoorOpened = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0019_DoorOpened")) as GameObject;
        Q0019_DoorOpened.gameObject.name = "Q0019_DoorOpened";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA").transform;
        Q0019_DoorOpened.transform.SetParent(mySelfTransform, true);
        Q0019_DoorOpened.gameObject.transform.localScale = Vector3.one;
	}

    public GameObject LoadQ0019_DoorOpenedPrefabWithGameObjectReturn()
	{
        // Same as LoadQ0019_DoorOpenedPrefab but returns the instance, so callers need no name
        // lookup; both write the same field.
        Q0019_DoorOpened = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0019_DoorOpened")) as GameObject;
        Q0019_DoorOpened.gameObject.name = "Q0019_DoorOpened";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaA").transform;
        Q0019_DoorOpened.transform.SetParent(mySelfTransform, true);
        Q0019_DoorOpened.gameObject.transform.localScale = Vector3.one;

        return Q0019_DoorOpened;
	}

    public void LoadQ0020_FlyDonePrefab()
	{
        Q0020_FlyDone = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0020_FlyDone")) as GameObject;
        Q0020_FlyDone.gameObject.name = "Q0020_FlyDone";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaC").transform;
        Q0020_FlyDone.transform.SetParent(mySelfTransform, true);
        Q0020_FlyDone.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0022_PistonPrefab()
	{
        Q0022_Piston = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0022_Piston")) as GameObject;
        Q0022_Piston.gameObject.name = "Q0022_Piston";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaC").transform;
        Q0022_Piston.transform.SetParent(mySelfTransform, true);
        Q0022_Piston.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0023_FlowerPrefab()
	{
        Q0023_Flower = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0023_Flower")) as GameObject;
        // The clone is named ciFlower, matching neither the field nor the resource.
        Q0023_Flower.gameObject.name = "ciFlower";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaC").transform;
        Q0023_Flower.transform.SetParent(mySelfTransform, true);
        Q0023_Flower.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0025_EmptyBucketPrefab()
	{
        Q0025_EmptyBucket = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0025_EmptyBucket")) as GameObject;
        Q0025_EmptyBucket.gameObject.name = "Q0025_EmptyBucket";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaB").transform;
        Q0025_EmptyBucket.transform.SetParent(mySelfTransform, true);
        Q0025_EmptyBucket.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0025_WaterBucketPrefab()
	{
        // Loads the WaterBucketRope resource but names the clone Q0025_WaterBucket, so lookups
        // must use this name.
        Q0025_WaterBucket = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0025_WaterBucketRope")) as GameObject;
        Q0025_WaterBucket.gameObject.name = "Q0025_WaterBucket";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaB").transform;
        Q0025_WaterBucket.transform.SetParent(mySelfTransform, true);
        Q0025_WaterBucket.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0028_FixedRailsPrefab()
	{
        Q0028_FixedRails = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0028_FixedRails")) as GameObject;
        Q0028_FixedRails.gameObject.name = "Q0028_FixedRails";
        // Rails is found by bare name anywhere among active objects.
        Transform mySelfTransform = GameObject.Find("Rails").transform;
        Q0028_FixedRails.transform.SetParent(mySelfTransform, true);
        Q0028_FixedRails.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0030_FlagRedPrefab()
	{
        // The four flag loaders differ only in colour and share the Q0030_Flags(Ready) parent; the
        // parentheses belong to the names and are not path syntax.
        Q0030_FlagRed = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0030_Flag(Red)")) as GameObject;
        Q0030_FlagRed.gameObject.name = "Q0030_Flag(Red)";
        Transform mySelfTransform = GameObject.Find("Q0030_Flags(Ready)").transform;
        Q0030_FlagRed.transform.SetParent(mySelfTransform, true);
        Q0030_FlagRed.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0030_FlagGreenPrefab()
	{
        Q0030_FlagGreen = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0030_Flag(Green)")) as GameObject;
        Q0030_FlagGreen.gameObject.name = "Q0030_Flag(Green)";
        Transform mySelfTransform = GameObject.Find("Q0030_Flags(Ready)").transform;
        Q0030_FlagGreen.transform.SetParent(mySelfTransform, true);
        Q0030_FlagGreen.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0030_FlagYellowPrefab()
	{
        Q0030_FlagYellow = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0030_Flag(Yellow)")) as GameObject;
        Q0030_FlagYellow.gameObject.name = "Q0030_Flag(Yellow)";
        Transform mySelfTransform = GameObject.Find("Q0030_Flags(Ready)").transform;
        Q0030_FlagYellow.transform.SetParent(mySelfTransform, true);
        Q0030_FlagYellow.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0030_FlagBluePrefab()
	{
        Q0030_FlagBlue = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0030_Flag(Blue)")) as GameObject;
        Q0030_FlagBlue.gameObject.name = "Q0030_Flag(Blue)";
        Transform mySelfTransform = GameObject.Find("Q0030_Flags(Ready)").transform;
        Q0030_FlagBlue.transform.SetParent(mySelfTransform, true);
        Q0030_FlagBlue.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0031_ControlFixedPrefab()
	{
        Q0031_ControlFixed = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0031_Control(Fixed)")) as GameObject;
        Q0031_ControlFixed.gameObject.name = "Q0031_Control(Fixed)";
        // This variant parents under ControlRope, while the returning variant below uses
        // Q0031_Control.
        Transform mySelfTransform = GameObject.Find("ControlRope").transform;
        Q0031_ControlFixed.transform.SetParent(mySelfTransform, true);
        Q0031_ControlFixed.gameObject.transform.localScale = Vector3.one;
	}

    public GameObject LoadQ0031_ControlFixedPrefabWithReturn()
	{
        // Same resource and name as the void loader but a different parent, and the instance is
        // returned; both overwrite the same field.
        Q0031_ControlFixed = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0031_Control(Fixed)")) as GameObject;
        Q0031_ControlFixed.gameObject.name = "Q0031_Control(Fixed)";
        Transform mySelfTransform = GameObject.Find("Q0031_Control").transform;
        Q0031_ControlFixed.transform.SetParent(mySelfTransform, true);
        Q0031_ControlFixed.gameObject.transform.localScale = Vector3.one;

        return Q0031_ControlFixed;
	}

    public void LoadQ0033_ToyBoxUnclocked()
	{
        Q0033_ToyBoxUnclocked = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0033_ToyBoxUnclocked")) as GameObject;
        // The name begins with a space, so any Find or name comparison must include it.
        Q0033_ToyBoxUnclocked.gameObject.name = " Q0033_ToyBoxUnclocked";
        Transform mySelfTransform = GameObject.Find("Canvas/AreaD").transform;
        Q0033_ToyBoxUnclocked.transform.SetParent(mySelfTransform, true);
        Q0033_ToyBoxUnclocked.gameObject.transform.localScale = Vector3.one;
	}

    public void LoadQ0034_DeformRope()
	{
        Q0034_DeformRope = Instantiate(Resources.Load("Prefabs/QuestObjects/Loc02/Q0034_DeformRope")) as GameObject;
        Q0034_DeformRope.gameObject.name = "Q0034_DeformRope";
        // Parent path reaches two levels below Canvas, to Poles inside AreaC.
        Transform mySelfTransform = GameObject.Find("Canvas/AreaC/Poles").transform;
        Q0034_DeformRope.transform.SetParent(mySelfTransform, true);
        Q0034_DeformRope.gameObject.transform.localScale = Vector3.one;
	}



    #endregion
}
