/*
 * Drives one tile of the third puzzle that turns in 60-degree steps. Start stores the placed angle
 * as the solved one and scrambles the tile by -60, -120 or -180 degrees. Each click turns it +60
 * and tells MG03Manager when the tile enters or leaves the solved angle.
 */
using UnityEngine;
using UnityEngine.UI;

public class MG03Button : MonoBehaviour
{
    Button button;
    float rightRotation;    //Нужный поворот для кнопки
    public MG03Manager mg03Manager;
    bool check;    //Проверка нажатия

    // Use this for initialization
    void Start ()
    {
        check = false;          //Кнопка изначально не нажималась
        button = GetComponent<Button>();
        rightRotation = gameObject.transform.rotation.eulerAngles.z;        
        // Example: starting from 0 with a -120 offset, the tile sits at 240. Two clicks give 300
        // and then 360, which the snap turns into 0 so it matches.
        transform.Rotate(0, 0, -60 * Random.Range(1, 4));
        button.onClick.AddListener(() => { RotateObject(); });        
    }
	
	public void RotateObject()
    {        
        SoundManager.Instance.PlayAudioFile("sound_MG03_Rotate");
        transform.Rotate(0, 0, 60);

        if (gameObject.transform.rotation.eulerAngles.z > -10)
        {
            if (gameObject.transform.rotation.eulerAngles.z < 10 || gameObject.transform.rotation.eulerAngles.z > 350)
            {
                // Snapping angles near 0 or 360 to exactly 0 lets the equality test below match.
                transform.eulerAngles = new Vector3(0, 0, 0);
            }
        }

        if (rightRotation == gameObject.transform.rotation.eulerAngles.z)
        {
            check = true;
            mg03Manager.IncrementCount();            
        }
        else
            if (check)
        {
            mg03Manager.DecrementCount();
            check = false;
        }
    }
}
