using UnityEngine;

public class MonsterMove : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Drifts left at 0.5 units per second.
        transform.position += new Vector3(-0.5f * Time.deltaTime,0,0);
    }
}
