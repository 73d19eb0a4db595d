/*
 * Drives the joystick kinds through their pointer handlers by hand and checks Horizontal, Vertical
 * and where the background sits, with the stick rect at (100, 100) and a background radius of 50.
 * Each test steps once before the first pointer event so that Start has stored baseRect, which
 * every handler needs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class JoystickTests
{
    public JoystickTests() => Engine.NewScene();

    // A stick whose rect sits at (100, 100) on screen, with a background 100 across at its centre.
    static T Stick<T>() where T : Joystick, new()
    {
        var stick = new GameObject("joystick");
        stick.AddComponent<RectTransform>().anchoredPosition = new Vector2(100, 100);
        var joystick = stick.AddComponent<T>();
        joystick.background = new GameObject("background").AddComponent<RectTransform>();
        joystick.background.sizeDelta = new Vector2(100, 100);
        return joystick;
    }

    static PointerEventData At(float x, float y) => new PointerEventData { position = new Vector2(x, y) };

    [Fact]
    public void Fixed_stick_gives_input_within_the_unit_circle()
    {
        var stick = Stick<FixedJoystick>();
        Engine.Step();
        // (125,100) is 25 right of the centre, half of the radius 50, so Horizontal is 0.5.
        stick.OnPointerDown(At(125, 100));
        Assert.Equal(0.5f, stick.Horizontal, 0.001f);
        // (100,300) is four radii up; past 1 the input is replaced by its direction, (0,1).
        stick.OnDrag(At(100, 300));
        Assert.Equal(0f, stick.Horizontal, 0.001f);
        Assert.Equal(1f, stick.Vertical, 0.001f);
        Assert.Equal(new Vector2(0, 0), stick.background.anchoredPosition);
        stick.OnPointerUp(At(100, 300));
        Assert.Equal(0f, stick.Vertical);
    }

    [Fact]
    public void Axis_option_leaves_the_other_axis_at_zero()
    {
        var stick = Stick<FixedJoystick>();
        stick.axisOptions = AxisOptions.Horizontal;
        Engine.Step();
        // (75,125) is (-0.5, 0.5) radii; the Horizontal option zeroes y before the clamp check.
        stick.OnPointerDown(At(75, 125));
        Assert.Equal(-0.5f, stick.Horizontal, 0.001f);
        Assert.Equal(0f, stick.Vertical);
    }

    [Fact]
    public void Floating_stick_shows_at_the_touch_and_hides_on_release()
    {
        var stick = Stick<FloatingJoystick>();
        Engine.Step();
        Assert.False(stick.background.gameObject.activeSelf);
        stick.OnPointerDown(At(130, 140));
        Assert.True(stick.background.gameObject.activeSelf);
        // Expected at the touch's offset from the rect, (130,140) − (100,100), which puts the
        // touch at the centre and the input at 0.
        Assert.Equal(new Vector2(30, 40), stick.background.anchoredPosition);
        Assert.Equal(0f, stick.Horizontal);
        stick.OnPointerUp(At(130, 140));
        Assert.False(stick.background.gameObject.activeSelf);
    }

    [Fact]
    public void Dynamic_stick_is_dragged_along_past_its_threshold()
    {
        var stick = Stick<DynamicJoystick>();
        Engine.Step();
        stick.OnPointerDown(At(100, 100));
        // With the background at (0,0), (175,100) is 1.5 radii out; the expected (25,0) is the 0.5
        // radius beyond 1, and input clamps to 1.
        stick.OnDrag(At(175, 100));
        Assert.Equal(new Vector2(25, 0), stick.background.anchoredPosition);
        Assert.Equal(1f, stick.Horizontal, 0.001f);
        stick.OnPointerUp(At(175, 100));
        Assert.False(stick.background.gameObject.activeSelf);
    }

    [Fact]
    public void Variable_stick_in_dynamic_mode_appears_and_follows()
    {
        var stick = Stick<VariableJoystick>();
        stick.joystickType = JoystickType.Dynamic;
        Engine.Step();
        Assert.False(stick.background.gameObject.activeSelf);
        stick.OnPointerDown(At(110, 100));
        Assert.True(stick.background.gameObject.activeSelf);
        stick.OnDrag(At(185, 100));
        Assert.Equal(new Vector2(35, 0), stick.background.anchoredPosition);
        stick.OnPointerUp(At(185, 100));
        Assert.False(stick.background.gameObject.activeSelf);
    }

    [Fact]
    public void Stick_up_pushes_the_body_along_world_z()
    {
        var pusher = new GameObject("player").AddComponent<JoystickPlayerExample>();
        pusher.rb = pusher.gameObject.AddComponent<Rigidbody>();
        pusher.speed = 50;
        pusher.variableJoystick = Stick<VariableJoystick>();
        // This step runs Start for both scripts with no input, so only the two later steps see the
        // stick pushed.
        Engine.Step();
        // (100,200) is two radii up, so Vertical clamps to 1 and Horizontal is 0.
        pusher.variableJoystick.OnPointerDown(At(100, 200));
        Engine.Step(2);
        Assert.Equal(0f, pusher.rb.velocity.x, 0.001f);
        Assert.Equal(0f, pusher.rb.velocity.y);
        // 2 matches speed 50 × the 0.02 s step × 2 steps.
        Assert.Equal(2f, pusher.rb.velocity.z, 0.001f);
    }
}
