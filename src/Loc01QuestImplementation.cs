/*
 * Applies inventory items the player uses on quests in the first location, with one branch per
 * quest id that changes scene objects through PrefabManager, Destroy and GameObject.Find. Each
 * accepted item is removed from Inventory. Multi-part quests keep a counter in this component's
 * fields, so progress carries over between calls. When a quest's condition is met, the branch
 * marks it done in Journal and then in HintManager, which moves the hint to the latest quest still
 * open; some branches add a follow-up quest to Journal first.
 */
using UnityEngine;

public class Loc01QuestImplementation : MonoBehaviour
{
    /// <summary>
    /// Counts the bolts removed for Q0003; the tin opens when this reaches five.
    /// </summary>
    private int nutsCounter = 0;
    /// <summary>
    /// Raised once point_hide is used in Q0001; the nail is accepted only after that.
    /// </summary>
    private int checkPoint = 0;
    private int checkLamps = 0;
    /// <summary>
    /// Counts the cabin parts installed for Q0002, in either order; two completes the quest.
    /// </summary>
    private int checkCabin = 0;
    /// <summary>
    /// Counts the step and the rope used for Q0008; two completes the quest.
    /// </summary>
    private int checkStairs = 0;
    private int Q0019Check = 0;
    private int Q0020Check = 0;
    private int Q0024Check = 0;

    /// <summary>
    /// Told about each completed quest, so the hint text follows the quests still open.
    /// </summary>
    public HintManager hintManager;

