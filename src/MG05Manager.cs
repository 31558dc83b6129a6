/*
 * Runs a keypad mini-game. EnterCode appends digits to a space-separated display, and a fifth
 * digit shows the error text. CheckCode compares the display with 6 1 9 2. On a match it plays a
 * victory sound, shows the success image through ShowMG05, reports MG05 for Q0015, removes
 * Cabin_Closed, adds CabinScript to Cabin and destroys this panel two seconds later. On a miss it
 * shows the wrong-code text.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MG05Manager : MonoBehaviour
{

    public Text codeText;
    public GameObject errorText;
    public GameObject wrongCodeText;


    // Use this for initialization

private  void Start(){
        codeText.text = string.Empty;
    }

    public void EnterCode(int number)
    {
        // Clears any visible message and empties the display, so a digit entered after an error or
        // a wrong code starts a fresh code.
        if (errorText.activeSelf || wrongCodeText.activeSelf)
        {
            errorText.SetActive(false);
            wrongCodeText.SetActive(false);
            codeText.gameObject.SetActive(true);
            codeText.text = string.Empty;
        }

        string buffer = codeText.text + " " + number;
        // After the first digit the split length equals the digit count. The first digit gives "
        // 6", which splits into two entries including an empty one. The fifth digit gives "6 1 9 2
        // 5", length 5, which triggers the error.
        string[] split = buffer.Split(' ');
        codeText.text = buffer.Trim(' ');

        if (split.Length == 5)
        {
            Singleton<SoundManager>.Instance.PlayAudioFile("sound_ComputerError");
            codeText.text = string.Empty;
            codeText.gameObject.SetActive(false);
            errorText.SetActive(true);
        }
    }

    public void CheckCode()
    {
        // A leftover error is cleared with a sound, then the comparison below runs on the emptied
        // display and fails.
        if (errorText.activeSelf)
        {
            Singleton<SoundManager>.Instance.PlayAudioFile("sound_ComputerError");
            errorText.SetActive(false);
        }
        if (codeText.text == "6 1 9 2")
        {
            WinGame();
        }
        else
        {
            Singleton<SoundManager>.Instance.PlayAudioFile("sound_ComputerError");
            codeText.gameObject.SetActive(false);
            wrongCodeText.SetActive(true);
        }
    }

    private void WinGame()
    {
        Singleton<SoundManager>.Instance.PlayAudioFile("sound_VictoryInMiniGame");
       
        GameObject.Find("ShowMG05").GetComponent<ShowMG05Script>().ShowSuccessImage();

        // This reports the mini-game action to the journal before the cabin objects are swapped.
        Singleton<Journal>.Instance.ActionMG("Q0015", "MG05");
        Destroy(GameObject.Find("Cabin_Closed"));

        GameObject.Find("Cabin").AddComponent<CabinScript>();

        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2f);

        // Removes the whole mini-game panel two seconds after a win.
        Destroy(gameObject);
    }

}
