/*
 * Level-select screen: the left and right buttons step index through 0 to 5 and show the matching
 * sprite, the main button loads the scene for that index, and back returns to the open scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class bottom_manager : MonoBehaviour
{
    
    // Start is called before the first frame update
    public Image pic;

    public Button left;
    public Button right;
    public Button main;
    public Button back;
    public GameObject test;
    public Sprite[] sprites;

    public int index;
    void Start()
    {
        left.onClick.AddListener(left_);
        right.onClick.AddListener(right_);
        main.onClick.AddListener(gotogame);
        back.onClick.AddListener(gotoopen);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void left_() {
        if(index > 0) {
            index--;
        }
        pic.sprite = sprites[index];
    }
    void right_() {
        // The upper bound is fixed at 5, so sprites needs at least six entries; pressing right at
        // 5 just shows sprites[5] again.
        if(index < 5) {
            index++;
        }
        pic.sprite = sprites[index];
    }
    void gotogame() {
        switch(index) {
            case 0: UnityEngine.Application.LoadLevel("play");break;
            case 1: UnityEngine.Application.LoadLevel("play_2");break;
            case 2: UnityEngine.Application.LoadLevel("play_3");break;
            // Only indexes 0 to 2 have their own scene; 3 to 5 all load "none".
            default: UnityEngine.Application.LoadLevel("none");break;
        }

    }

    void gotoopen() {
        UnityEngine.Application.LoadLevel("open");
    }
}
