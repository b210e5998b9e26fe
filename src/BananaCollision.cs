using UnityEngine;

public class BananaCollision : MonoBehaviour
{
    public GameObject Banana;
    public static int Banana_Score;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        
        // Only the player collects: destroys the assigned Banana object, then adds one to the
        // shared score.
        if (collision.gameObject.CompareTag("Player"))
        {
            Destroy(Banana.gameObject);
            Banana_Score++;
        }
    }
}
