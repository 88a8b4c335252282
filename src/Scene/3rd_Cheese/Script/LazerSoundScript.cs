/*
 * Plays the audio once each time the parent's LazerShooterFireScript starts firing. isPlaySound
 * stays set until isFire goes false, so a held isFire plays the sound once, not once per frame.
 */
using UnityEngine;

public class LazerSoundScript : MonoBehaviour
{
    [SerializeField] LazerShooterFireScript lazerShooterFireScript;
    [SerializeField] AudioSource audioSource;
    [SerializeField] bool isPlaySound;
    // Start is called before the first frame update
    void Start()
    {
        try
        {
            // If there is no parent, the resulting exception is caught and the Inspector values
            // are kept.
            lazerShooterFireScript = transform.parent.GetComponent<LazerShooterFireScript>();
            audioSource = GetComponent<AudioSource>();
        }
        catch
        {

        }

    }

    // Update is called once per frame
    void Update()
    {
        try
        {
            if (lazerShooterFireScript.isFire && !isPlaySound)
            {
                isPlaySound = true;
                audioSource.Play();
            }
            else if (!lazerShooterFireScript.isFire)
            {
                isPlaySound = false;
            }
        }
        catch
        {

        }
    }
}
