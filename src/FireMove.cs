/*
 * Moves a fireball horizontally at 15 units per second in the player's facing direction at spawn.
 * It is destroyed beyond x ±15, and a boss hit signals one damage step through Blood.BloodTrigger.
 */
using UnityEngine;

public class FireMove : MonoBehaviour
{
    int flag;
    // Start is called before the first frame update
    void Start()
    {
        // FireMove is read only once, so turning after firing does not change a shot's direction.
        if (PlayerMovement.FireMove == 1)
        {
            flag = 1;
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (flag == 1)
            transform.position += new Vector3(Time.deltaTime * 15f, 0, 0);
        else
            transform.position -= new Vector3(Time.deltaTime * 15f, 0, 0);

        if (transform.position.x > 15 || transform.position.x < -15)
        {
            Destroy(gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Boss"))
        {
            Debug.Log("碰到大魔王");
            Blood.BloodTrigger = 1;
        }
    }

}
