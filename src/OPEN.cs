using UnityEngine;

public class OPEN : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Pressing J skips straight to the "preplay" scene.
        if(Input.GetKeyDown(KeyCode.J)) {
            UnityEngine.Application.LoadLevel("preplay");
        }
    }
}
