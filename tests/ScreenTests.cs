/*
 * Builds each menu and scene script alone in an empty scene and wires its fields. It then presses
 * keys or clicks buttons and steps frames, checking the level name LoadLevel records or the
 * objects' state. Loads covers the screens whose only job is one button that loads a level.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in keeps one static scene, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScreenTests
{
    public ScreenTests() => Engine.NewScene();

    static T Make<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

    // A screen whose one button, wired as the inspector would, loads a level when clicked.
    static void Loads<T>(System.Action<T, Button> wire, string level) where T : Component, new()
    {
        var button = Make<Button>();
        wire(Make<T>(), button);
        // The step runs Start before the click, so a listener hooked there is in place.
        Engine.Step();
        button.onClick.Invoke();
        Assert.Equal(level, Application.loadedLevelName);
    }

    [Fact]
    public void Key_J_skips_the_title()
    {
        Make<OPEN>();
        Engine.Step();
        // Step turns pressed keys into GetKeyDown for that one frame only, so nothing loads until
        // J is pressed and then stepped.
        Assert.Null(Application.loadedLevelName);
        Engine.Press(KeyCode.J);
        Engine.Step();
        Assert.Equal("preplay", Application.loadedLevelName);
    }

    [Fact]
    public void Go_starts_the_game() => Loads<open_man>((screen, button) => screen.go = button, "preplay");

    [Fact]
    public void Intro_slides_left_then_loads_play()
    {
        var intro = Make<introduce_code>();
        intro.transform.position = new Vector3(-15.5f, 0, 0);
        // Three 0.02 s frames take x from -15.5 to -15.56, -0.02 a frame, and play is expected
        // within five more, by x -15.66.
        Engine.Step(3);
        Assert.Equal(-15.56f, intro.transform.position.x, 0.001f);
        Assert.Null(Application.loadedLevelName);
        Engine.Step(5);
        Assert.Equal("play", Application.loadedLevelName);
    }

    [Fact]
    public void Level_select_steps_within_0_to_5()
    {
        var select = Make<bottom_manager>();
        select.pic = Make<Image>();
        select.left = Make<Button>();
        select.right = Make<Button>();
        select.main = Make<Button>();
        select.back = Make<Button>();
        select.sprites = new Sprite[] { new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        Engine.Step();
        // Left at index 0 stays at 0 and shows sprite 0.
        select.left.onClick.Invoke();
        Assert.Equal(0, select.index);
        Assert.Same(select.sprites[0], select.pic.sprite);
        select.main.onClick.Invoke();
        Assert.Equal("play", Application.loadedLevelName);
        // Right moves to index 1, whose level is play_2; index 0 loaded play.
        select.right.onClick.Invoke();
        select.main.onClick.Invoke();
        Assert.Equal("play_2", Application.loadedLevelName);
        // Six clicks from 1 stop at 5 instead of passing the last sprite.
        for (int i = 0; i < 6; i++)
            select.right.onClick.Invoke();
        Assert.Equal(5, select.index);
        Assert.Same(select.sprites[5], select.pic.sprite);
        // Index 5 loads none, and back returns to open.
        select.main.onClick.Invoke();
        Assert.Equal("none", Application.loadedLevelName);
        select.back.onClick.Invoke();
        Assert.Equal("open", Application.loadedLevelName);
    }

    [Fact]
    public void Back_returns_to_the_title() => Loads<disk>((screen, button) => screen.back = button, "open");

    [Fact]
    public void Help_button_opens_help() => Loads<help>((screen, button) => screen.back = button, "help");

    [Fact]
    public void Go_plays_again() => Loads<last_man>((screen, button) => screen.go = button, "preplay");

    [Fact]
    public void Key_D_hides_the_object()
    {
        var hidden = Make<change>();
        Engine.Step();
        // D is pressed after the first step, so the next step is the one where GetKeyDown sees it.
        Engine.Press(KeyCode.D);
        Engine.Step();
        Assert.False(hidden.gameObject.activeSelf);
    }

    [Fact]
    public void Keys_walk_at_20_units_a_second_and_H_hides_dddd()
    {
        var player = Make<Player_Ctrl>();
        player.dddd = new GameObject("dddd");
        Engine.Press(KeyCode.W);
        Engine.Press(KeyCode.D);
        // W and D are held for ten 0.02 s frames. At 20 units a second that is 4 units along the
        // diagonal, and 4 / √2 = 2.828 on each axis.
        Engine.Step(10);
        Assert.Equal(2.828f, player.transform.position.x, 0.001f);
        Assert.Equal(2.828f, player.transform.position.y, 0.001f);
        Assert.True(player.dddd.activeSelf);
        Engine.Release(KeyCode.W);
        Engine.Release(KeyCode.D);
        // With W and D released, H alone hides dddd and leaves the position at 2.828.
        Engine.Press(KeyCode.H);
        Engine.Step();
        Assert.Equal(2.828f, player.transform.position.x, 0.001f);
        Assert.False(player.dddd.activeSelf);
    }

    [Fact]
    public void Opposite_swaps_the_blocks_colour_and_layer()
    {
        var black = Make<black_con>();
        var white = new GameObject("white").AddComponent<white_con>();
        black.gameObject.AddComponent<SpriteRenderer>();
        white.gameObject.AddComponent<SpriteRenderer>();
        // One button drives both blocks; each click swaps each block's colour and layer to the
        // other's, so a second click restores black's.
        black.opposite = white.opposite = Make<Button>();
        Engine.Step();
        black.opposite.onClick.Invoke();
        Assert.Equal(Color.white, black.GetComponent<SpriteRenderer>().color);
        Assert.Equal(9, black.gameObject.layer);
        Assert.Equal(Color.black, white.GetComponent<SpriteRenderer>().color);
        Assert.Equal(8, white.gameObject.layer);
        black.opposite.onClick.Invoke();
        Assert.Equal(Color.black, black.GetComponent<SpriteRenderer>().color);
        Assert.Equal(8, black.gameObject.layer);
    }
}
