using UnityEngine;

public class BackGroundMusic : MonoBehaviour
{

    public GameObject TitleBGM;
    GameObject BGM;
    // Start is called before the first frame update
    void Start()
    {
        // Reuses a surviving menu music object so returning to this scene does not start a second
        // copy.
        BGM = GameObject.FindGameObjectWithTag("Music_Menu");
        if (BGM == null)
        {
            BGM=Instantiate(TitleBGM);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