    /// <summary>
    /// Called with the quest the item was used on, the item id and the name of the target slot,
    /// which only Q0003 reads. Quest ids and items are compared as exact strings; an id with no
    /// branch, or an item a branch does not expect, changes nothing but the log (Q0002 also stops
    /// the cabin shake).
    /// </summary>
    public void ActionQuest(Quest quest, string item, string slot)
    {
        Debug.Log("Quest Name : " + quest.GetQuestName());
        
        if(quest.GetQuestId() == "Q0001")
        {
            Debug.Log("Quest Item : " +item);

            if (item == "point_hide")
            {
                checkPoint++;
                Debug.Log("Remove : " + item);
                // The bare stick is swapped for a stick-with-point prefab, which the nail step
                // below looks up under the same Pointer path.
                Destroy(GameObject.Find("Canvas/AreaA/Pointer/Stick"));
                PrefabManager.Instance.LoadQ0001_StickWithPointPrefab();
                Inventory.Instance.RemoveItem(item);
            }
            // Using the nail first does nothing because checkPoint is still zero; after
            // point_hide, the nail adds its prefab and finishes Q0001.
            if (checkPoint > 0 && item == "nail")
            {
                Debug.Log("Remove : " + this.name);
                PrefabManager.Instance.LoadQ0001_NailPrefab();

                GameObject go;
                // Wires the new point button to move the camera to area B and then moves the
                // camera there at once. The Find path includes the (Clone) suffix that Unity adds
                // to instantiated objects.
                go = GameObject.Find("Canvas/AreaA/Pointer/Q0001_StickWithPoint(Clone)/point");
                go.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(Camera.main.GetComponent<Loc01SmoothCamera2D>().toB);

                Camera.main.gameObject.GetComponent<Loc01SmoothCamera2D>().toB();
                Inventory.Instance.RemoveItem(item);

                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }

        if(quest.GetQuestId() == "Q0002")
        {
            Debug.Log("Quest Item : " + item);
            // Every drop on the cabin first stops its shake animation, and only an accepted part
            // starts it again, so a wrong item leaves the cabin still.
            GameObject.Find("Cabin").GetComponent<Animator>().SetBool("Shake", false);
            if(item == "ci_wire")
            {
                Debug.Log("Remove : " + item);
                Inventory.Instance.RemoveItem(item);
                checkCabin++;
                GameObject.Find("Cabin").GetComponent<Animator>().SetBool("Shake", true);
            }
            if(item == "ci_battery")
            {
                Debug.Log("Remove : " + item);
                checkCabin++;
                Inventory.Instance.RemoveItem(item);
                GameObject.Find("Cabin").GetComponent<Animator>().SetBool("Shake", true);
            }
            // Example: wire then battery takes checkCabin from 0 to 1 to 2, which swaps the open
            // door and the engine for the closed-door prefab and stops the shake.
            if(checkCabin == 2)
            {
                Destroy(GameObject.Find("Cabin_Door_Open"));
                Destroy(GameObject.Find("Cabin_Engine"));
                PrefabManager.Instance.LoadQ0002_Cabin_Door_ClosedPrefab();
                GameObject.Find("Cabin").GetComponent<Animator>().SetBool("Shake", false);

                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }

        if(quest.GetQuestId() == "Q0003")
        {
            Debug.Log("Quest Item : " + item);

            if (item == "machine_key")
            {
                SoundManager.Instance.PlayAudioFile("sound_BoltsRemoved");
                // The slot name identifies the bolt object the key was used on; a particle effect
                // is spawned at its position before the bolt is destroyed.
                GameObject NailHide = GameObject.Find(slot);
                GameObject obj = Instantiate(Resources.Load("Effects/AfterTakeParticle")) as GameObject;
                obj.transform.localPosition = NailHide.transform.position;
                Destroy(NailHide);
                nutsCounter++;

                // The key stays in the inventory for the first four bolts and is removed only with
                // the fifth, when the open-tin prefab replaces TinClosed.
                if (nutsCounter == 5)
                {
                    PrefabManager.Instance.LoadQ0003_TinOpenPrefab();
                    Inventory.Instance.RemoveItem("machine_key");
                    Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                    this.hintManager.SetQuestDone(quest.GetQuestId());
                    Destroy(GameObject.Find("TinClosed"));
                }
            }
        }

        if(quest.GetQuestId() == "Q0004")
        {
            Debug.Log("Quest Item : " + item);

            if (item == "honey-bucket")
            {
                Inventory.Instance.RemoveItem(item);
                // Besides the umbrella and the closed flower, this spawns the machine key that
                // Q0003 needs.
                PrefabManager.Instance.LoadQ0004_UmbPrefab();
                PrefabManager.Instance.LoadQ0004_Flower_ClosedPrefab();
                PrefabManager.Instance.LoadQ0003_Machine_KeyPrefab();
                Destroy(GameObject.Find("Canvas/AreaA/Mushroom/Flower_Open"));
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }

        if(quest.GetQuestId() == "Q0005")
        {
            Debug.Log("Quest Item : " + item);

            if (item == "ci_lamp")
            {
                Inventory.Instance.RemoveItem(item);
                checkLamps++;
                PrefabManager.Instance.LoadQ0013_Lamp_01_OffPrefab();
                PrefabManager.Instance.LoadQ0013_Lamp_02_OnPrefab();

                Destroy(GameObject.Find("Switchboard"));

                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }

        if(quest.GetQuestId() == "Q0007b")
        {
            Debug.Log("Quest Item : " + item);
            if (item == "hookstick")
            {
                Debug.Log("Remove : " + item);
                Inventory.Instance.RemoveItem(item);
                PrefabManager.Instance.LoadQ0007_Stairs_EmptyPrefab();
                Destroy(GameObject.Find("Canvas/AreaB/stairs_up"));

                // Adds the follow-up quest Q0008 before closing Q0007b.
                Journal.Instance.AddNewQuestByID("Q0008");
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }

        if(quest.GetQuestId() == "Q0008")
        {
            Debug.Log("Quest Item : " + item);
            // The step and the rope can be used in either order; each loads its own stairs prefab,
            // and Stairs_Full is loaded only by the step.
            if(item == "ci_step")
            {
                checkStairs++;
                Debug.Log("Remove : " + item);
                PrefabManager.Instance.LoadQ0008_Stairs_FullPrefab();
                Inventory.Instance.RemoveItem(item);
            }

            if(item == "ci_rope")
            {
                checkStairs++;
                Debug.Log("Remove : " + item);
                PrefabManager.Instance.LoadQ0008_Stairs_RopesPrefab();
                Inventory.Instance.RemoveItem(item);
            }

            // With both parts in, the full stairs get a StairsFullScript, the camera changes
            // through switchCB, and the empty stairs are removed.
            if(checkStairs == 2)
            {
                GameObject.Find("Stairs_Full").AddComponent<StairsFullScript>();
                Camera.main.gameObject.GetComponent<Loc01SmoothCamera2D>().switchCB();
                Destroy(GameObject.Find("Stairs_Empty"));

                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }

        }

        if(quest.GetQuestId() == "Q0009")
        {
            Debug.Log("Quest Item : " + item);
            if(item == "plug_hide")
            {
                Debug.Log("Remove : " + item);
                PrefabManager.Instance.LoadQ0009_PluggedPrefab();
                PrefabManager.Instance.LoadQ0009_Lamp_OnPrefab();
                SoundManager.Instance.PlayAudioFile("sound_LampOn");
                Destroy(GameObject.Find("open_hiddencloset"));
                Inventory.Instance.RemoveItem(item);

                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }

        if(quest.GetQuestId() == "Q0010")
        {
            Debug.Log("Quest Item : " + item);
            if(item == "safe_key")
            {
                Debug.Log("Remove : " + item);

                Inventory.Instance.RemoveItem(item);
                PrefabManager.Instance.LoadQ0010_Safe_DoorPrefab();
                Destroy(GameObject.Find("Safe_Door"));
                Destroy(GameObject.Find("arrow_RedLight"));

                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }

        if(quest.GetQuestId() == "Q0016")
        {
            Debug.Log("Quest Item : " + item);
            if(item == "key_card")
            {
                Debug.Log("Remove : " + item);
                Inventory.Instance.RemoveItem(item);

                // The key card changes nothing in the scene here; it calls OpenMirror on the
                // MG02Manager found on MG02Panel.
                GameObject.Find("MG02Panel").GetComponent<MG02Manager>().OpenMirror();

                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }

        if(quest.GetQuestId() == "Q0011")
        {
            Debug.Log("Quest Item : " + item);
            if (item == "lense")
            {
                Inventory.Instance.RemoveItem(item);
                PrefabManager.Instance.LoadQ0011_TelescopePrefab();
                PrefabManager.Instance.LoadQ0011_Telescope_LensPrefab();

                Destroy(GameObject.Find("Canvas/AreaC/telescope"));

                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }

        if(quest.GetQuestId() == "Q0012")
        {
            Debug.Log("Quest Item : " + item);

            if (item == "ci_lever")
            {
                Inventory.Instance.RemoveItem(item);

                PrefabManager.Instance.LoadQ0012_Yellow_LeverPrefab();

                // LeversManager is attached to LeversSequence at runtime, and ActivateLamps runs
                // on the lamps' PreQuestLampManager before that component and the old levers are
                // destroyed.
                GameObject.Find("LeversSequence").AddComponent<LeversManager>();
                GameObject.Find("Lamps").GetComponent<PreQuestLampManager>().ActivateLamps();

                Destroy(GameObject.Find("Lamps").GetComponent<PreQuestLampManager>());
                Destroy(GameObject.Find("levers"));

                // Opens Q0013 while closing Q0012; Q0013 in turn opens Q0014 below.
                Journal.Instance.AddNewQuestByID("Q0013");
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }

        if(quest.GetQuestId() == "Q0013")
        {
            Debug.Log("Quest Item : " + item);
            // mgLamps is matched like any other item id; using it only moves the journal on to
            // Q0014.
            if(item == "mgLamps")
            {
                Inventory.Instance.RemoveItem(item);

                Journal.Instance.AddNewQuestByID("Q0014");
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }

        if(quest.GetQuestId() == "Q0014")
        {
            Debug.Log("Quest Item : " + item);
            if(item == "Lever")
            {
                Inventory.Instance.RemoveItem(item);

                PrefabManager.Instance.LoadObj_Cabin_Green_LightPrefab();

                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }

        if(quest.GetQuestId() == "Q0015")
        {
            Debug.Log("Quest Item : " + item);
            // MG05 is matched as an item id and only completes Q0015.
            if(item == "MG05")
            {
                Inventory.Instance.RemoveItem(item);
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
    }
}
