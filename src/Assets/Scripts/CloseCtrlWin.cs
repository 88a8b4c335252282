/*
 * Closes a window, with a sound, on the options key, on joystick button 7, or when CloseWin is
 * called.
 */
using UnityEngine;

public class CloseCtrlWin : MonoBehaviour
{
    [SerializeField] GameObject winTarget;
    [SerializeField] AudioSource sound;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(InputControllerScript.OptionsKeyCode) || Input.GetKeyDown(KeyCode.Joystick1Button7))
        {
            CloseWin();
        }
    }
    public void CloseWin()
    {
        // The sound plays on a fresh copy placed at the scene root, so it keeps playing after the
        // window's parent is hidden.
        Instantiate(sound.gameObject).GetComponentInChildren<AudioSource>().Play();
        winTarget.transform.parent.gameObject.active = false;
    }
}
