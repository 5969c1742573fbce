/*
 * Clicking this object's collider loads the scene named other.
 */
using UnityEngine;

public class Other_chat : MonoBehaviour {

    void OnMouseDown() {
        Application.LoadLevel("other");
    }
}
