/*
 * Button handlers that load the scene at build index 4 or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class gameBirlestir : MonoBehaviour
{
    public void basla()
    {
        SceneManager.LoadScene(4);
    }
    public void cikis()
    {

        Application.Quit();
    }
}
