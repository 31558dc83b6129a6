/*
 * Shows the sprite of a named scene object on this object's UI Image, in place of the Image's own
 * sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class MGSpecialButton : MonoBehaviour {
    public Image image;

    /// <summary>
    /// Overwrites any Image assigned in the inspector with the Image on this object.
    /// </summary>
    void Start() {
        image = GetComponent<Image>();
    }

    public void ChangeSprite() {
        image.overrideSprite = GameObject.Find("wire3-green").GetComponent<SpriteRenderer>().sprite;
    }
    
    public void Change49Sprite() {
        image.overrideSprite = GameObject.Find("wire4-green").GetComponent<SpriteRenderer>().sprite;
    }
}
