/*
 * Spins the object about its Y axis by speed degrees each frame. Direction 1 turns negative, 2
 * turns positive, and any other value holds still.
 */
using UnityEngine;

public class RotationCtrlScript : MonoBehaviour {

    public float speed = 0;
    public int dircetion = 0;

    void Start() {

    }

    void Update() {
        if (dircetion == 1) {
            // The turn is not scaled by Time.deltaTime, so the actual rate follows the frame rate.
            transform.Rotate(0, -speed, 0);
        } else if (dircetion == 2) {
            transform.Rotate(0, speed, 0);
        }
    }

    public void SetRotation(float speedSet, int dircetionSet) {
        speed = speedSet;
        dircetion = dircetionSet;
    }
}
