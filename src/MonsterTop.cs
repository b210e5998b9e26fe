/*
 * Lets the player stomp a monster: entering this trigger spawns a Banana at the monster and lifts
 * the Player for 20 frames, after which the monster is destroyed.
 */
using UnityEngine;

public class MonsterTop : MonoBehaviour
{
    public GameObject Monster;
    public GameObject Banana;
    public GameObject Player;

    public int i;
    int count;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
        if(i == 1)
        {
            Player.transform.position += new Vector3(0, Time.deltaTime * 1f * 20, 0);
            count++;
        }

        // This counts frames, not time, so the lift distance depends on frame rate; at 60 fps it
        // is about 6.7 units.
        if(count == 20)
        {
            i = 0;
            Destroy(Monster.gameObject);

        }

    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {

            
            Debug.Log("碰到了？？？");
            i++;
            Instantiate(Banana, Monster.transform.position, Quaternion.identity);
        }
       
    }
}
