/*
 * Drives the boss around a rectangular loop and drops a bomb every second while PanelOpen.panel is
 * 0. Each corner region sets BossTrigger, which picks the next leg: down, left, up, then right.
 * flipX is true on the right-hand corners and false on the left ones. Touching the player destroys
 * it and sets the panel flag to 1, which also stops further bombs.
 */
using UnityEngine;

public class Boss_Boss : MonoBehaviour
{
    public GameObject Bomb;
    public GameObject Boss;
    float timer;
    int BossTrigger;
    public SpriteRenderer renderer;
    // Start is called before the first frame update
    void Start()
    {
        // Resets the shared flag so a reloaded scene starts with bomb spawning enabled.
        PanelOpen.panel = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if(Boss.transform.position.x >= 11 && Boss.transform.position.y >= 5)
        {
            BossTrigger = 1;
            renderer.flipX = true;
        }
        else if(Boss.transform.position.x >= 11 && Boss.transform.position.y <= -3.5)
        {
            BossTrigger = 2;
            renderer.flipX = true;
        }
        else if (Boss.transform.position.x <= -10 && Boss.transform.position.y <= -3.5)
        {
            BossTrigger = 3;
            renderer.flipX = false;
        }
        else if (Boss.transform.position.x <= -10 && Boss.transform.position.y >=5)
        {
            BossTrigger = 4;
            renderer.flipX = false;
        }



        // BossTrigger stays 0 until the boss first reaches a corner region, so the boss does not
        // move before then.
        if (BossTrigger == 1)
        Boss.transform.position -= new Vector3(0f,Time.deltaTime * 3f, 0f);
        else if (BossTrigger == 2)
        Boss.transform.position -= new Vector3(Time.deltaTime * 3f, 0f, 0f);
        else if (BossTrigger == 3)
        Boss.transform.position += new Vector3(0f,Time.deltaTime * 3f, 0f);
        else if (BossTrigger == 4)
        Boss.transform.position += new Vector3(Time.deltaTime * 3f, 0f, 0f);




        timer += Time.deltaTime;
        if (timer > 1f && PanelOpen.panel == 0)
        {
            Instantiate(Bomb,Boss.transform.position,Quaternion.identity);
            timer = 0;
            
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            Destroy(collision.gameObject);
            PanelOpen.panel = 1;
        }
    }

   
    
}
