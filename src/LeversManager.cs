using UnityEngine;
using UnityEngine.UI;

public class LeversManager : MonoBehaviour
{
    public GameObject leverRed, leverYellow, leverGreen;
    public GameObject lampRed, lampYellow, lampGreen;

    void Start()
    {
        leverRed = GameObject.Find("red_lever");
        leverYellow = GameObject.Find("yellow_lever");
        leverGreen = GameObject.Find("green_lever");
        lampRed = GameObject.Find("red-lamp");
        lampYellow = GameObject.Find("yellow-lamp");
        lampGreen = GameObject.Find("green-lamp");

        // AddComponent runs the new component's Awake at once, which wires that lever's Button to
        // call LowerLever with the lever's name.
        leverRed.AddComponent<LowerAreaDLevers>();
        leverYellow.AddComponent<LowerAreaDLevers>();
        leverGreen.AddComponent<LowerAreaDLevers>();

        // The sequence string starts null, and this reset sets it to empty, puts the levers at
        // their resting angles, enables the buttons and turns the lamps off.
        ResetAllLevers();
    }


    /// <summary>
    /// Matches on the GameObject name; a name that matches none of the three levers does nothing.
    /// </summary>
    public void LowerLever(string name)
    {
        if (name == "red_lever")
        {
            LowerRedLever();
        }
        if (name == "yellow_lever")
        {
            LowerYellowLever();
        }
        if (name == "green_lever")
        {
            LowerGreenLever();
        }
    }

    public void LowerRedLever()
    {
        Debug.Log("lower the red lever");
        lampRed.SetActive(true);
        leverRed.GetComponent<Button>().interactable = false;
        // Red and green rest at 0 degrees and lower to -14, while yellow rests at 14 and lowers to
        // 0.
        leverRed.transform.eulerAngles = new Vector3(0, 0, -14f);
        CheckSequence(1);
    }

    public void LowerYellowLever()
    {
        Debug.Log("lower the yellow lever");
        lampYellow.SetActive(true);
        leverYellow.GetComponent<Button>().interactable = false;
        leverYellow.transform.eulerAngles = new Vector3(0, 0, 0);
        CheckSequence(2);
    }

    public void LowerGreenLever()
    {
        Debug.Log("lower the blue lever");
        lampGreen.SetActive(true);
        leverGreen.GetComponent<Button>().interactable = false;
        leverGreen.transform.eulerAngles = new Vector3(0, 0, -14f);
        CheckSequence(3);
    }

    /// <summary>
    /// Records the order of pulls as digits. Each lever can add its digit only once per round,
    /// because its button is disabled after the pull.
    /// </summary>
    private string sum;

    public void CheckSequence(int number)
    {
        // The int is appended as text, so a sum of "1" plus 2 becomes "12".
        sum = sum + number;
        Debug.Log(sum);
        // Only a full three-digit string can match. One or two digits match nothing and wait for
        // more pulls, and any order other than 123 resets the levers. After a success all three
        // buttons stay disabled until ResetAllLevers runs.
        if (sum == "123")
        {
            Singleton<Journal>.Instance.ActionMG("Q0013", "mgLamps");
        }
        else if (sum == "132" || sum == "213" || sum == "321" || sum == "312" || sum == "231")
        {
            ResetAllLevers();
        }
    }

    public void ResetAllLevers()
    {
        leverRed.transform.eulerAngles = new Vector3(0, 0, 0);
        leverYellow.transform.eulerAngles = new Vector3(0, 0, 14f);
        leverGreen.transform.eulerAngles = new Vector3(0, 0, 0);

        leverRed.GetComponent<Button>().interactable = true;
        leverYellow.GetComponent<Button>().interactable = true;
        leverGreen.GetComponent<Button>().interactable = true;

        sum = string.Empty;

        lampRed.SetActive(false);
        lampYellow.SetActive(false);
        lampGreen.SetActive(false);
    }

    void Update()
    {
    }
}
