// The start: the engine's part and a game screen's calls (see README.md).
using System;
using System.Reflection;
using System.Text.Json;
using UnityEngine;

AndroidJavaObject activity = AndroidJavaClass.CurrentActivity;
foreach (string arg in args)
{
    // Each argument is name=value; for example, QuitGameCtr=0 sets the stub's answer for that
    // method to 0. The limit of 2 keeps any later '=' in the value. An argument without '=' throws
    // on pair[1].
    string[] pair = arg.Split('=', 2);
    activity.Answers[pair[0]] = int.Parse(pair[1]);
}

SceneObject sceneObject = new SceneObject();
// Start and Update are non-public, so reflection calls them, Start first.
foreach (string message in new[] { "Start", "Update" })
    typeof(SceneObject).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sceneObject, null);

Console.WriteLine("LevelConfigData: " + JsonSerializer.Serialize(new LevelConfigData { id = 3 }, new JsonSerializerOptions { IncludeFields = true }));

SystemCaller caller = SystemCaller.Instance;
caller.VIBRATE();
caller.ShowADPanel("pause");
caller.ShowADTableScreen("win");
Console.WriteLine($"QuitGameCtr {caller.QuitGameCtr()}, IsAdvCallBack {caller.IsAdvCallBack()}, IsAdvTableScreen {caller.IsAdvTableScreen()}");
caller.ShowQuitPanel();
Console.WriteLine("Activity got: " + string.Join(" ", activity.Calls));
