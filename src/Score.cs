using UnityEngine;
using TMPro;

public class Score : MonoBehaviour
{
    public TMP_Text BananaText;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt every frame from the shared static score.
        BananaText.text = "Score:" + BananaCollision.Banana_Score.ToString(); 
    }
}
