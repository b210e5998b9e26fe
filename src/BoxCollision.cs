/*
 * Breaks the box once its trigger has reported overlap for five physics steps in total, then
 * spawns a Banana at its position.
 */
using UnityEngine;

public class BoxCollision : MonoBehaviour
{
    public GameObject gameObject;
    public GameObject Banana;
    int stayCount;

    // Start is called before the first frame update
    void Start()
    {

    }
    void OnTriggerStay2D(Collider2D collision)
    {
        stayCount++;
        if(stayCount>=5)
        {
            Destroy(gameObject);
            Instantiate(Banana, gameObject.transform.position,Quaternion.identity);
        }
       
    }
}
