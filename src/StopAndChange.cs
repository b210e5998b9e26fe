using UnityEngine;
using UnityEngine.SceneManagement;

public class StopAndChange : MonoBehaviour
{
    public GameObject player;
    int carrying;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(carrying==1)
        {
            // After the trigger, the player is carried right at 15 units per second until x 60
            // loads scene 3.
            player.transform.position += new Vector3(Time.deltaTime * 1f * 15, 0, 0);
        }
        if(player.transform.position.x>=60)
        {
            SceneManager.LoadScene(3);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            carrying = 1;
        }

    }
}
