/*
 * Clicking this object's collider loads the scene named music.
 */
using UnityEngine;

public class Music_chat : MonoBehaviour {

    void OnMouseDown() {
        Application.LoadLevel("music");
    }
}
