using UnityEngine;
using UnityEngine.UI;

public class black_con : MonoBehaviour
{
    private SpriteRenderer sprite;
    private bool inWhite;
    public Button opposite;
    // Start is called before the first frame update
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        opposite.onClick.AddListener(opposite_);
    }

    /// <summary>
    /// inWhite starts false, so the first press turns the sprite white. Colour and layer always
    /// change together, and layers named "Black" and "White" must exist.
    /// </summary>
    void opposite_() {
        if (inWhite)
        {
            // 当前在白层，切换到黑层
            sprite.color = Color.black;
            gameObject.layer = LayerMask.NameToLayer("Black");
        }
        else
        {
            // 当前在黑层，切换到白层
            sprite.color = Color.white;
            gameObject.layer = LayerMask.NameToLayer("White");
        }

        // 更新标志
        inWhite = !inWhite;
    } 

    // Update is called once per frame
    void Update()
    {
        
    }
}
