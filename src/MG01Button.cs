/*
 * Drives one rotating wire tile of the first puzzle. Start records the tile's placed angle as the
 * solved angle, scrambles the tile and hooks clicks to RotateObject. FixedUpdate then checks each
 * physics step whether the tile is back at the solved angle and whether the manager reports the
 * previous-numbered tile as done. On that match the tile reports to MG01Manager through SetState
 * and IncrementCount, turns green, locks its button and removes this component, so the check runs
 * once. The GameObject's name must parse as an int, because it is the tile's index in the
 * manager's sequence.
 */
using UnityEngine;
using UnityEngine.UI;

public class MG01Button : MonoBehaviour
{
    Button button;
    public MG01Manager gm01Manager;
    private bool check;             //Проверка нажатия
    /// <summary>
    /// Captured in Start before the scramble, so the angle the tile was placed at in the scene is
    /// the solved one.
    /// </summary>
    private float rightRotation;    //Нужный поворот для кнопки

    public string buttonType;
    public Sprite imageRed;
    public Sprite imageGreen;
    public Image image;

    void Start()
    {
        image = GetComponent<Image>();
        check = false;              //Кнопка изначально не нажималась
        // This has to run before either Rotate call below, or the scrambled angle would become the
        // target.
        rightRotation = gameObject.transform.rotation.eulerAngles.z;
        if (buttonType == "buttonType1")
        {
            imageRed = GameObject.Find("wire1-red").GetComponent<SpriteRenderer>().sprite;
            imageGreen = GameObject.Find("wire1-green").GetComponent<SpriteRenderer>().sprite;
            image.overrideSprite = imageRed;
            transform.Rotate(0, 0, -90);
        }
        else
        {
            imageRed = GameObject.Find("wire2-red").GetComponent<SpriteRenderer>().sprite;
            imageGreen = GameObject.Find("wire2-green").GetComponent<SpriteRenderer>().sprite;
            image.overrideSprite = imageRed;
            // Random.Range with int bounds excludes the upper bound, so the offset is -90 or -180
            // degrees.
            transform.Rotate(0, 0, -90 * Random.Range(1, 3));
        }
        button = GetComponent<Button>();
        button.onClick.AddListener(() => { RotateObject(); });
    }

    void FixedUpdate()
    {
        if (buttonType == "buttonType2")
        {
            // Angles near 90 and near 0 or 360 are snapped to exact values so the equality test against
            // rightRotation can match despite float drift.
            if (gameObject.transform.rotation.eulerAngles.z > 80)
            {
                if (gameObject.transform.rotation.eulerAngles.z < 100)
                {
                    transform.eulerAngles = new Vector3(0, 0, 90);
                }
            }

            if (gameObject.transform.rotation.eulerAngles.z > -10)
            {
                if (gameObject.transform.rotation.eulerAngles.z < 10 || gameObject.transform.rotation.eulerAngles.z > 350)
                {
                    transform.eulerAngles = new Vector3(0, 0, 0);
                }
            }

            // A tile locks only when the tile numbered before it is already set: tile 5 reads the
            // manager's entry 4. Tiles 1 to 4 can lock at once because entries 0 to 3 start true.
            if (rightRotation == gameObject.transform.rotation.eulerAngles.z && gm01Manager.CheckState(int.Parse(gameObject.name)))
            {
                Debug.Log(gameObject.name);
                gm01Manager.SetState(int.Parse(gameObject.name), true);
                image.overrideSprite = imageGreen;
                gm01Manager.IncrementCount();
                gameObject.GetComponent<Button>().interactable = false;
                // Removing this component stops any further FixedUpdate checks, so IncrementCount
                // runs once per tile.
                Destroy(gameObject.GetComponent<MG01Button>());

            }
        }

        if (buttonType == "buttonType1")
        {
            if (rightRotation == gameObject.transform.rotation.eulerAngles.z && gm01Manager.CheckState(int.Parse(gameObject.name)))
            {
                Debug.Log(gameObject.name);
                gm01Manager.SetState(int.Parse(gameObject.name), true);
                image.overrideSprite = imageGreen;
                gm01Manager.IncrementCount();
                gameObject.GetComponent<Button>().interactable = false;
                Destroy(gameObject.GetComponent<MG01Button>());

            }
        }
    }

    public void RotateObject()
    {
        SoundManager.Instance.PlayAudioFile("sound_MG01_Rotate");
        if (buttonType == "buttonType1")
        {
            // check is set only when a click lands on the solved angle, so the next click turns
            // back by -90. A type 1 tile thus swings between the solved angle and a quarter turn
            // short of it.
            if (check == false)
            {
                transform.Rotate(0, 0, 90);
            }
            else
            {
                transform.Rotate(0, 0, -90);
            }

            if (rightRotation == gameObject.transform.rotation.eulerAngles.z)
            {
                check = true;
            }
            else
                if (check)
            {
                check = false;
            }
        }

        if (buttonType == "buttonType2")
        {
            // A type 2 tile turns a quarter each click: from a -90 offset one click solves it, and
            // from -180 two clicks do.
            transform.Rotate(0, 0, 90);
        }
    }
}
