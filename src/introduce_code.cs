using System.Threading;
using UnityEngine;

public class introduce_code: MonoBehaviour
{
    public int Game_progress;          // 0为开场 , 1为主界面 , 2为 游戏地图1 , 3为游戏地图2 , 4为游戏地图3 , 5为游戏最后界面
    public float Time_playvideo;
    // Start is called before the first frame update
    void Start()
    {
        Thread.Sleep(1000);
        
    }
    // Update is called once per frame
    void Update()
    {
        Judge_Game_progress();
    }

    void Judge_Game_progress()
    {
        // Only 0 does anything; 1 maps to an empty step.
        if(Game_progress == 0)
            Do_Game_preplay();
        if(Game_progress == 1)
            Do_Game_play();
    }

    /// <summary>
    /// Slides left at one unit per second until world x reaches -15.60028, then loads "play".
    /// </summary>
    void Do_Game_preplay()
    {
        if(this.transform.position.x > -15.60028) {
            this.transform.Translate(Vector3.left * Time.deltaTime, Space.Self);            
        }else {
            UnityEngine.Application.LoadLevel("play");
        }        
    }

    void Do_Game_play()
    {
        
    }
    
}
