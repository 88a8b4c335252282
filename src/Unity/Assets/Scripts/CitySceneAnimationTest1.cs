using UnityEngine;

public class CitySceneAnimationTest1 : MonoBehaviour
{

    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    // Start is called before the first frame update
    void Start()
    {
        Invoke("Action1", 2f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Action1()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("City3T-1-1");
    }

    public void ActionJump()
    {
        Invoke("ActionJumpScene", 2f);
    }
    public void ActionJumpScene()
    {
        Application.LoadLevel(10);
    }
}
