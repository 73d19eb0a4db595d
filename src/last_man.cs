/*
 * Wires the go button to load the preplay scene when clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class last_man : MonoBehaviour
{
    public Button go;
    void Start()
    {
        go.onClick.AddListener(go_do);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void go_do() {
        UnityEngine.Application.LoadLevel("preplay");
    }

}
