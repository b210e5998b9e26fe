using UnityEngine;

public class Music : MonoBehaviour
{
    public GameObject musicObj;
    public static int Music_state;
    
    // Start is called before the first frame update
    void Start()
    {
        // Keeps this music object alive across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        if (Music_state == 1)
        {
            Debug.Log("看一下是不是1");
            // Consumes the one-shot flag so the log runs once per set.
            Music_state = 0;
        }
    }
}
