/*
 * Lets the player cycle through three characters with Q (back) and E (forward), wrapping from 1 to
 * 3 and from 3 to 1. Each frame it pushes the chosen character's objects into the shared
 * Nell_Script. Update calls CharacterActive before SelectCharacter, so a key press changes
 * characterNumber only after this frame's sync and shows on the next frame. CharacterActive
 * enables entry characterNumber - 1 of each parallel array and disables the other two. It hands
 * that entry's Animator, laser group, muzzle, dash effect and sound to Nell_Script.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterRoguelikeCtrlScript : MonoBehaviour
{
    [SerializeField] private Nell_Script nell_Script;

    /// <summary>
    /// Meaningful values are 1 to 3. Any other value makes CharacterActive change nothing, and
    /// SelectCharacter wraps only at exactly 1 and 3.
    /// </summary>
    public int characterNumber = 1;
    /// <summary>
    /// This array and the five below it are read at indices 0 to 2, one slot per character, so each
    /// needs at least three entries.
    /// </summary>
    [SerializeField] private GameObject[] characterAnims;
    [SerializeField] private GameObject[] characterUI;
    [SerializeField] private GameObject[] characterButtonGroup;
    [SerializeField] private LaserObjectGroup[] laserObjectGroups;
    [SerializeField] private GameObject[] characterSpeedWave;
    [SerializeField] private AudioSource[] characterSpeedWaveSound;
    void Start()
    {

    }


    void Update()
    {
        CharacterActive();
        SelectCharacter();
        
    }

    void SelectCharacter()
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            // Q counts down and wraps. Starting from 1, three presses give 3, 2, then 1.
            if (characterNumber == 1)
            {
                characterNumber = 3;
            }
            else
            {
                characterNumber--;
            }

        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            // E counts up and wraps. Starting from 3, one press gives 1.
            if (characterNumber == 3)
            {
                characterNumber = 1;
            }
            else
            {
                characterNumber++;
            }
        }
    }
    void CharacterActive()
    {
        if (characterNumber == 1)
        {
            // Z is zeroed only when the object is about to switch from inactive to active, and x
            // and y are kept. An object that is already active keeps its current z.
            if (characterAnims[0].active == false)
            {
                characterAnims[0].transform.localPosition = new Vector3(characterAnims[0].transform.localPosition.x, characterAnims[0].transform.localPosition.y, 0);
            }
            characterAnims[0].active = true;
            characterAnims[1].active = false;
            characterAnims[2].active = false;
            characterUI[0].active = true;
            characterUI[1].active = false;
            characterUI[2].active = false;
            characterButtonGroup[0].active = true;
            characterButtonGroup[1].active = false;
            characterButtonGroup[2].active = false;
            // These references are reassigned every frame, not only when the character changes.
            nell_Script.anim = characterAnims[0].GetComponent<Animator>();
            nell_Script.characterNumber = characterNumber;
            nell_Script.laserGroup = laserObjectGroups[0];
            nell_Script.laserMuzzle = laserObjectGroups[0].gameObject;
            nell_Script.dashWaveEffect = characterSpeedWave[0];
            nell_Script.dashEffectSound = characterSpeedWaveSound[0];


        }
        // These are separate ifs, but characterNumber is not changed inside this method, so at
        // most one branch runs per call.
        if(characterNumber == 2)
        {
            if (characterAnims[1].active == false)
            {
                characterAnims[1].transform.localPosition = new Vector3(characterAnims[1].transform.localPosition.x, characterAnims[1].transform.localPosition.y, 0);
            }
            characterAnims[0].active = false;
            characterAnims[1].active = true;
            characterAnims[2].active = false;
            characterUI[0].active = false;
            characterUI[1].active = true;
            characterUI[2].active = false;
            characterButtonGroup[0].active = false;
            characterButtonGroup[1].active = true;
            characterButtonGroup[2].active = false;
            nell_Script.anim = characterAnims[1].GetComponent<Animator>();
            nell_Script.characterNumber = characterNumber;
            nell_Script.laserGroup = laserObjectGroups[1];
            nell_Script.laserMuzzle = laserObjectGroups[1].gameObject;
            nell_Script.dashWaveEffect = characterSpeedWave[1];
            nell_Script.dashEffectSound = characterSpeedWaveSound[1];


        }
        if(characterNumber == 3)
        {
            if (characterAnims[2].active == false)
            {
                characterAnims[2].transform.localPosition = new Vector3(characterAnims[2].transform.localPosition.x, characterAnims[2].transform.localPosition.y, 0);
            }
            characterAnims[0].active = false;
            characterAnims[1].active = false;
            characterAnims[2].active = true;
            characterUI[0].active = false;
            characterUI[1].active = false;
            characterUI[2].active = true;
            characterButtonGroup[0].active = false;
            characterButtonGroup[1].active = false;
            characterButtonGroup[2].active = true;
            nell_Script.anim = characterAnims[2].GetComponent<Animator>();
            nell_Script.characterNumber = characterNumber;
            nell_Script.laserGroup = laserObjectGroups[2];
            nell_Script.laserMuzzle = laserObjectGroups[2].gameObject;
            nell_Script.dashWaveEffect = characterSpeedWave[2];
            nell_Script.dashEffectSound = characterSpeedWaveSound[2];


        }
    }

}
