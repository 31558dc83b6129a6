/*
 * Turns one of three coloured disks in the second puzzle and detects when all three line up. Each
 * button finds the disks and their tagged number labels in Awake. A click turns the disk that
 * matches the button's GameObject name by -45 degrees. Every instance also checks in Update
 * whether the three disks share one z angle; if they do, it calls MG02Manager.WinGame once,
 * guarded by a static flag shared by all instances.
 */
using UnityEngine;
using UnityEngine.UI;

public class MG02Button : MonoBehaviour {

    private Button button;

    public GameObject diskRed;
    public GameObject diskGreen;
    public GameObject diskYellow;

    /// <summary>
    /// Because the flag is static, one win is shared by every MG02Button. Awake resets it so that a
    /// freshly created panel can be won again.
    /// </summary>
    static bool gameWinned = false;
    public MG02Manager mg02Manager;

    public GameObject[] redDiskNumbers;
    public GameObject[] greenDiskNumbers;
    public GameObject[] yellowDiskNumbers;

    void Awake()
    {
        diskRed = GameObject.Find("DiskRed");
        diskGreen = GameObject.Find("DiskGreen");
        diskYellow = GameObject.Find("DiskYellow");

        // FindGameObjectsWithTag returns only active objects, so the labels must be active when
        // Awake runs.
        redDiskNumbers = GameObject.FindGameObjectsWithTag("MG02RedButtonNumbers");
        greenDiskNumbers = GameObject.FindGameObjectsWithTag("MG02GreenButtonNumbers");
        yellowDiskNumbers = GameObject.FindGameObjectsWithTag("MG02YellowButtonNumbers");

        button = GetComponent<Button>();
        button.onClick.AddListener(() => { RotateObject(); });
        gameWinned = false;

        // Each instance's Awake applies these turns, so with several buttons the starting offsets
        // add up across them.
        diskRed.transform.Rotate(0, 0, -45);
        diskGreen.transform.Rotate(0, 0, 45);
        diskYellow.transform.Rotate(0, 0, -45);

        // Setting the world eulerAngles to zero keeps the labels upright while their parent disk
        // turns.
        foreach (GameObject go in redDiskNumbers)
            go.transform.eulerAngles = new Vector3(0, 0, 0);
        foreach (GameObject go in greenDiskNumbers)
            go.transform.eulerAngles = new Vector3(0, 0, 0);
        foreach (GameObject go in yellowDiskNumbers)
            go.transform.eulerAngles = new Vector3(0, 0, 0);
    }

    public void RotateObject()
    {        
        Debug.Log("MG02 Button pressed");
        SoundManager.Instance.PlayAudioFile("sound_MG02_Rotate");

        // The button's GameObject name picks the disk, so it must be exactly RedButton,
        // GreenButton or YellowButton. Any other name only plays the sound and logs.
        if (gameObject.name == "RedButton")
        {
            // At 45 degrees per click, eight clicks make a full turn.
            diskRed.transform.Rotate(0, 0, -45);

            foreach (GameObject go in redDiskNumbers)
                go.transform.eulerAngles = new Vector3(0, 0, 0);

            // An angle near 0 or 360 is snapped to exactly 0 so the equality test in Update can match.
            if (diskRed.transform.rotation.eulerAngles.z > -10)
            {
                if (diskRed.transform.rotation.eulerAngles.z < 10 || diskRed.transform.rotation.eulerAngles.z > 350)
                {
                    diskRed.transform.eulerAngles = new Vector3(0, 0, 0);
                }
            }
        }

        if (gameObject.name == "GreenButton")
        {
            diskGreen.transform.Rotate(0, 0, -45);

            foreach (GameObject go in greenDiskNumbers)
                go.transform.eulerAngles = new Vector3(0, 0, 0);

            if (diskGreen.transform.rotation.eulerAngles.z > -10)
            {
                if (diskGreen.transform.rotation.eulerAngles.z < 10 || diskGreen.transform.rotation.eulerAngles.z > 350)
                {
                    diskGreen.transform.eulerAngles = new Vector3(0, 0, 0);
                }
            }
        }

        if (gameObject.name == "YellowButton")
        {
            diskYellow.transform.Rotate(0, 0, -45);

            foreach (GameObject go in yellowDiskNumbers)
                go.transform.eulerAngles = new Vector3(0, 0, 0);

            if (diskYellow.transform.rotation.eulerAngles.z > -10)
            {
                if (diskYellow.transform.rotation.eulerAngles.z < 10 || diskYellow.transform.rotation.eulerAngles.z > 350)
                {
                    diskYellow.transform.eulerAngles = new Vector3(0, 0, 0);
                }
            }
        }
    }

    void Update()
    {
        // The flag stops WinGame from being called every frame once the disks line up. It is shared by
        // the three buttons, so only the first to see the disks line up wins.
        if (gameWinned == false)
        {
            // Only exact equality of all three angles counts, which is why each click snaps angles
            // near zero to 0.
            if (diskYellow.transform.eulerAngles.z == diskGreen.transform.eulerAngles.z)
                if (diskYellow.transform.eulerAngles.z == diskRed.transform.eulerAngles.z)
                {
                    mg02Manager.WinGame();
                    gameWinned = true;
                }
        }
    }
}
