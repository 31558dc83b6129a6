/*
 * Drives one wheel of the fourth puzzle. The placed angle is stored as solved and the wheel is
 * scrambled by 90 or 180 degrees. Each click turns it 45 degrees and reports to MG04Manager when
 * it enters or leaves the solved angle.
 */
using UnityEngine;
using UnityEngine.UI;

public class MG04Button : MonoBehaviour
{
    public MG04Manager mg04Manager;
    Button button;
    float rightRotation;    //Нужный поворот для кнопки    
    bool check;             //Проверка нажатия

    void Start ()
    {
        button = GetComponent<Button>();
        rightRotation = transform.rotation.eulerAngles.z;
        // A 90-degree offset needs six 45-degree clicks to come round to 360, and a 180-degree
        // offset needs four.
        transform.Rotate(0, 0, 90 * Random.Range(1, 3));
        button.onClick.AddListener(() => { WheelRotate(); });
    }

    void WheelRotate()
    {
        SoundManager.Instance.PlayAudioFile("sound_MG04_Rotate");
        transform.Rotate(0, 0, 45);
        // Only a positive z is snapped, so a wheel already reading exactly 0 is left as it is.
        if (gameObject.transform.rotation.eulerAngles.z > 0)
        {
            if (gameObject.transform.rotation.eulerAngles.z < 10 || gameObject.transform.rotation.eulerAngles.z > 350)
            {
                transform.eulerAngles = new Vector3(0, 0, 0);
            }
        }

        if (rightRotation == gameObject.transform.rotation.eulerAngles.z)
        {
            check = true;
            mg04Manager.IncrementCount();
        }
        else
            if (check)
        {
            mg04Manager.DecrementCount();
            check = false;
        }
    }
}
