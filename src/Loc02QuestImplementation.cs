/*
 * Applies inventory items used on quests in the second location, with one branch per quest id.
 * Each branch removes the accepted item from Inventory and changes scene objects through
 * PrefabManager, Destroy and GameObject.Find. Multi-part quests count accepted items in fields
 * that persist between calls, and a quest completes when its count reaches its number of parts. On
 * completion the branch marks the quest done in Journal and then in HintManager, so the hint moves
 * to the latest quest still open.
 */
using UnityEngine;

public class Loc02QuestImplementation : MonoBehaviour
{

    /// <summary>
    /// Holds the opened-door object loaded by the first Q0019 step, so the second step can animate
    /// and rename it.
    /// </summary>
    private GameObject Q0019_DoorOpened;
    /// <summary>
    /// Counts the Q0019 parts; the bolt is accepted only after the loop, and two completes the
    /// quest.
    /// </summary>
    private int Q0019Check = 0;
    /// <summary>
    /// Counts the spring and the gear for Q0020, in either order.
    /// </summary>
    private int Q0020Check = 0;
    /// <summary>
    /// Counts the hose and the piston for Q0022, in either order.
    /// </summary>
    private int Q0022Check = 0;
    /// <summary>
    /// Shared by Q0024 and Q0024b, so parts used under either id add to the same count.
    /// </summary>
    private int Q0024Check = 0;
    private int Q0026Check = 0;
    /// <summary>
    /// Counts the four flags placed for Q0030.
    /// </summary>
    private int Q0030Check = 0;
    /// <summary>
    /// Counts the cloth and the pin for Q0034; the pin needs the cloth first.
    /// </summary>
    private int Q0034Check = 0;
    
    public HintManager hintManager;

