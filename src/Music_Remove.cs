using UnityEngine;

public class Music_Remove : MonoBehaviour
{
    public GameObject TitleBGM;
    GameObject BGM;
    // Start is called before the first frame update
    void Start()
    {
        // Removes the persistent menu music when this scene starts.
        Destroy(GameObject.FindGameObjectWithTag("Music_Menu"));

    }

    // Update is called once per frame
    void Update()
    {

    }
}
