/*
 * Routes game requests for quitting, ad panels and vibration to methods on the current Android
 * activity, and is reached through the SingletonNoMono Instance. The constructor looks up the
 * UnityPlayer activity and several Java classes once. Any failure there is swallowed, which leaves
 * the remaining fields null. Most methods catch exceptions and return a fallback value, so missing
 * native methods produce defaults. AndroidExit and QuitGame have no catch.
 */
using UnityEngine;

// 本脚本主要功能列表：
//          震动； 退出游戏； 广告
public class SystemCaller : SingletonNoMono<SystemCaller> {

    private AndroidJavaClass mJavaClass = null;
    private AndroidJavaObject mJavaObject = null;
    private AndroidJavaClass mOrderListClass = null;
    private AndroidJavaClass mUmengClass = null;
    private AndroidJavaClass mTelephoneClass = null;

    public SystemCaller()
    {
        try
        {
            mJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            // Every later Call targets this activity object. If the lookup above throws, it stays
            // null.
            mJavaObject = mJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
            mOrderListClass = new AndroidJavaClass("com.Unity.Purchase.OrderItemMap");
            mUmengClass = new AndroidJavaClass("com.Funny.UMeng_SDK");
            mTelephoneClass = new AndroidJavaClass("com.Funny.TelephoneUtils");
        }
        catch { }
    }

    /// <summary>
    /// Delegates straight to AndroidExit, so no panel is shown on the Unity side.
    /// </summary>
    public void ShowQuitPanel()
    {
        AndroidExit();
    }

    public void AndroidExit()
    {
        mJavaObject.Call("QuitGame");
    }

    void OnQuitConfirm(GameObject go)
    {
        Application.Quit();
    }

    //安卓退出，原生函数显示是否退出
    public int QuitGameCtr()
    {
        // Stays 1 if the native call throws, for example when not running on a device.
        int value = 1;
        try
        {
            value = mJavaObject.Call<int>("QuitGameCtr");
        }
        catch { }

        return value;
    }

    //安卓退出，原生函数不显示是否退出，直接退出
    public void QuitGame()
    {
        mJavaObject.Call("QuitGame");
    }

    public int IsAdvCallBack()
    {
        // Falls back to 0 when the native query fails.
        int value = 0;

        try
        {
            value = mJavaObject.Call<int>("IsAdvCallBack");
        }
        catch { }

        return value;
    }

    //暂停界面
    public void ShowADPanel(string str)
    {
        try
        {
            mJavaObject.Call("ShowADPanel", str);
        }
        catch { }
    }

    public int IsAdvTableScreen()
    {
        int value = 0; 

        try
        {
            value = mJavaObject.Call<int>("IsAdvTableScreen");
        }
        catch { }

        return value;
    }

    //胜利和失败的回调
    public void ShowADTableScreen(string str)
    {
        try
        {
            mJavaObject.Call("ShowADTableScreen", str);
        }
        catch { }
    }

    public void VIBRATE()
    {
        try
        {
            // Vibration maps to the activity's native Shake method.
            mJavaObject.Call("Shake");
        }
        catch { }
    }

}
