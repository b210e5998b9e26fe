/*
 * Touching the player requests a 0.5 shrink by setting PlayerMovement.Sizechange to -1.
 */
using UnityEngine;

public class MonsterCollision : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            Debug.Log("怪物觸發左邊");
            PlayerMovement.Sizechange = -1;
        }
    }
}
