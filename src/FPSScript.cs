/*
 * Counts frames and shows the count on a UILabel about once per second; Start disables the
 * component when no label is assigned or found on this object.
 */
using UnityEngine;

public class FPSScript : MonoBehaviour
{
    //计算FPS的主要参数
    public UILabel fpsLabel;
    private int fps = 0;
    private float time;

    private void Awake()
    {
        Application.targetFrameRate = 300;
    }

    void Start()
    {
        if (fpsLabel == null)
        {
            if (GetComponent<UILabel>() != null)
            {
                fpsLabel = GetComponent<UILabel>();
            }
            else
            {
                enabled = false;
            }
        }
    }

    void Update()
    {
        fps++;
        //一秒更新一次FPS
        if (Time.time - time > 1)
        {
            fpsLabel.text = fps.ToString();
            // Resetting both the timestamp and the counter starts the next one-second window.
            time = Time.time;
            fps = 0;
        }
    }
}
