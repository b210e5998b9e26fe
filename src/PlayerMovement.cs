/*
 * Handles the player each frame. It applies size changes that other scripts request through
 * Sizechange, and ends the run when the player shrinks away or falls. It then reads input for
 * walking, jumping and shooting and picks the animation state. FireMove records the last facing
 * direction for new fireballs, and Start resets the shared panel flag and banana score for a fresh
 * scene.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public Animator Animator;
    public Rigidbody2D rb;
    public SpriteRenderer renderer;
    public BoxCollider2D coll;
    public static int FireMove;
    public static int Sizechange;
    public GameObject Fire;
    [SerializeField]
    private float Movespeed = 7f;
    [SerializeField]
    private float JumpForce = 14f;
    [SerializeField]
    public LayerMask jumpground;
    public Movement state;
    public enum Movement { idle, running, jumping, falling }
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        coll = GetComponent<BoxCollider2D>();
        Animator = GetComponent<Animator>();
        renderer = GetComponent<SpriteRenderer>();
        FireMove = 1;
        PanelOpen.panel = 0;
        BananaCollision.Banana_Score = 0;
    }

    // Update is called once per frame
    void Update()
    {

        // Each request changes x and y scale by 0.5 and is then cleared, so it applies only once;
        // a scale of 1 takes two shrinks to reach 0.
        if (Sizechange == 1)
        {
            transform.localScale += new Vector3(0.5f, 0.5f, 0);
            Sizechange = 0;
        }
        if (Sizechange == -1)
        {
            transform.localScale += new Vector3(-0.5f, -0.5f, 0);
            Sizechange = 0;
        }

        if (transform.localScale.x <= 0||transform.position.y<-10)
        {
            PanelOpen.panel = 1;
            Destroy(this.gameObject);
        }


        float hDirection = Input.GetAxis("Horizontal"); //水平移動
        transform.position += new Vector3(Time.deltaTime * hDirection * Movespeed, 0, 0);
        if (Input.GetKeyDown("space") && IsGrounded()) //跳躍
        {
            rb.velocity = new Vector2(rb.velocity.x, 10f);
        }

        if(Input.GetKeyDown(KeyCode.Z))
        {
            Instantiate(Fire, transform.position, Quaternion.identity);
        }

        if (hDirection > 0f)
        {
            Animator.SetInteger("state", 1);
            FireMove = 1;
            renderer.flipX = false;
        }
        else if (hDirection < 0f)
        {
            FireMove = -1;
            renderer.flipX = true;
            Animator.SetInteger("state", 1);
        }
        else
        {
            Animator.SetInteger("state", 0);
        }

        // Vertical velocity overrides the walk state: rising sets state 2 and falling sets state
        // 3, so the air animations take precedence over running.
        if (rb.velocity.y > 0f) //動畫
        {
            Animator.SetInteger("state", 2);
        }

        if (rb.velocity.y < 0f)
        {
            Animator.SetInteger("state", 3);
        }
    }
    /// <summary>
    /// Casts the collider's box 0.1 units downward against the jumpground layers, so only those
    /// layers count as ground.
    /// </summary>
    private bool IsGrounded() //地面判定
    {
       return Physics2D.BoxCast(coll.bounds.center, coll.bounds.size, 0f, Vector2.down, .1f, jumpground);
    }
}
