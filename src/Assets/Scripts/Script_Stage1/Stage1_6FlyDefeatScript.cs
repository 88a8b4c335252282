using UnityEngine;
using DG.Tweening;

public class Stage1_6FlyDefeatScript : MonoBehaviour
{
    [SerializeField]
    private IsLifeCheck lifeCheck;

    void Start()
    {
        lifeCheck.isLife = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
