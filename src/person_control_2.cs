/*
 * Drives a 2D character from an on-screen joystick and jump button, and switches scenes on game
 * events. Start caches components and wires the buttons. Update hides the before object once 0.8
 * seconds have passed. FixedUpdate runs Movement, Jump and PhysicsCheck in that order, so a jump
 * requested by the button is applied on the next physics step. PhysicsCheck sets isGroud, which
 * gates jump requests and restores gravity. Touching "key" lowers key_moment, touching "ci" loads
 * "gameover", and reaching the over area with key_moment at zero loads "lastplay".
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

public class person_control_2 : MonoBehaviour
{
    private Rigidbody2D rb;
    private Animator anim;
    public float speed;
    public float jumpForce;

    [Header("游戏幕布更改")]
    public GameObject before;
    public Button back;

    [Header("地面检测")]
    public Transform groudCheck;
    public float checkRadius;
    public LayerMask groudLayer;


    [Header("状态检测")]
    public bool isGroud;
    public bool jumpPressed;

    [Header("游戏是否结束检测")]
    public Transform overCheck;
    public bool is_over;
    public float Radius;
    public LayerMask overLayer;
    public bool is_ate;


    [Header("钥匙判断")]
    public int key_moment;

    [Header("时间更改")]
    public float lastTime;
    public float curTime;


    [Header("手机控制")]
    public float horizontalInput;
    public FixedJoystick joystick;
    public Button jump_;

    [Header("颜色反转")]
    public Button opposite;

    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        // Marks the start time that Update measures the 0.8 second delay from.
        lastTime = Time.time;
        jump_.onClick.AddListener(jump_con);
        back.onClick.AddListener(back_);
        opposite.onClick.AddListener(oppo);
    }

    void oppo ()
    {
        return;
    }

    void jump_con ()
    {
        // Only raises a flag; Jump applies it in the next FixedUpdate, using isGroud from the last
        // PhysicsCheck.
        if (isGroud)
        {
            jumpPressed = true;
        }   
    }
    void back_ ()
    {
        Application.LoadLevel("preplay");
    }
    private void Update()
    {
        CheckInput();
        curTime = Time.time;
        if (curTime - lastTime >= 0.8)
        {
            before.gameObject.SetActive(false);
        }
        
    }
    public void FixedUpdate()
    {

        Movement();
        Jump();
        PhysicsCheck();
    }

    void CheckInput()
    {
    }

    void Movement()
    {

        horizontalInput = joystick.Horizontal;
        // Snaps any nonzero stick value to plus or minus one, so a tilt of 0.3 still moves at full
        // speed.
        if (horizontalInput > 0)
        {
            horizontalInput = 1;
        }
        if (horizontalInput < 0)
        {
            horizontalInput = -1;
        }

        rb.velocity = new Vector2(horizontalInput * speed, rb.velocity.y);

        if (horizontalInput != 0)
        {
            // The -1 mirrors the sprite: input 1 gives a negative x scale, input -1 a positive
            // one, keeping its size.
            transform.localScale = new Vector3(horizontalInput * Math.Abs(transform.localScale.x) * -1, transform.localScale.y, transform.localScale.z);
            anim.SetBool("Is_move", true);
        }
        else
        {
            anim.SetBool("Is_move", false);
        }
    }

    void Jump()
    {
        if (jumpPressed)
        {
            rb.velocity = new Vector2(rb.velocity.x, jumpForce);
            // PhysicsCheck sets gravity back to 1 once grounded and not rising.
            rb.gravityScale = 4;
            jumpPressed = false;
        }
    }

    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "key")
        {
            Destroy(collision.gameObject);
            // Counts keys still needed; PhysicsCheck advances only when this is exactly zero.
            key_moment -= 1;
        }

        if (collision.gameObject.name == "ci")
        {
            Application.LoadLevel("gameover");
        }
    }
    void PhysicsCheck()
    {
        isGroud = Physics2D.OverlapCircle(groudCheck.position, checkRadius, groudLayer);
        is_over = Physics2D.OverlapCircle(overCheck.position, Radius, overLayer);

        if (is_over == true && key_moment == 0)
        {
            Application.LoadLevel("lastplay");
        }

        // Jump runs just before this in the same step, so with a positive jumpForce the rising
        // check keeps gravity at 4 while the ground circle may still overlap.
        if (isGroud && rb.velocity.y <= 0)
        {
            rb.gravityScale = 1;
        }
    }
}
