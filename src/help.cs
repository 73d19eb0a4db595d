using UnityEngine;
using UnityEngine.UI;

public class help : MonoBehaviour
{
    
    public Button back;
    
    // Start is called before the first frame update
    void Start()
    {
        back.onClick.AddListener(back_);
    }

    /// <summary>
    /// Despite the field name, this loads the "help" scene.
    /// </summary>
    void back_()
    {
        Application.LoadLevel("help");
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
}
