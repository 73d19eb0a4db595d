// The start: plays the engine's part for the first level, "play", on the Unity stand-in in stubs/.
// It builds the level's objects, runs frames and plays as a player would; the scripts compute the rest.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Build gives back the player script on a fresh scene, with two keys placed and key_moment set to
// 2, so the run below can count the keys down to zero.
var player = Level.Build<person_control>();
var rb = player.GetComponent<Rigidbody2D>();
// Show prints one line of player state after a step; loadedLevelName is null until a level is
// loaded, and the ?? turns that into "none".
void Show(string step) => Console.WriteLine($"{step,-34} velocity ({rb.velocity.x}, {rb.velocity.y})  x scale {player.transform.localScale.x}"
    + $"  Is_move {player.GetComponent<Animator>().GetBool("Is_move")}  gravity {rb.gravityScale}  keys left {player.key_moment}"
    + $"  curtain {(player.before.activeSelf ? "shown" : "hidden")}  level loaded: {Application.loadedLevelName ?? "none"}");

Engine.Step();
Show("level started");
// The press lands 10 units right of the stick centre at (150, 150), inside the 100 by 100
// background, giving a small rightward push.
player.joystick.OnPointerDown(new PointerEventData { position = Level.stickCentre + new Vector2(10, 0) });
Engine.Step();
Show("stick pushed a little right");
player.jump_.onClick.Invoke();
Engine.Step();
Show("jump pressed on the ground");
// Lifting the ground check to y 5 takes it off the ground at y -1, so the second jump press is
// made with the player off the ground.
player.groudCheck.position = new Vector3(0, 5, 0);
Engine.Step();
player.jump_.onClick.Invoke();
Engine.Step();
Show("in the air, jump pressed again");
player.joystick.OnPointerUp(new PointerEventData());
// The ground check goes back onto the ground and vertical speed is cleared, which together stand
// for landing.
player.groudCheck.position = Level.ground.transform.position;
rb.velocity = new Vector2(rb.velocity.x, 0);
// The label's 0.8 s over 40 steps means each Step stands for 0.02 s.
Engine.Step(40);
Show("stick released, landed, 0.8 s on");
// Each collision with a key object should lower key_moment by one, from 2 to 1 here.
player.OnCollisionEnter2D(new Collision2D(GameObject.Find("key")));
// The exit sits on layer 11, so overLayer is 1 << 11 = 2048 and the over check at the exit's
// position falls in that mask.
player.overCheck.position = Level.exit.transform.position;
Engine.Step();
Show("took a key, stands on the exit");
player.OnCollisionEnter2D(new Collision2D(GameObject.Find("key")));
Engine.Step();
Show("took the last key");

public static class Level
{
    public static readonly Vector2 stickCentre = new Vector2(150, 150);
    public static GameObject ground, exit;

    // Builds a level's objects and wires them as the engine's inspector would; T is its player script.
    public static T Build<T>() where T : MonoBehaviour, new()
    {
        // The scene is reset first, so every Build call starts from an empty level.
        Engine.NewScene();
        ground = Place("ground", 10, new Vector3(0, -1, 0));
        exit = Place("exit", 11, new Vector3(20, 0, 0));
        Place("key", 0, new Vector3(5, 0, 0));
        Place("key", 0, new Vector3(10, 0, 0));
        var stick = new GameObject("joystick");
        stick.AddComponent<RectTransform>().anchoredPosition = stickCentre;
        var background = new GameObject("background").AddComponent<RectTransform>();
        background.sizeDelta = new Vector2(100, 100);

        var body = new GameObject("player");
        body.AddComponent<Rigidbody2D>();
        body.AddComponent<Animator>();
        T script = body.AddComponent<T>();
        // Going through dynamic sets the fields by name on any T; if T lacks one of them, the
        // binder throws at run time.
        dynamic player = script;
        player.key_moment = 2;
        player.speed = 5f;
        player.jumpForce = 8f;
        player.before = new GameObject("before");
        player.back = new GameObject("back").AddComponent<Button>();
        player.jump_ = new GameObject("jump").AddComponent<Button>();
        player.opposite = new GameObject("opposite").AddComponent<Button>();
        player.groudCheck = new GameObject("groudCheck").transform;
        player.groudCheck.position = ground.transform.position;
        player.checkRadius = 0.2f;
        // The ground sits on layer 10, so this mask is 1 << 10 = 1024.
        player.groudLayer = 1 << ground.layer;
        player.overCheck = new GameObject("overCheck").transform;
        player.Radius = 0.2f;
        player.overLayer = 1 << exit.layer;
        player.joystick = stick.AddComponent<FixedJoystick>();
        player.joystick.background = background;
        return script;
    }

    static GameObject Place(string name, int layer, Vector3 position)
    {
        // Keys are placed with layer 0, so they fall outside both check masks.
        var placed = new GameObject(name) { layer = layer };
        placed.AddComponent<Collider2D>();
        placed.transform.position = position;
        return placed;
    }
}
