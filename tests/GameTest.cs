using MobileAds;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Resets the state that the engine, the input and the ads share across scenes, as a fresh start would.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Time.time = 0f;
        Time.deltaTime = 0f;
        CrossPlatformInputManager.SetAxis("Horizontal", 0f);
        CrossPlatformInputManager.SetButtonUp("Jump");
        CrossPlatformInputManager.SetButtonUp("Fire1");
        CrossPlatformInputManager.SetButtonUp("Fire2");
        PlayerPrefs.DeleteAll();
        UnityEngine.Object.made.Clear();
        UnityEngine.Object.destroyed.Clear();
        AudioSource.played.Clear();
        SceneManager.loadedScene = null;
        Application.openedURL = null;
        AdNetwork.last = null;
    }
}
