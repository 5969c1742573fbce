/*
 * Clicking this object's collider loads the scene named games.
 */
using UnityEngine;

public class Games_chat : MonoBehaviour {

    void OnMouseDown() {
        Application.LoadLevel("games");
    }
}
