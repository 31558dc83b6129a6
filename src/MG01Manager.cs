/*
 * Holds the state of the first wire puzzle: a bool for each tile index and a count of tiles in
 * place, fed by MG01Button through CheckState, SetState and IncrementCount. While the puzzle is
 * open, a loading bar fills and then reveals a skip button. Reaching the target count runs
 * WinGame, which applies the puzzle's effects to the scene, plays an animation and removes the
 * manager after a delay. SkipMG applies the same scene effects at once, without the animation.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MG01Manager : MonoBehaviour {

    public int countRightPositions;
    public GameObject redLightImage;
    public GameObject greenLightImage;
    public bool[] buttonsSequence;
    public GameObject showMG01Button;

    public Image loadingBarFill;
    public GameObject skipButton;
    public GameObject psStars;
    
    void Update()
    {
        if (loadingBarFill.fillAmount < 1f)
        {
            // At 0.1 per second the bar goes from empty to full in ten seconds, and only then does
            // the skip button appear.
            loadingBarFill.fillAmount += Time.deltaTime * 0.1f;
        }        
        else
        {
            skipButton.SetActive(true);
        }
    }

    void Start ()
    {
        // 101 entries cover indices 0 to 100. The first four start true so that tiles named 1 to 4
        // can lock first.
        buttonsSequence = new bool[101];
        buttonsSequence[0] = true;
        buttonsSequence[1] = true;
        buttonsSequence[2] = true;
        buttonsSequence[3] = true;
        showMG01Button = GameObject.Find("ShowMG01");

        SoundManager.Instance.PlayAudioFile("sound_ClickInMG01");
        // Counting from 11, the win at 97 needs 86 calls to IncrementCount.
        countRightPositions = 11;
    }
    
    public void IncrementCount() {
        countRightPositions++;
        // The equality test fires the win once, on the exact step to 97.
        if (countRightPositions == 97)
        {
            SoundManager.Instance.PlayAudioFile("sound_ElectricSparkleMG01");
            WinGame();
        }            
    }

    public void SetState(int number, bool state)
    {
        if (number == 8 || number == 20
            || number == 35 || number == 39
            || number == 60 || number == 68
            || number == 70 || number == 75
            || number == 78 || number == 91)
        {
            // Specials buttons
            number++;
            // string.Empty + number turns the index into an object name: 8 becomes "9". That
            // object must carry MGSpecialButton.
            GameObject sample = GameObject.Find(string.Empty + number);
            sample.GetComponent<MGSpecialButton>().ChangeSprite();
            // Marking the following index as well lets the tile after the special one pass
            // CheckState.
            buttonsSequence[number] = true;
            // number is restored so that the last line marks the caller's own index.
            number--;
        }

        if (number == 48)
        {
            // Button 49
            number++;
            GameObject sample = GameObject.Find(string.Empty + number);
            sample.GetComponent<MGSpecialButton>().Change49Sprite();
            buttonsSequence[number] = true;
            number--;
        }
        buttonsSequence[number] = true;
    }

    public bool CheckState(int number)
    {
        // This reads the previous index, so number must be from 1 to 101 to stay inside the array.
        number--;
        if (buttonsSequence[number] == true)
            return true;
        else
            return false;
    }

    public void DecrementCount()
    {
        countRightPositions--;
    }   

    public void QuestDoneSound()
    {
        SoundManager.Instance.PlayAudioFile("sound_LampOn");
        SoundManager.Instance.PlayAudioFile("sound_VictoryInMiniGame");
    }

    private void WinGame()
    {
        skipButton.GetComponent<Button>().interactable = false;
        GetComponent<Animator>().SetBool("WinMG01", true);
        Inventory.Instance.RemoveItem("Switchboard");
        PrefabManager.Instance.LoadQ0013_Lamp_01_OnPrefab();
        PrefabManager.Instance.LoadQ0002_Cabin_EnginePrefab();
        Journal.Instance.SetQuestDoneByID("Q0006");

        Destroy(GameObject.Find("Cabin_Closed"));
        Destroy(GameObject.Find("Q0013_Lamp_01_Off"));
        Destroy(GameObject.Find("SwitchboardLight"));
        GameObject.Find("Jar").GetComponent<Button>().interactable = true;
        showMG01Button.GetComponent<Button>().interactable = false;
        // The coroutine runs on this object and destroys it at the end, eight seconds after the
        // animation flag is set.
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {        
        yield return new WaitForSeconds(8);
        psStars.SetActive(true);
        Destroy(gameObject);
    }

    public void SkipMG()
    {
        skipButton.GetComponent<Button>().interactable = false;

        Inventory.Instance.RemoveItem("Switchboard");
        PrefabManager.Instance.LoadQ0013_Lamp_01_OnPrefab();
        PrefabManager.Instance.LoadQ0002_Cabin_EnginePrefab();
        Journal.Instance.SetQuestDoneByID("Q0006");

        Destroy(GameObject.Find("Cabin_Closed"));
        Destroy(GameObject.Find("Q0013_Lamp_01_Off"));
        Destroy(GameObject.Find("SwitchboardLight"));
        GameObject.Find("Jar").GetComponent<Button>().interactable = true;
        showMG01Button.GetComponent<Button>().interactable = false;

        SoundManager.Instance.PlayAudioFile("sound_VictoryInMiniGame");
        // Unlike WinGame, this destroys the manager at once, with no animation and no star effect.
        Destroy(gameObject);
    }
}
