/*
 * Runs a hint button whose fill grows on every unpaused frame and enables the button once full. It
 * also tracks the quests passed to AddQuest, so the hint text shows the most recently added quest
 * still open. HideHint empties the fill and disables the button, so the wait starts over.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HintManager : MonoBehaviour
{
    public Button hintButton;
    public Image hintFill;
    public Text text;
    public GameObject hintObject;
    public GameObject hintSmall;
    
    private List<string> questsList;
    private string currentQuest;

    void Start()
    {
        this.questsList = new List<string>();
        this.hintFill.fillAmount = 0;
        this.hintButton.interactable = false;
    }

    void Update()
    {
        // A timeScale of zero, as when the game is paused, stops the fill.
        if(Time.timeScale > 0)
        {
            // At 0.001 per frame the fill reaches 1 after 1000 frames, about 17 seconds at 60 fps.
            // Image clamps fillAmount to 1, which lets the exact comparison below succeed.
            this.hintFill.fillAmount = this.hintFill.fillAmount + 0.001f;

            if (this.hintFill.fillAmount == 1)
            {
                hintButton.interactable = true;
            }
        }
    }

    public void ShowSmallHint()
    {
        Debug.Log("Show Hint!");
        this.hintSmall.SetActive(true);
    }

    public void ShowHint()
    {
        Debug.Log("Show Hint!");
        Debug.Log(this.currentQuest);
        this.hintSmall.SetActive(false);
        this.hintObject.SetActive(true);
        this.text.text = "Current Quest: " + currentQuest;
    }

    public void HideHint()
    {
        Debug.Log("Hide Hint!");
        this.hintFill.fillAmount = 0;
        this.hintButton.interactable = false;
        this.hintObject.SetActive(false);
    }

    public void AddQuest(string quest)
    {
        Debug.Log("Set Hint Quest Id! Name:" + quest);
        this.questsList.Add(quest);
        this.currentQuest = quest;
    }

    public void SetQuestDone(string quest)
    {
        Debug.Log("Set Hint Quest Id!" + quest);

        for(int i = 0; i < this.questsList.Count; i++)
        {
            if(this.questsList[i] == quest)
            {
                this.questsList.RemoveAt(i);
                // Example: with [A, B, C], finishing C makes B current; finishing the only quest
                // leaves an empty string.
                this.currentQuest = this.questsList.Count > 0 ? this.questsList[this.questsList.Count - 1] : string.Empty;
            }
        }
    }
}
