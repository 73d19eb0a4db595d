/*
 * Moves the object each frame from the WASD keys and deactivates the assigned dddd object when H
 * is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_Ctrl : MonoBehaviour
{
    private SpriteRenderer sprite;
    private bool inWhite;
    public GameObject dddd;
    // Start is called before the first frame update
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        GameObject.Find("zhedang");
    }


    // Update is called once per frame
    void Update()
    {
        Vector3 dir = Vector3.zero;
        if(Input.GetKey(KeyCode.A)) {
            dir += Vector3.left;
        }
        if(Input.GetKey(KeyCode.D)) {
            dir += Vector3.right;
        }
        if(Input.GetKey(KeyCode.W)) {
            dir += Vector3.up;
        }
        if(Input.GetKey(KeyCode.S)) {
            dir += Vector3.down;
        }
        // Normalising keeps diagonals at 20 units per second instead of about 28; opposite keys
        // cancel to zero, which stays zero.
        transform.position += dir.normalized * 20 * Time.deltaTime;
        if(Input.GetKeyDown(KeyCode.H)) {
            dddd.SetActive(false);
        }
    }
}
