/*
 * Follows the player with the camera, holding x at 4 or more, and slowly zooms the orthographic
 * size between 8 and 13 depending on the player's height.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    [SerializeField] 
    public Transform Player;
    public Camera myCamera;

    void Update()
    {
        // Nothing to follow once the player's object is destroyed.
        if (Player == null)
            return;
        // Past x = 50 neither branch runs, so the camera keeps its last x and y.
        if(Player.position.x <= 4)
        transform.position = new Vector3(4, Player.position.y, -10);
        else if (Player.position.x >= 0 && Player.position.x <= 50)
        transform.position = new Vector3(Player.position.x, Player.position.y, -10);

        if(Player.position.y>7 && myCamera.orthographicSize <13)
        {
            myCamera.orthographicSize =myCamera.orthographicSize + 0.01f ;

        }
        else if (Player.position.y < 5 && myCamera.orthographicSize >8)
        {
            myCamera.orthographicSize = myCamera.orthographicSize - 0.01f;

        }
    }
}
