using UnityEngine;
using UnityEngine.UI;

public class change : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Once the object is inactive, Update stops, so this runs only once.
        if(Input.GetKeyDown(KeyCode.D)) {
            this.gameObject.SetActive(false);
        }
    }
}
