/*
 * Same player controller as person_control for another level: the joystick sets horizontal
 * velocity and facing, a button queues a jump taken on the next physics step, and each FixedUpdate
 * runs movement, jump and then the ground and exit overlap checks. Collisions with key decrement
 * key_moment, ci loads gameover, and the exit overlap with zero keys left loads lastplay.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class person_control_1: MonoBehaviour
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

    /// <summary>
    /// No initializer here, so the count comes from the Inspector; if left at 0, the exit check
    /// passes without any key being collected.
    /// </summary>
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

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        lastTime = Time.time;
        jump_.onClick.AddListener(jump_con);
        back.onClick.AddListener(back_);
        opposite.onClick.AddListener(oppo);
    }

    void oppo() {
    }

    void jump_con() {
            // Grounded state comes from the last PhysicsCheck, so a tap in mid-air is dropped
            // rather than buffered.
            if(isGroud) {
                jumpPressed = true;
            }
    }

    void back_() {
        UnityEngine.Application.LoadLevel("preplay");
    } 

    // Update is called once per frame
    void Update()
    {
        CheckInput();
        curTime = Time.time;
        // The cover object is shown for the first 0.8 seconds after Start, then deactivated.
        if(curTime - lastTime >= 0.8) {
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
        // Analog input is discarded: any positive value becomes 1 and any negative value -1, so
        // the x velocity is only -speed, 0 or speed.
        if(horizontalInput > 0f) {
            horizontalInput = 1f;
        }
        if(horizontalInput < 0f) {
            horizontalInput = -1f;
        }
        rb.velocity = new Vector2(horizontalInput * speed, rb.velocity.y);

        if(horizontalInput != 0)
        {
            // Negating flips the sprite to face the travel direction; input -1 with scale.x 2
            // keeps 2, while input 1 makes it -2.
            transform.localScale = new Vector3(horizontalInput * Math.Abs(transform.localScale.x) * -1, transform.localScale.y, transform.localScale.z);
            anim.SetBool("Is_move" , true);
        }
        else{
            anim.SetBool("Is_move" , false);
        }        
    }

    void Jump()
    {
        if(jumpPressed)
        {
            rb.velocity = new Vector2(rb.velocity.x, jumpForce);
            // Heavier gravity after a jump; PhysicsCheck sets it back to 1 once the ground check
            // overlaps and the body no longer rises.
            rb.gravityScale = 4.0f;
            jumpPressed = false;
        }
    }

    public void OnCollisionEnter2D(Collision2D collision) {
        if(collision.gameObject.name == "key")
        {
            Destroy(collision.gameObject);
            key_moment --;
        }
        if(collision.gameObject.name == "ci") {
            UnityEngine.Application.LoadLevel("gameover");
        }
    }
    void PhysicsCheck()
    {
        isGroud = Physics2D.OverlapCircle(groudCheck.position , checkRadius , groudLayer);
        is_over = Physics2D.OverlapCircle(overCheck.position , Radius , overLayer);
        // Both conditions must hold in the same physics step; reaching the exit with keys
        // remaining does nothing.
        if((is_over == true) && key_moment == 0) {
            UnityEngine.Application.LoadLevel("lastplay");
        }
        if(isGroud && rb.velocity.y <= 0)
        {
            rb.gravityScale = 1.0f;
        }
    }
}
