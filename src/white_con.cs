using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Flips this block between white and black, moving it to the layer of the same name.
/// </summary>
public class white_con : MonoBehaviour
{
    private SpriteRenderer sprite;
    public Button opposite;
    // Start is called before the first frame update
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        opposite.onClick.AddListener(opposite_);
    }

    bool inWhite = true;// 未反转

    // 反转
    void opposite_ ()
    {
        // 当前为 white, 将转变为 black
        if (inWhite)
        {
            sprite.color = Color.black;
            // 设置 gameObject 物品所在层为 Black
            gameObject.layer = LayerMask.NameToLayer("Black"); 
        }
        else  // 当前为 black, 将转变为 white
        {
            sprite.color = Color.white;
            gameObject.layer = LayerMask.NameToLayer("White");
        }
        // Toggled after the branch so the next click goes the other way.
        inWhite = !inWhite; 
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
