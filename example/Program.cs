// The start: does the engine's part for one small scene holding every script of src/, on the
// stand-ins of stubs/, and prints what a player would see. Its one argument is the device's
// language (a SystemLanguage name, English when none is given).
using System;
using UnityEngine;

class Program
{
    static void Main(string[] args)
    {
        // Enum.Parse throws on a name that SystemLanguage lacks, so the argument must match a
        // member exactly, such as ChineseSimplified.
        Application.systemLanguage = args.Length > 0 ? Enum.Parse<SystemLanguage>(args[0]) : SystemLanguage.English;
        Console.WriteLine("Device language: " + Application.systemLanguage);
        foreach (Languages entry in Enum.GetValues<Languages>())
            Console.WriteLine("  " + entry + ": " + GameLanguage.GetText(entry).Replace("\n", " / "));

        // The scene, fields set as the scene file would set them.
        GameObject fpsObject = new GameObject("FPS");
        // The label reports each text it is given, stamped with the Time.time of the frame that
        // set it.
        fpsObject.AddComponent<UILabel>().onChange = text => Console.WriteLine($"{Time.time,6:0.000}s  FPS label: {text}");
        fpsObject.AddComponent<FPSScript>();
        FPSScript unlabelled = new GameObject("FPS without label").AddComponent<FPSScript>();

        GameObject buttonObject = new GameObject("Button");
        UIEventListener button = buttonObject.AddComponent<UIEventListener>();

        PlayAnimation onClick = new GameObject("Door").AddComponent<PlayAnimation>();
        onClick.animationClip = new AnimationClip { name = "Open" };
        onClick.button = button;

        PlayAnimation timed = new GameObject("Banner").AddComponent<PlayAnimation>();
        timed.playType = PlayAnimation.PlayType.TimePlay;
        timed.animationClip = new AnimationClip { name = "Wave" };
        timed.time = 1;

        PlayAnimation random = new GameObject("Bird").AddComponent<PlayAnimation>();
        random.playType = PlayAnimation.PlayType.RandomPlay;
        random.loop = true;
        random.time = 0.5f;
        AnimationClip flap = new AnimationClip { name = "Flap" };
        random.GetComponent<Animation>().clip = flap;
        // Animation.Play only plays a default clip that is registered under its own name, so
        // without this AddClip the bird would play nothing.
        random.GetComponent<Animation>().AddClip(flap, flap.name);

        GameObject panel = new GameObject("Panel");
        Material material = new Material();
        panel.AddComponent<Renderer>().sharedMaterial = material;
        SZUIRenderQueue queue = panel.AddComponent<SZUIRenderQueue>();
        queue.renderQueue = 3100;
        queue.runOnlyOnce = true;

        // Some seconds of frames at the frame cap that the FPS counter set, with two clicks.
        float frameTime = 1f / Application.targetFrameRate;
        Console.WriteLine($"Frame cap: {Application.targetFrameRate}");
        PlayAnimation[] players = { onClick, timed, random };
        int[] shown = new int[players.Length];
        // Starts from the material's value before any frame, so only later changes are printed.
        int shownQueue = material.renderQueue;
        for (int frame = 1; Time.time < 6; frame++)
        {
            // Time moves on before any Start or Update runs, so the first frame already sees a
            // time above zero.
            Engine.RunFrame(frameTime);
            if (frame == 1)
                Console.WriteLine("FPS without label enabled: " + unlabelled.enabled);
            if (frame == 450 || frame == 1200)
            {
                Console.WriteLine($"{Time.time,6:0.000}s  click on {buttonObject.name}");
                // SendMessage reaches UIEventListener.OnClick, which passes the button object to
                // whatever onClick holds.
                buttonObject.SendMessage("OnClick");
            }
            for (int i = 0; i < players.Length; i++)
            {
                var played = players[i].GetComponent<Animation>().played;
                // shown[i] counts the entries already printed for player i, so each played clip is
                // printed once, with the time it started rather than the current time.
                for (; shown[i] < played.Count; shown[i]++)
                    Console.WriteLine($"{played[shown[i]].time,6:0.000}s  {players[i].gameObject.name} plays {played[shown[i]].clip.name}");
            }
            // Printed only when the value differs from the last one shown.
            if (material.renderQueue != shownQueue)
            {
                shownQueue = material.renderQueue;
                Console.WriteLine($"{Time.time,6:0.000}s  {panel.name} render queue: {shownQueue}");
            }
        }
        Console.WriteLine($"Render queue at the end: {material.renderQueue}, SZUIRenderQueue enabled: {queue.enabled}");
    }
}
