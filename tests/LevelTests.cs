/*
 * Runs one scenario on each of the three player script types, built on one level by Level.Build
 * and reached through dynamic so that one body fits all three. It plays physics and input by hand,
 * calling the stick and collision handlers, clicking buttons, moving the check transforms and
 * setting velocity, then steps and checks the result.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The three levels' player scripts share one scenario, on the example's level.
public class LevelTests
{
    [Fact]
    public void Level_1_plays() => Plays<person_control>();

    [Fact]
    public void Level_2_plays() => Plays<person_control_1>();

    [Fact]
    public void Level_3_plays() => Plays<person_control_2>();

    static void Plays<T>() where T : MonoBehaviour, new()
    {
        dynamic player = Level.Build<T>();
        Rigidbody2D rb = player.GetComponent<Rigidbody2D>();
        Animator anim = player.GetComponent<Animator>();
        Engine.Step();
        Assert.False(anim.GetBool("Is_move"));

        // A slight push is full speed, and the sprite turns.
        player.joystick.OnPointerDown(new PointerEventData { position = Level.stickCentre + new Vector2(5, 0) });
        Engine.Step();
        Assert.Equal(5f, rb.velocity.x);
        Assert.Equal(-1f, player.transform.localScale.x);
        Assert.True(anim.GetBool("Is_move"));
        player.joystick.OnDrag(new PointerEventData { position = Level.stickCentre - new Vector2(80, 0) });
        Engine.Step();
        Assert.Equal(-5f, rb.velocity.x);
        Assert.Equal(1f, player.transform.localScale.x);

        // A jump only when grounded, with gravity 4 until back on the ground.
        player.jump_.onClick.Invoke();
        Engine.Step();
        Assert.Equal(8f, rb.velocity.y);
        Assert.Equal(4f, rb.gravityScale);
        // Lifting the ground check 5 up leaves it off the ground, so the next click must not set
        // jumpPressed.
        player.groudCheck.position = new Vector3(0, 5, 0);
        Engine.Step();
        player.jump_.onClick.Invoke();
        Assert.False(player.jumpPressed);
        player.groudCheck.position = Level.ground.transform.position;
        // Nothing falls here, so landing means zeroing the vertical speed by hand.
        rb.velocity = new Vector2(rb.velocity.x, 0);
        Engine.Step();
        Assert.Equal(1f, rb.gravityScale);

        // The curtain hides 0.8 s after the start.
        Assert.True(player.before.activeSelf);
        // Six frames have run; 40 more take Time.time from 0.12 s to 0.9 s in the last, past 0.8
        // s.
        Engine.Step(40);
        Assert.False(player.before.activeSelf);

        // The exit opens only with no key left.
        player.overCheck.position = Level.exit.transform.position;
        player.OnCollisionEnter2D(new Collision2D(GameObject.Find("key")));
        Engine.Step();
        // One key touch gives key_moment 1 and loads nothing; the exit opens after the second.
        Assert.Equal(1, player.key_moment);
        Assert.Null(Application.loadedLevelName);
        player.OnCollisionEnter2D(new Collision2D(GameObject.Find("key")));
        Engine.Step();
        Assert.Equal("lastplay", Application.loadedLevelName);

        // Touching an object named ci loads gameover with no frame step.
        player.OnCollisionEnter2D(new Collision2D(new GameObject("ci")));
        Assert.Equal("gameover", Application.loadedLevelName);
        player.back.onClick.Invoke();
        Assert.Equal("preplay", Application.loadedLevelName);
    }
}
