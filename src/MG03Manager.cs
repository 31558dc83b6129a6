/*
 * Counts the third puzzle's solved tiles, as reported by MG03Button, and runs the win once 22 are
 * solved at the same time. Meanwhile a loading bar reveals a skip button after ten seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MG03Manager : MonoBehaviour
{
    public int countRightPositions;
    public Image honeyBucket;
    public Button teleButton;
    public GameObject buttonPanel;
    public Image loadingBarFill;
    public GameObject skipButton;

    void Start ()
    {
        SoundManager.Instance.PlayAudioFile("sound_ClickInMG03");
        // The path expects the telescope prefab to have been instantiated, which is why the name
        // carries the (Clone) suffix.
        teleButton = GameObject.Find("Canvas/AreaC/Q0011_Telescope(Clone)").GetComponent<Button>();        
        countRightPositions = 0;        
    }    

    void Update()
    {
        if (loadingBarFill.fillAmount < 1f)
        {
            loadingBarFill.fillAmount += Time.deltaTime * 0.1f;
        }
        else
        {
            skipButton.SetActive(true);
        }
    }

    public void IncrementCount() {
        countRightPositions++;
        // Because tiles decrement when turned away from the solved angle, the win needs all 22 at
        // their solved angle together.
        if (countRightPositions == 22)
            WinGame();
    }

    public void DecrementCount()
    {
        countRightPositions--;
    }

    public void WinGame()
    {
        SoundManager.Instance.PlayAudioFile("sound_VictoryInMiniGame");
        

        Destroy(buttonPanel);
        skipButton.GetComponent<Button>().interactable = false;
        PrefabManager.Instance.LoadQ0004_Honey_BucketPrefab();
        teleButton.interactable = false;
        // The manager's object stays for two more seconds after the button panel is removed, and
        // then this coroutine destroys it.
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2);
        Destroy(this.gameObject);
    }
}
