/*
 * Switches an equipment menu between eight categories, each made of a label and an item grid
 * stored at the same index in two inspector arrays. Every public button handler first hides every
 * label and grid and plays a click sound. It then shows only the pair at its own fixed index, so
 * afterwards exactly one category is visible.
 */
using UnityEngine;

public class EquipmentLabelScript : MonoBehaviour
{
    /// <summary>
    /// The handlers use indexes 0 to 7, so both arrays need at least eight entries, listed in the
    /// same category order.
    /// </summary>
    [SerializeField] private GameObject[] label;

    [SerializeField] private GameObject[] itemGrid;

    [SerializeField] private AudioSource clickSound;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    void HideAllLabel()
    {
        for (int i = 0; i < label.Length; i++)
        {
            label[i].SetActive(false);
        }

        // This loop also runs to label.Length, so itemGrid must be at least as long as label.
        for (int i = 0; i < label.Length; i++)
        {
            itemGrid[i].SetActive(false);
        }

        clickSound.Play();
    }

    public void HatButtonPush()
    {
        HideAllLabel();

        label[0].SetActive(true);
        
        itemGrid[0].SetActive(true);
    }

    public void ClotherButtonPush()
    {
        HideAllLabel();

        label[1].SetActive(true);

        itemGrid[1].SetActive(true);
    }

    public void TrousersButtonPush()
    {
        HideAllLabel();

        label[2].SetActive(true);

        itemGrid[2].SetActive(true);
    }

    public void ShoesButtonPush()
    {
        HideAllLabel();

        label[3].SetActive(true);

        itemGrid[3].SetActive(true);
    }

    public void OrnamentButtonPush()
    {
        HideAllLabel();

        label[4].SetActive(true);

        itemGrid[4].SetActive(true);
    }

    public void PendantsButtonPush()
    {
        HideAllLabel();

        label[5].SetActive(true);

        itemGrid[5].SetActive(true);
    }

    public void CapeButtonPush()
    {
        HideAllLabel();

        label[6].SetActive(true);

        itemGrid[6].SetActive(true);
    }

    public void FaceButtonPush()
    {
        HideAllLabel();

        label[7].SetActive(true);

        itemGrid[7].SetActive(true);
    }
}
