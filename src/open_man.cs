using UnityEngine;
using UnityEngine.UI;

public class open_man : MonoBehaviour
{
    public Button go;
    
    // Start is called before the first frame update
    void Start()
    {
        go.onClick.AddListener(go_do);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Starts the game via the "preplay" scene.
    /// </summary>
    void go_do() {
        UnityEngine.Application.LoadLevel("preplay");
    }
}
