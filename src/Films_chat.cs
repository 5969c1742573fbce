/*
 * Clicking this object's collider loads the scene named films.
 */
using UnityEngine;

public class Films_chat : MonoBehaviour {

    void OnMouseDown() {
        Application.LoadLevel("films");
    }
}
