using UnityEngine;

public class PanelOpen : MonoBehaviour
{
    public GameObject Panel;
    public GameObject WinPanel;
    public static int panel;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // 1 shows the lose panel and 2 the win panel. Panels are only switched on here, and the
        // scene reload resets the flag.
        if (panel == 1)
            Panel.SetActive(true);
        else if (panel == 2)
            WinPanel.SetActive(true);
    }
}
