using UnityEngine.SceneManagement;
using UnityEngine;


public class Btn_Start : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Indexes follow the scene order in the build settings; reordering scenes changes where each
    /// button goes.
    /// </summary>
    public void OnclickIntroduction()
    {
        SceneManager.LoadScene(1);
    }

    public void OnclickStart()
    {
        SceneManager.LoadScene(2);
    }
    public void OnclickSbuscription()
    {
        SceneManager.LoadScene(4);
    }
    public void OnclickMenu()
    {
        SceneManager.LoadScene(0);
    }
    public void OnclickAgain()
    {
        SceneManager.LoadScene(3);
    }

}
