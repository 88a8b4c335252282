using UnityEngine;
using UnityEngine.SceneManagement;

public class StageSystemScript1_5 : MonoBehaviour
{
    //关卡结束文字
    public StageClearTextScript[] stageClearText;

    [SerializeField]
    FadeInOutScript fade;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void TextShow()
    {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }

    public void FadeIn1()
    {
        fade.FadeIn1();
        
        Invoke("ReturnMainMenu", 2);
    }

    public void FadeOut1()
    {
        fade.FadeOut1(); //淡出
    }

    //黑屏显示
    public void FadeIn2()
    {
        fade.FadeIn1(); //显示
    }

    void ReturnMainMenu()
    {
        SceneManager.LoadScene(1); //返回关卡菜单画面
    }
}
