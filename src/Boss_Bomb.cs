/*
 * Moves a bomb in a straight line at 5 units per second. A player hit shrinks the player by 0.5,
 * and at x scale 0 destroys it and sets PanelOpen.panel to 1.
 */
using UnityEngine;

public class Boss_Bomb : MonoBehaviour
{
    GameObject Player;
    Vector3 vector;
    // Start is called before the first frame update
    void Start()
    {
        Player = GameObject.Find("Player");
        // The direction is aimed once at spawn, so the bomb does not follow later player movement.
        vector = (Player.transform.position - transform.position).normalized;

    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(vector*Time.deltaTime*5);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            
            collision.gameObject.transform.localScale += new Vector3(-0.5f, -0.5f, 0);
            if(collision.gameObject.transform.localScale.x == 0)
            {
                Destroy(collision.gameObject);
                PanelOpen.panel = 1;
            }
        }
    }

}
