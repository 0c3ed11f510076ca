// The start: plays the SplashScreen scene on the engine stand-in. Builds the scene's objects in
// code, plays frames at 60 fps until a scene is loaded or the language choice shows, and, given
// "ita" or "eng", picks that language on the choice.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        GameObject globalObject = new GameObject("GlobalObject");
        GlobalObjectScript global = globalObject.AddComponent<GlobalObjectScript>();
        GoToMainScript splash = new GameObject("SplashScreen").AddComponent<GoToMainScript>();
        // The splash script's two scene objects are created here by hand and assigned to its
        // public fields.
        splash.splashScreenZenvotec = new GameObject("SplashScreenZenvotec");
        splash.firstChoose = new GameObject("FirstChoose");
        // firstChoose starts hidden, so the loop below can take its activation as the sign that
        // the language choice has appeared.
        splash.firstChoose.SetActive(false);
        foreach (string language in new[] { "ita", "eng" })
        {
            // Each button is named after its language so that GameObject.Find(args[0]) below can
            // pick it.
            GameObject button = new GameObject(language);
            button.AddComponent<SpriteRenderer>();
            button.AddComponent<FirstSelectionLanguage>().globalObject = globalObject;
        }

        // Awake and Start of the new components run only inside Engine.Frame, so one frame is
        // played before OnApplicationFocus is sent.
        Engine.Frame();
        globalObject.SendMessage("OnApplicationFocus", true);
        bool iPad = (bool)typeof(GlobalObjectScript).GetField("isIpad", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(global);
        Console.WriteLine(global.GetLoggedIn() ? "signed in to Play Games" : "not signed in");
        Console.WriteLine((iPad ? "iPad" : "phone") + " layout, " + Screen.width + "x" + Screen.height);
        Console.WriteLine("language " + global.GetLanguageSetting() + ", audio " + global.GetAudioSetting());

        // At most 600 frames (10 seconds at the default 1/60 s), stopping early once a level is
        // loaded or firstChoose turns active.
        for (int frame = 0; frame < 600 && Application.loadedLevelName == "" && !splash.firstChoose.activeSelf; frame++)
            Engine.Frame();
        if (splash.firstChoose.activeSelf)
        {
            Console.WriteLine("language choice shown");
            // With no argument, or no active object of that name, nothing is chosen and the run
            // ends with code 0.
            GameObject chosen = args.Length > 0 ? GameObject.Find(args[0]) : null;
            if (chosen == null)
                return 0;
            // A press followed by a release stands in for a tap, and the next frame lets whatever
            // the tap set off run.
            chosen.SendMessage("OnMouseDown", null);
            chosen.SendMessage("OnMouseUp", null);
            Engine.Frame();
            Console.WriteLine("language " + global.GetLanguageSetting() + ", audio " + global.GetAudioSetting());
        }
        if (Application.loadedLevelName != "")
            Console.WriteLine("loaded " + Application.loadedLevelName);
        // Any exception recorded through Engine.Fail during the run makes the exit code 1.
        return Engine.Errors.Count == 0 ? 0 : 1;
    }
}
