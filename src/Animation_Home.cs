/*
 * Patrols the Kiwi object along x at 3 units per second, reversing at x ≥ 15 and x < -5 and
 * flipping this object's sprite to match.
 */
using UnityEngine;

public class Animation_Home : MonoBehaviour
{
    public GameObject Kiwi;
    int KiwiTrigger;
    public SpriteRenderer renderer;
    void Start()
    {
        renderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Kiwi.transform.position.x >= 15)
        {
            KiwiTrigger = 1;
            renderer.flipX = true;
        }

        else if (Kiwi.transform.position.x < -5)
        {
            KiwiTrigger = -1;
            renderer.flipX = false;
        }


        // KiwiTrigger starts at 0, so the Kiwi moves right until it first reaches an edge.
        if (KiwiTrigger == 1)
        Kiwi.transform.position -= new Vector3(Time.deltaTime * 3, 0, 0);
        else if (KiwiTrigger == -1)
        Kiwi.transform.position += new Vector3(Time.deltaTime * 3, 0, 0);
        else
        Kiwi.transform.position += new Vector3(Time.deltaTime * 3, 0, 0);

    }
}
