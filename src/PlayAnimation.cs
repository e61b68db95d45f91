/*
 * Plays the object's Animation either on a UIEventListener click or from Update on a timer, whose
 * interval is fixed or re-drawn at random after each play. Start subscribes only in OnClick mode,
 * and the timer modes without loop disable the component after their first play.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(Animation))]
public class PlayAnimation : MonoBehaviour
{

    public PlayType playType = PlayType.OnClick;
    public AnimationClip animationClip;
    public UIEventListener button;


    public float time;
    /// <summary>
    /// Time of the last timer play; because it starts at 0, the first play comes once Time.time
    /// passes time.
    /// </summary>
    private float timeNote;
    public bool loop;

    void Start()
    {
        if (playType == PlayType.OnClick && button != null)
        {
            button.onClick += ButtonOnClick;
        }
    }
    void Update()
    {
        switch (playType)
        {
            case PlayType.TimePlay:
                if (Time.time - timeNote > time)
                {
                    timeNote = Time.time;
                    Play();
                    if (!loop)
                    {
                        enabled = false;
                    }
                }
                break;
            case PlayType.RandomPlay:
                if (Time.time - timeNote > time)
                {
                    timeNote = Time.time;
                    // The integer overload of Range excludes 20, so the next interval is a whole
                    // number of seconds from 0 to 19.
                    time = UnityEngine.Random.Range(0, 20);
                    Play();
                    if (!loop)
                    {
                        enabled = false;
                    }
                }
                break;
        }
    }

    void ButtonOnClick(GameObject go)
    {
        Play();
    }

    void Play()
    {
        if (GetComponent<Animation>() != null)
        {
            if (animationClip != null)
            {
                // Setting clip makes the parameterless Play below start this clip.
                GetComponent<Animation>().clip = animationClip;
                GetComponent<Animation>().AddClip(animationClip, animationClip.name);
                GetComponent<Animation>().Play();
            }
            else
            {
                GetComponent<Animation>().Play();
            }
        }
    }

    public enum PlayType
    {
        OnClick, TimePlay, RandomPlay
    }

}
