/*
 * Covers the main menu, settings, localised sprites, the arcade menu, link buttons and
 * sorting-layer scripts. Button() makes a MenuButton with an up sprite and a down sprite. Menu()
 * wires four such buttons plus the main and settings groups. Tests press buttons through Click or
 * OnMouseDown/OnMouseUp messages, then check the loaded level, saved PlayerPrefs, shown groups or
 * the engine log.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : World
{
    /// <summary>
    /// The up and down sprites are separate objects, so Assert.Same can tell which one the renderer
    /// shows.
    /// </summary>
    private static MenuButton Button(string name)
    {
        MenuButton button = Make<MenuButton>(name);
        button.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite();
        button.spriteDown = new Sprite();
        return button;
    }

    private static MenuLogic Menu()
    {
        MenuLogic menu = Make<MenuLogic>();
        menu.playButton = Button("play").gameObject;
        menu.arcadeButton = Button("arcade").gameObject;
        menu.galleryButton = Button("gallery").gameObject;
        menu.settingButton = Button("setting").gameObject;
        menu.mainMenuGroup = Obj("main");
        menu.settingGroup = Obj("settings", false);
        return menu;
    }

    [Theory]
    [InlineData("play", "MapEp1")]
    [InlineData("arcade", "ArcadeMenu")]
    [InlineData("gallery", "GalleryScene")]
    public void MainMenuButtonLoadsItsScene(string button, string scene)
    {
        Global();
        Menu();
        Engine.Frame();

        // GameObject.Find works here because Button() names each object after its role.
        Click(GameObject.Find(button));
        Engine.Frame();
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void MainMenuButtonShowsItsDownSpriteAndSwapsToSettingsOnce()
    {
        Global();
        MenuLogic menu = Menu();
        Engine.Frame();
        MenuButton setting = menu.settingButton.GetComponent<MenuButton>();
        Sprite up = setting.GetComponent<SpriteRenderer>().sprite;

        // The down sprite shows on press and the up sprite returns on release. The swap from main
        // group to settings group shows after the next frame.
        setting.gameObject.SendMessage("OnMouseDown", null);
        Assert.Same(setting.spriteDown, setting.GetComponent<SpriteRenderer>().sprite);
        setting.gameObject.SendMessage("OnMouseUp", null);
        Assert.Same(up, setting.GetComponent<SpriteRenderer>().sprite);
        Engine.Frame();
        Assert.False(menu.mainMenuGroup.activeSelf);
        Assert.True(menu.settingGroup.activeSelf);

        // Back restores the main group without loading a level. Escape then asks the application
        // to quit.
        menu.Back();
        Engine.Frame();
        Assert.True(menu.mainMenuGroup.activeSelf);
        Assert.False(menu.settingGroup.activeSelf);
        Assert.Equal("", Application.loadedLevelName);

        Engine.Key(KeyCode.Escape);
        Engine.Frame();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void ChristmasButtonLoadsTheChristmasScene()
    {
        Global();
        MainMenuGroup group = Make<MainMenuGroup>();
        group.optionButton = Button("option").gameObject;
        group.galleryButton = Button("gallery").gameObject;
        group.creditsButton = Button("credits").gameObject;
        group.chrismasButton = Button("christmas").gameObject;
        Engine.Frame();

        Click(group.chrismasButton);
        Engine.Frame();
        Assert.Equal("ChrismasScene", Application.loadedLevelName);
    }

    [Fact]
    public void SettingsShowSavedChoicesAndSaveNewOnes()
    {
        PlayerPrefs.SetInt("audioSetting", 1);
        PlayerPrefs.SetInt("languageSetting", 0);
        GlobalObjectScript global = Global();
        SettingMenuGroup settings = Make<SettingMenuGroup>();
        settings.creditsButton = Button("credits").gameObject;
        // The fields named ita, eng, off and on with Full, Empty and Button are filled by
        // reflection. Each name must match a public field of SettingMenuGroup, or GetField returns
        // null and the SetValue call throws.
        foreach (string name in new[] { "ita", "eng", "off", "on" })
        {
            typeof(SettingMenuGroup).GetField(name + "Full").SetValue(settings, Obj(name + "Full"));
            typeof(SettingMenuGroup).GetField(name + "Empty").SetValue(settings, Obj(name + "Empty"));
            typeof(SettingMenuGroup).GetField(name + "Button").SetValue(settings, Make<OptionButton>(name).gameObject);
        }
        LanguageScriptOption text = Make<LanguageScriptOption>("text");
        text.gameObject.AddComponent<Image>();
        text.spriteItaliano = new Sprite();
        text.spriteInglese = new Sprite();
        settings.texts = new[] { text.gameObject };
        Engine.Frame();
        // Saved language 0 shows English selected, saved audio 1 shows on, and the text image
        // shows the English sprite.
        Assert.True(settings.engFull.activeSelf);
        Assert.False(settings.itaFull.activeSelf);
        Assert.True(settings.onFull.activeSelf);
        Assert.Same(text.spriteInglese, text.GetComponent<Image>().sprite);

        // Off and Italian show on the next frame: the volume goes to 0, audioSetting is saved as 0
        // and languageSetting as 1.
        settings.offButton.SendMessage("OnMouseDown", null);
        settings.itaButton.SendMessage("OnMouseDown", null);
        Engine.Frame();
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("audioSetting"));
        Assert.True(settings.offFull.activeSelf);
        Assert.False(settings.onFull.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("languageSetting"));
        Assert.True(settings.itaFull.activeSelf);
        Assert.Same(text.spriteItaliano, text.GetComponent<Image>().sprite);

        settings.onButton.SendMessage("OnMouseDown", null);
        Engine.Frame();
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, global.GetAudioSetting());

        Click(settings.creditsButton);
        Engine.Frame();
        Assert.Equal("Credits", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(0, false)]
    public void LocalisedSpriteShowsItalianOnlyForLanguage1(int language, bool italian)
    {
        PlayerPrefs.SetInt("audioSetting", 1);
        PlayerPrefs.SetInt("languageSetting", language);
        Global();
        LanguageScript onSprite = Make<LanguageScript>("sprite");
        Sprite own = onSprite.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite();
        LanguageScript onImage = Make<LanguageScript>("image");
        onImage.gameObject.AddComponent<Image>().sprite = own;
        onSprite.spriteItaliano = onImage.spriteItaliano = new Sprite();
        Engine.Frame();

        Assert.Same(italian ? onSprite.spriteItaliano : own, onSprite.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(italian ? onSprite.spriteItaliano : own, onImage.GetComponent<Image>().sprite);
    }

    [Theory]
    [InlineData("0", false, "SubMarineSceneArcade")]
    [InlineData("1", true, "SubMarineSceneArcade")]
    [InlineData("2", false, "CannonSceneArcade")]
    [InlineData("3", true, "CannonSceneArcade")]
    public void ArcadeModeSetsInsaneAndLoadsItsScene(string mode, bool insane, string scene)
    {
        GlobalObjectScript global = Global();
        ArcadeMenuLogic menu = Make<ArcadeMenuLogic>();
        Engine.Frame();

        menu.SetArcade(mode);
        Assert.Equal(insane, global.GetInsaneMode());
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void ArcadeMenuSwapsHowToPanelsShowsLeaderboardsAndGoesBack()
    {
        Global();
        ArcadeMenuLogic menu = Make<ArcadeMenuLogic>();
        menu.GUIMenu = Obj("menu");
        menu.GUIHowTo = Obj("howTo", false);
        Engine.Frame();

        menu.GoToHowTo();
        Assert.False(menu.GUIMenu.activeSelf);
        Assert.True(menu.GUIHowTo.activeSelf);
        menu.CloseHowTo();
        Assert.True(menu.GUIMenu.activeSelf);
        Assert.False(menu.GUIHowTo.activeSelf);
        // No score is saved, so each leaderboard call logs a best of 0.
        menu.ShowLeaderboardSubmarineNormal();
        menu.ShowLeaderboardSubmarineInsane();
        Assert.Contains("leaderboard LEADERBOARD_SUBMARINE_NORMAL_ID: best 0", Engine.Log);
        Assert.Contains("leaderboard LEADERBOARD_SUBMARINE_INSANE_ID: best 0", Engine.Log);
        menu.BackToMainMenu();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void ArcadeLeaderboardStaysClosedWhenNotSignedIn()
    {
        // The global object is disabled here, and the leaderboard call must then write nothing to
        // the log.
        Make<GlobalObjectScript>("GlobalObject").enabled = false;
        ArcadeMenuLogic menu = Make<ArcadeMenuLogic>();
        Engine.Frame();

        menu.ShowLeaderboardSubmarineNormal();
        Assert.Empty(Engine.Log);
    }

    [Fact]
    public void LinksOpenTheirAddressAndBackLoadsTheMainMenu()
    {
        Global();
        LinkButton button = Make<LinkButton>();
        Sprite up = button.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite();
        button.buttonDown = new Sprite();
        button.url = "https://example.org/a";
        Link link = Make<Link>();
        link.collegamento = "https://example.org/b";
        BackToMainScript back = Make<BackToMainScript>();
        Engine.Frame();

        // LinkButton shows buttonDown while pressed and opens its url on release. Link opens
        // collegamento on press, and BackToMainScript loads MainMenu on press.
        button.gameObject.SendMessage("OnMouseDown", null);
        Assert.Same(button.buttonDown, button.GetComponent<SpriteRenderer>().sprite);
        button.gameObject.SendMessage("OnMouseUp", null);
        Assert.Same(up, button.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal("https://example.org/a", Engine.OpenedUrl);
        link.gameObject.SendMessage("OnMouseDown", null);
        Assert.Equal("https://example.org/b", Engine.OpenedUrl);
        back.gameObject.SendMessage("OnMouseDown", null);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void SortingLayerScriptsMoveTheirRenderer()
    {
        ChangeSortingLayer menu = Make<ChangeSortingLayer>();
        menu.gameObject.AddComponent<SpriteRenderer>();
        ChangeSortingLayerSnow snow = Make<ChangeSortingLayerSnow>();
        snow.gameObject.AddComponent<SpriteRenderer>();
        Engine.Frame();

        // On start-up ChangeSortingLayer moves its renderer to the Menu layer and
        // ChangeSortingLayerSnow to the GUI layer.
        Assert.Equal("Menu", menu.renderer.sortingLayerName);
        Assert.Equal("GUI", snow.renderer.sortingLayerName);
    }
}
