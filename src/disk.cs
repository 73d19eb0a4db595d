using UnityEngine;
using UnityEngine.UI;

public class disk : MonoBehaviour
{
    public Button back;

    // Start is called before the first frame update
    void Start()
    {
        back.onClick.AddListener(back_);
    }

    /// <summary>
    /// Returns to the "open" scene, which must be listed in the build settings.
    /// </summary>
    void back_()
    {
        UnityEngine.Application.LoadLevel("open");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
