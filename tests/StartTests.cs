/*
 * Covers first and later starts of the global object, the iPad layout, the splash screen, the
 * first language choice and Android navigation-bar hiding. Each test sets PlayerPrefs, screen size
 * or the system string before Global() creates the global object. It then checks saved defaults,
 * audio volume, loaded scene names or the screen state.
 */
using UnityEngine;
using Xunit;

public class StartTests : World
{
    [Fact]
    public void FirstStartSavesDefaultsSignsInAndPicksThePhoneLayout()
    {
        // On a first start the defaults are saved: audio 1, language 2, progress 0 and star18 at
        // 0. The player is also reported as signed in.
        GlobalObjectScript global = Global();

        Assert.Equal(1, PlayerPrefs.GetInt("audioSetting", -1));
        Assert.Equal(2, PlayerPrefs.GetInt("languageSetting", -1));
        Assert.Equal(0, PlayerPrefs.GetInt("playerProgress", -1));
        Assert.Equal(0, PlayerPrefs.GetInt("star18", -1));
        Assert.True(global.GetLoggedIn());
        Assert.Equal(1, AudioListener.volume);
        global.LunchMainMenu();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void LaterStartLoadsSavedSettingsAndMutesAudio()
    {
        // Saved audio 0 mutes AudioListener, and the saved language and progress are read back as
        // stored.
        PlayerPrefs.SetInt("audioSetting", 0);
        PlayerPrefs.SetInt("languageSetting", 1);
        PlayerPrefs.SetInt("playerProgress", 7);
        GlobalObjectScript global = Global();

        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, global.GetLanguageSetting());
        Assert.Equal(7, global.GetPlayerProgress());
    }

    [Fact]
    public void IPadAspectAddsIPadToSceneNames()
    {
        // A 1024×768 screen switches to iPad scene names, with "IPad" placed before the "Arcade"
        // suffix for arcade scenes.
        Screen.SetResolution(1024, 768, false);
        GlobalObjectScript global = Global();

        global.LunchMainMenu();
        Assert.Equal("MainMenuIPad", Application.loadedLevelName);
        global.SetArcadeSelected(0);
        Assert.Equal("SubMarineSceneIPadArcade", Application.loadedLevelName);
    }

    private static GoToMainScript Splash()
    {
        GoToMainScript splash = Make<GoToMainScript>();
        splash.splashScreenZenvotec = Obj("logo");
        splash.firstChoose = Obj("choice", false);
        return splash;
    }

    [Fact]
    public void SplashShowsTheLanguageChoiceOnTheFirstRun()
    {
        Global();
        GoToMainScript splash = Splash();

        // The logo stays about 2 s. With language 2 (a first run) the language choice then shows
        // and no scene loads.
        Engine.Run(1.9f);
        Assert.False(splash.firstChoose.activeSelf);
        Engine.Run(0.2f);
        Assert.True(splash.firstChoose.activeSelf);
        Assert.False(splash.splashScreenZenvotec.activeSelf);
        Assert.Equal("", Application.loadedLevelName);
    }

    [Fact]
    public void SplashLoadsTheMainMenuOnceALanguageIsSaved()
    {
        PlayerPrefs.SetInt("audioSetting", 1);
        PlayerPrefs.SetInt("languageSetting", 0);
        Global();
        GoToMainScript splash = Splash();

        // With a saved language the splash loads MainMenu instead of showing the choice.
        Engine.Run(2.1f);
        Assert.False(splash.firstChoose.activeSelf);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("ita", 1)]
    [InlineData("eng", 0)]
    [InlineData("other", 2)]
    public void LanguageButtonSavesItsLanguageAndLoadsTheMainMenu(string name, int saved)
    {
        GlobalObjectScript global = Global();
        FirstSelectionLanguage button = Make<FirstSelectionLanguage>(name);
        button.globalObject = global.gameObject;
        button.spriteDown = new Sprite();
        button.gameObject.AddComponent<SpriteRenderer>();

        button.gameObject.SendMessage("OnMouseDown", null);
        Assert.Same(button.spriteDown, button.GetComponent<SpriteRenderer>().sprite);
        button.gameObject.SendMessage("OnMouseUp", null);
        Engine.Frame();

        Assert.Equal(saved, PlayerPrefs.GetInt("languageSetting"));
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // The global object survives the scene change, while the language button is gone.
        Assert.NotNull(GameObject.Find("GlobalObject"));
        Assert.Null(GameObject.Find(name));
    }

    [Theory]
    [InlineData("Android OS 5.1.1 / API-22", true)]
    [InlineData("Android OS 6.0.1 / API-23", false)]
    public void FocusHidesTheNavigationBarOnAndroid5Only(string system, bool hidden)
    {
        SystemInfo.operatingSystem = system;
        GlobalObjectScript global = Global();

        global.gameObject.SendMessage("OnApplicationFocus", true);
        Assert.Equal(hidden, Screen.fullScreen);
    }
}