    /// <summary>
    /// Takes the quest the item was used on and the item id; an unmatched quest id or an item a
    /// branch does not expect only writes to the log.
    /// </summary>
    public void ActionQuest(Quest quest, string item, string slot)
    {
        Debug.Log("Quest Name : " + quest.GetQuestName());
        
        if (quest.GetQuestId() == "Q0019")
        {
            Debug.Log("Quest Item : " + item);
            
            if (item == "ciLoop")
            {
                // The opened door is loaded as soon as the loop is used, while the closed door
                // stays until the bolt is added.
                Q0019_DoorOpened = PrefabManager.Instance.LoadQ0019_DoorOpenedPrefabWithGameObjectReturn();
                Inventory.Instance.RemoveItem(item);
                Q0019Check++;
            }
            
            if (Q0019Check > 0 && item == "ciBolt")
            {
                Inventory.Instance.RemoveItem(item);
                Q0019Check++;
            }
            
            // Example: loop then bolt takes Q0019Check from 0 to 1 to 2. The closed door is
            // destroyed, and the kept opened door plays OpenDoor and gets the plain name
            // Q0019_DoorOpened.
            if (Q0019Check == 2)
            {
                Destroy(GameObject.Find("Q0019_DoorClosed"));
                Q0019_DoorOpened.GetComponent<Animator>().SetTrigger("OpenDoor");
                Q0019_DoorOpened.gameObject.name = "Q0019_DoorOpened";
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if (quest.GetQuestId() == "Q0020")
        {
            Debug.Log("Quest Item : " + item);
            
            if (item == "ciSpring")
            {
                Inventory.Instance.RemoveItem(item);
                Q0020Check++;
            }
            
            if (item == "ciGear")
            {
                Inventory.Instance.RemoveItem(item);
                Q0020Check++;
            }
            
            // Two parts replace the fly with the finished prefab; after only one part, a sound
            // marks the partial progress.
            if (Q0020Check == 2)
            {
                PrefabManager.Instance.LoadQ0020_FlyDonePrefab();
                Destroy(GameObject.Find("Q0020_Fly"));
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
            else if (Q0020Check == 1)
            {
                SoundManager.Instance.PlayAudioFile("sound_Fly_1_First");
            }
        }
        
        if (quest.GetQuestId() == "Q0021")
        {
            Debug.Log("Quest Item : " + item);
            
            if (item == "ciKey")
            {
                Inventory.Instance.RemoveItem(item);
                Destroy(GameObject.Find("Q0021_Lock"));
                
                // The CanvasGroup is made interactable and raycast-blocking before it is
                // destroyed, because Destroy takes effect only at the end of the frame; afterwards
                // the cellar has no group limiting its input.
                GameObject go = GameObject.Find("Cellar");
                go.GetComponent<CanvasGroup>().interactable = true;
                go.GetComponent<CanvasGroup>().blocksRaycasts = true;
                Destroy(go.GetComponent<CanvasGroup>());
                
                SoundManager.Instance.PlayAudioFile("sound_LockOpened");                
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if(quest.GetQuestId() == "Q0022")
        {
            Debug.Log("Quest Item : " + item);
            
            if (item == "ciHose")
            {
                Inventory.Instance.RemoveItem(item);
                Q0022Check++;
            }
            
            if (item == "ciPiston")
            {
                Inventory.Instance.RemoveItem(item);
                // Only the piston loads a prefab; the hose just counts.
                PrefabManager.Instance.LoadQ0022_PistonPrefab();
                Q0022Check++;
            }
            
            if (Q0022Check == 2)
            {
                // At two parts Q0022 is marked done in Journal, both by the literal id and by the
                // quest's id, which are the same here.
                Journal.Instance.SetQuestDoneByID("Q0022");
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if (quest.GetQuestId() == "Q0023")
        {
            Debug.Log("Quest Item : " + item);
            
            // The flower only unlocks the house door by destroying Q0023_HouseDoorLocked.
            if (item == "ciFlower")
            {
                Inventory.Instance.RemoveItem(item);
                Destroy(GameObject.Find("Q0023_HouseDoorLocked"));
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if (quest.GetQuestId() == "Q0024" || quest.GetQuestId() == "Q0024b")
        {
            Debug.Log("Quest Item : " + item);
            
            // The seed must come first; the full bottle counts only once Q0024Check is above zero.
            if(item == "ciSeed")
            {
                Inventory.Instance.RemoveItem(item);
                Q0024Check++;
            }
            
            if (Q0024Check > 0 && item == "ciBottleFull")
            {
                Inventory.Instance.RemoveItem(item);
                Q0024Check++;
            }
            
            // At two, the flower prefab is loaded, the pot item is removed, and both Q0024 and
            // Q0024b are marked done, whichever id started the branch; HintManager hears only
            // about the starting id.
            if (Q0024Check == 2)
            {
                PrefabManager.Instance.LoadQ0023_FlowerPrefab();
                Inventory.Instance.RemoveItem("Q0023_Pot");
                Journal.Instance.SetQuestDoneByID("Q0024");
                Journal.Instance.SetQuestDoneByID("Q0024b");
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if (quest.GetQuestId() == "Q0025")
        {
            Debug.Log("Quest Item : " + item);
            
            if (item == "ciBucket")
            {
                Inventory.Instance.RemoveItem(item);
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if (quest.GetQuestId() == "Q0026")
        {
            Debug.Log("Quest Item : " + item);
            
            if (item == "ciValve")
            {
                Inventory.Instance.RemoveItem(item);
                Q0026Check += 1;
                Destroy(GameObject.Find("Q0026_Oven"));
                
                // The computer is found by tag rather than by name; once the oven is gone, its
                // button is enabled and its Scaling animation starts.
                GameObject go = GameObject.FindGameObjectWithTag("loc02 - Computer");
                go.GetComponent<UnityEngine.UI.Button>().interactable = true;
                go.GetComponent<Animator>().SetBool("Scaling", true);
                
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if (quest.GetQuestId() == "Q0027")
        {
            Debug.Log("Quest Item : " + item);
            
            if (item == "ciCatalyst")
            {
                Inventory.Instance.RemoveItem(item);
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if (quest.GetQuestId() == "Q0028")
        {
            Debug.Log("Quest Item : " + item);
            
            if (item == "ciRail")
            {
                Inventory.Instance.RemoveItem(item);
                Destroy(GameObject.Find("Q0028_Rails"));
                PrefabManager.Instance.LoadQ0028_FixedRailsPrefab();
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if (quest.GetQuestId() == "Q0029")
        {
            Debug.Log("Quest Item : " + item);
            
            if (item == "ciWheel")
            {
                Inventory.Instance.RemoveItem(item);
                // Shows ControlRope through its animator's Show flag instead of loading a prefab.
                GameObject.Find("ControlRope").GetComponent<Animator>().SetBool("Show", true);
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if (quest.GetQuestId() == "Q0030")
        {
            Debug.Log("Quest Item : " + item);
            
            // The four flags can go in any order; each loads its own flag prefab and adds one to
            // Q0030Check.
            if (item == "ciFlag(Blue)")
            {
                PrefabManager.Instance.LoadQ0030_FlagBluePrefab();
                Inventory.Instance.RemoveItem(item);
                Q0030Check++;
            }
            
            if (item == "ciFlag(Red)")
            {
                PrefabManager.Instance.LoadQ0030_FlagRedPrefab();
                Inventory.Instance.RemoveItem(item);
                Q0030Check++;
            }
            
            if (item == "ciFlag(Green)")
            {
                PrefabManager.Instance.LoadQ0030_FlagGreenPrefab();
                Inventory.Instance.RemoveItem(item);
                Q0030Check++;
            }
            
            if (item == "ciFlag(Yellow)")
            {
                PrefabManager.Instance.LoadQ0030_FlagYellowPrefab();
                Inventory.Instance.RemoveItem(item);
                Q0030Check++;
            }
            
            // Example: blue, green, red and yellow bring the count from 1 to 4, and the fourth
            // removes the Q0030_Flags object and completes the quest.
            if (Q0030Check == 4)
            {
                Destroy(GameObject.Find("Q0030_Flags"));
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if (quest.GetQuestId() == "Q0031")
        {
            Debug.Log("Quest Item : " + item);
            
            if (item == "ciButton")
            {
                Inventory.Instance.RemoveItem(item);
                // The returned fixed-control object is reset to local position zero before the
                // locomotive found by tag is told to move.
                GameObject go = PrefabManager.Instance.LoadQ0031_ControlFixedPrefabWithReturn();
                go.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
                GameObject loc = GameObject.FindGameObjectWithTag("loc02 - Locomotive");
                loc.GetComponent<loc02Locomative>().MoveLocomative();
                
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if (quest.GetQuestId() == "Q0033")
        {
            Debug.Log("Quest Item : " + item);
            
            if (item == "ciBoxKey")
            {
                Inventory.Instance.RemoveItem(item);
                PrefabManager.Instance.LoadQ0033_ToyBoxUnclocked();
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
        
        if (quest.GetQuestId() == "Q0034")
        {
            Debug.Log("Quest Item : " + item);
            
            if (item == "ciCloth")
            {
                Inventory.Instance.RemoveItem(item);
                Q0034Check++;
            }
            
            // As in Q0019, the second part is ignored until the first has been used.
            if (Q0034Check > 0 && item == "ciPin")
            {
                Inventory.Instance.RemoveItem(item);
                Q0034Check++;
            }
            
            // At two parts, the rope and cloth objects are replaced by the deformed-rope prefab.
            if (Q0034Check == 2)
            {
                Destroy(GameObject.Find("Q0034_Rope"));
                Destroy(GameObject.Find("Q0034_Cloth"));
                PrefabManager.Instance.LoadQ0034_DeformRope();
                Journal.Instance.SetQuestDoneByID(quest.GetQuestId());
                this.hintManager.SetQuestDone(quest.GetQuestId());
            }
        }
    }
}
