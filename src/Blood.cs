using UnityEngine;

public class Blood : MonoBehaviour
{
    public GameObject blood;
    public GameObject Boss;
    public static int BloodTrigger;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
       // Each fire hit shrinks the bar by 0.01 in x, so a bar of x scale 1 takes 100 hits.
       if(BloodTrigger == 1)
        {
            blood.transform.localScale += new Vector3(-0.01f, 0, 0);
            BloodTrigger = 0;
        }
        // Checked every frame after the bar reaches zero, so the win panel flag stays set.
        if(blood.transform.localScale.x <= 0)
        {
            Destroy(Boss);
            PanelOpen.panel = 2;
        }
    }
}
