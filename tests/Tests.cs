/*
 * Checks that SystemCaller forwards each call to the one stub activity, reading back the recorded
 * calls and the answers set, and that its results fall back when native calls throw or lack an
 * answer. Also checks that SingletonNoMono builds one instance under racing first reads, that
 * SceneObject's Start then Update run without throwing, and that LevelConfigData keeps its id
 * through JSON.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using UnityEngine;
using Xunit;

// These share the activity: one class, so they don't run at once.
public class SystemCallerTests
{
    readonly AndroidJavaObject activity = AndroidJavaClass.CurrentActivity;
    readonly SystemCaller caller = SystemCaller.Instance;

    /// <summary>
    /// xUnit builds a new instance per test, and clearing here keeps the calls and answers of the
    /// static activity from carrying over between tests.
    /// </summary>
    public SystemCallerTests()
    {
        activity.Calls.Clear();
        activity.Answers.Clear();
    }

    [Fact]
    public void VibrateShakes()
    {
        caller.VIBRATE();
        Assert.Equal(new[] { "Shake()" }, activity.Calls);
    }

    [Fact]
    public void QuitCallsQuitGameAndQuitGameCtrGivesTheAnswer()
    {
        activity.Answers["QuitGameCtr"] = 0;
        caller.ShowQuitPanel();
        caller.AndroidExit();
        caller.QuitGame();
        Assert.Equal(0, caller.QuitGameCtr());
        Assert.Equal(new[] { "QuitGame()", "QuitGame()", "QuitGame()", "QuitGameCtr()" }, activity.Calls);
    }

    [Fact]
    public void AdsPassTheirStringUnchanged()
    {
        caller.ShowADPanel("pause");
        caller.ShowADTableScreen("win");
        Assert.Equal(new[] { "ShowADPanel(pause)", "ShowADTableScreen(win)" }, activity.Calls);
    }

    [Fact]
    public void AdStateGivesTheAnswers()
    {
        activity.Answers["IsAdvCallBack"] = 1;
        activity.Answers["IsAdvTableScreen"] = 2;
        Assert.Equal(1, caller.IsAdvCallBack());
        Assert.Equal(2, caller.IsAdvTableScreen());
    }

    [Fact]
    public void NativeThrowsFallBack()
    {
        // The stub throws a stored exception. QuitGameCtr and the ad-state reads have no answer,
        // so Call<T> throws MissingMethodException, and the fallbacks 1, 0 and 0 come back.
        activity.Answers["ShowADPanel"] = activity.Answers["ShowADTableScreen"] = new Exception();
        caller.ShowADPanel("");
        caller.ShowADTableScreen("");
        Assert.Equal(1, caller.QuitGameCtr());
        Assert.Equal(0, caller.IsAdvCallBack());
        Assert.Equal(0, caller.IsAdvTableScreen());
    }
}

public class Counted
{
    public static int Made;

    public Counted()
    {
        Interlocked.Increment(ref Made);
        // The sleep keeps construction slow so that racing readers overlap inside it.
        Thread.Sleep(50);
    }
}

public class GameTests
{
    [Fact]
    public void SingletonMakesOneUnderRacingFirstReads()
    {
        // All 8 threads wait here and are released together, so their first reads of Instance
        // race.
        Barrier start = new Barrier(8);
        Counted[] read = new Counted[8];
        Thread[] readers = Enumerable.Range(0, 8).Select(i => new Thread(() => { start.SignalAndWait(); read[i] = SingletonNoMono<Counted>.Instance; })).ToArray();
        foreach (Thread reader in readers) reader.Start();
        foreach (Thread reader in readers) reader.Join();
        Assert.Single(read.Distinct());
        // Made is static and never reset, so this holds only while nothing else constructs
        // Counted.
        Assert.Equal(1, Counted.Made);
    }

    [Fact]
    public void SceneObjectRunsStartThenUpdate()
    {
        SceneObject sceneObject = new SceneObject();
        foreach (string message in new[] { "Start", "Update" })
            typeof(SceneObject).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sceneObject, null);
    }

    [Fact]
    public void LevelConfigKeepsId()
    {
        JsonSerializerOptions fields = new JsonSerializerOptions { IncludeFields = true };
        string stored = JsonSerializer.Serialize(new LevelConfigData { id = 7 }, fields);
        Assert.Equal(7, JsonSerializer.Deserialize<LevelConfigData>(stored, fields).id);
    }
}
