/*
 * When the player enters the trigger, destroys the assigned Kiwi and sets
 * PlayerMovement.Sizechange to 1, which grows the player by 0.5 on its next Update.
 */
using UnityEngine;

public class KiwiCollision : MonoBehaviour
{
    public GameObject Player;
    public GameObject Kiwi;
    int i;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            Debug.Log("看到奇異果");
            Destroy(Kiwi.gameObject);
            PlayerMovement.Sizechange = 1;
        }

    }
}
