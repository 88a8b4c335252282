/*
 * Exposes ExitGame, which quits the running application; Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitGameScript : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void ExitGame()
    {
        Application.Quit();
    }
}
