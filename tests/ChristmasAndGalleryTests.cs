/*
 * Covers the Christmas tap-the-gift scene, its end-of-game navigation, the tug-of-war bar and the
 * polaroid gallery. Christmas(), TugBar() and Gallery() wire each scene by hand. ShownGift polls
 * the spawner's pool frame by frame. Each test then plays the scene with simulated time, clicks,
 * taps and drags, and asserts on active flags, sprites, scores and the loaded level name.
 */
using UnityEngine;
using Xunit;

public class ChristmasAndGalleryTests : World
{
    /// <summary>
    /// Builds the Christmas scene: the logic object with an audio source, a sky animation, three
    /// tree sprites, three presents and four countdown texts. It adds a spawner whose pool holds
    /// two inactive gifts, and a play button that points back at the logic. The spawner starts
    /// inactive, so gifts can only appear once it is switched on.
    /// </summary>
    private static TugSceneLogic Christmas()
    {
        MainCamera().transform.position = new Vector3(0, 0, -10);
        TugSceneLogic logic = Make<TugSceneLogic>("logic");
        logic.gameObject.AddComponent<AudioSource>();
        logic.goodObject = new AudioClip();
        logic.backgroundSky = Make<Animation>("sky").gameObject;
        logic.tree = Make<SpriteRenderer>("tree").gameObject;
        logic.tressSprites = new[] { new Sprite(), new Sprite(), new Sprite() };
        logic.presents = Objs(3);
        logic.countDownText = Objs(4);
        logic.initialText = Obj("initialText");
        logic.winGUI = Obj("winGUI", false);
        logic.gameGUI = Obj("gameGUI", false);
        logic.maxScore = 6;
        SpawnLogic spawn = Make<SpawnLogic>("spawnLogic", false);
        spawn.maxTime = 1.5f;
        spawn.objectsInPool = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            ObjectGoodChrismas gift = Make<ObjectGoodChrismas>("gift" + i, false);
            gift.gameObject.AddComponent<SpriteRenderer>();
            gift.sprites = new[] { new Sprite() };
            gift.spawnLogic = spawn.gameObject;
            gift.particleEffect = Engine.Asset(Obj("particle"));
            spawn.objectsInPool[i] = gift.gameObject;
        }
        logic.spawnLogic = spawn.gameObject;
        PlayButtonChrismas play = Make<PlayButtonChrismas>("play");
        play.gameObject.AddComponent<SpriteRenderer>();
        play.gameLogic = logic.gameObject;
        logic.playButton = play.gameObject;
        return logic;
    }

    /// <summary>
    /// Returns the first active gift in the pool, checking before each of up to 180 frames. Null
    /// means no gift showed within that span.
    /// </summary>
    private static GameObject ShownGift(TugSceneLogic logic)
    {
        for (int frame = 0; frame < 180; frame++)
        {
            foreach (GameObject gift in logic.spawnLogic.GetComponent<SpawnLogic>().objectsInPool)
            {
                if (gift.activeSelf)
                    return gift;
            }
            Engine.Frame();
        }
        return null;
    }

    [Fact]
    public void ChristmasGameCountsDownScoresTappedGiftsAndEndsAfterThirtySeconds()
    {
        Global();
        TugSceneLogic logic = Christmas();
        Engine.Frame();
        Click(logic.playButton);
        Assert.False(logic.playButton.activeSelf || logic.initialText.activeSelf);
        Assert.True(logic.countDownText[0].activeSelf);
        // Countdown timing: text 0 shows on the click and text 3 after about 3 s. One second later
        // the texts are gone and the spawner is still off. The spawner and game GUI come on one
        // second after that.
        Engine.Run(3.05f);
        Assert.True(logic.countDownText[3].activeSelf);
        Engine.Run(1);
        Assert.False(logic.countDownText[3].activeSelf || logic.spawnLogic.activeSelf);
        Engine.Run(1);
        Assert.True(logic.spawnLogic.activeSelf && logic.gameGUI.activeSelf);
        Assert.True(logic.backgroundSky.GetComponent<Animation>().isPlaying);

        GameObject gift = ShownGift(logic);
        Vector3 onScreen = Camera.main.WorldToScreenPoint(gift.transform.position);
        // The gift must land between 2/5 and 4/5 of the 1920-pixel width and within the middle
        // half of the 1080-pixel height.
        Assert.InRange(onScreen.x, 1920 / 2.5f, 1920 * 4 / 5f);
        Assert.InRange(onScreen.y, 1080 / 4f, 1080 * 3 / 4f);
        // A gift left untapped hides itself within about a second.
        Engine.Run(1.05f);
        Assert.False(gift.activeSelf);
        // stage[score] is the tree stage expected after that many taps. Presents stay hidden after
        // 1 and 2 taps. With maxScore 6, taps 3, 4 to 5, and 6 select tree sprites 0, 1 and 2.
        int[] stage = { 0, 0, 0, 1, 2, 2, 3 };
        for (int score = 1; score <= 6; score++)
        {
            ShownGift(logic).SendMessage("OnMouseDown", null);
            Engine.Frame();
            Assert.Equal(score, logic.actualScore);
            Assert.Equal(stage[score] > 0, logic.presents[0].activeSelf);
            if (stage[score] > 0)
                Assert.Same(logic.tressSprites[stage[score] - 1], logic.tree.GetComponent<SpriteRenderer>().sprite);
        }
        // One clip play per tapped gift, six in all.
        Assert.Equal(6, logic.GetComponent<AudioSource>().played.Count);

        // Run(25) carries the round past its end: the spawner and game GUI switch off, and the win
        // GUI follows about two seconds later.
        Engine.Run(25);
        Assert.False(logic.spawnLogic.activeSelf || logic.gameGUI.activeSelf);
        Assert.False(logic.winGUI.activeSelf);
        Engine.Run(2.1f);
        Assert.True(logic.winGUI.activeSelf);
        // A gift asked for after the round has ended must not add to the score, which stays at 6.
        logic.spawnLogic.GetComponent<SpawnLogic>().SetGoodObject();
        Engine.Frame();
        Assert.Equal(6, logic.actualScore);
    }

    [Fact]
    public void ChristmasEndButtonAndSafeSceneReturnToTheMainMenu()
    {
        Global();
        GUILogicChristmas gui = Make<GUILogicChristmas>();
        gui.endButton = Make<MenuButton>("end").gameObject;
        gui.endButton.AddComponent<SpriteRenderer>();
        Engine.Frame();
        // LunchSafeScene hides the end button at once and loads SafeScene after about 2 s.
        // SafeScript then loads MainMenu after about one second.
        gui.StartCoroutine("LunchSafeScene");
        Assert.False(gui.endButton.activeSelf);
        Engine.Run(2.1f);
        Assert.Equal("SafeScene", Application.loadedLevelName);

        Make<SafeScript>();
        Engine.Run(0.9f);
        Assert.Equal("SafeScene", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", Application.loadedLevelName);

        // The level name is cleared so the second part shows that the click on the end button, not
        // the coroutine above, loads MainMenu.
        Application.loadedLevelName = "";
        gui = Make<GUILogicChristmas>();
        gui.endButton = Make<MenuButton>("end").gameObject;
        gui.endButton.AddComponent<SpriteRenderer>();
        Engine.Frame();
        // With timeScale at 0 the click must still load the menu and must set timeScale back to 1,
        // so a paused game can leave.
        Time.timeScale = 0;
        Click(gui.endButton);
        Engine.Frame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// Builds a bar with the given maxTug, a bar sprite at x-scale 2, and sfondo, whose audio
    /// source's played list the test inspects.
    /// </summary>
    private static BarScript TugBar(float maxTug)
    {
        BarScript bar = Make<BarScript>("TugBar");
        bar.maxTug = maxTug;
        bar.tugOfWarBar = Obj("bar");
        bar.tugOfWarBar.transform.localScale = new Vector3(2, 1, 1);
        bar.sfondo = Make<AudioSource>("sfondo").gameObject;
        bar.feedBackClip = new AudioClip();
        return bar;
    }

    [Fact]
    public void TugBarStartsHalfwayAndTapsPullItDownWhileMissesPushItUp()
    {
        BarScript bar = TugBar(1);
        Engine.Frame();
        // In these numbers the bar's x-scale equals 2 × tug / maxTug. Scale 1 here means tug 0.5,
        // so the bar starts halfway. The later 0 and 2 mean tug 0 and tug 1.
        Assert.Equal(1, bar.tugOfWarBar.transform.localScale.x, 4);

        for (int tap = 0; tap < 2; tap++)
        {
            ReliveClick target = Make<ReliveClick>("target");
            Engine.Frame();
            target.gameObject.SendMessage("OnMouseDown", null);
            Engine.Frame();
            // target == null uses Unity's overloaded equality, which is true once the tapped
            // object has been destroyed.
            Assert.True(target == null);
        }
        Assert.Equal(0, bar.GetActualTug());
        Assert.Equal(0, bar.tugOfWarBar.transform.localScale.x, 4);
        // Two taps produce only one feedback sound.
        Assert.Single(bar.sfondo.GetComponent<AudioSource>().played);

        for (int miss = 0; miss < 3; miss++)
            Make<ReliveClick>("target" + miss);
        // Untapped targets count as misses only after about 2 s, and then remove themselves, as
        // the Find below checks.
        Engine.Run(1.9f);
        Assert.Equal(0, bar.GetActualTug());
        Engine.Run(0.2f);
        Assert.Equal(1, bar.GetActualTug());
        Assert.Equal(2, bar.tugOfWarBar.transform.localScale.x, 4);
        Assert.Null(GameObject.Find("target0"));
    }

    /// <summary>
    /// Builds a strip of six polaroids moving at speed 90. Each polaroid has a sprite renderer, an
    /// unlocked sprite and a hidden caption.
    /// </summary>
    private static GalleryLogic Gallery()
    {
        PolaroidsScript strip = Make<PolaroidsScript>("polaroids");
        strip.speed = 90;
        strip.polaroids = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            PolaroidScript photo = Make<PolaroidScript>("photo" + i);
            photo.gameObject.AddComponent<SpriteRenderer>();
            photo.polaroidUnlocked = new Sprite();
            photo.text = Obj("text" + i, false);
            strip.polaroids[i] = photo.gameObject;
        }
        GalleryLogic gallery = Make<GalleryLogic>();
        gallery.polaroids = strip.gameObject;
        return gallery;
    }

    /// <summary>
    /// Drags from x 500 through toX to 2·toX − 500, so 520 swipes right (to 540) and 300 swipes
    /// left (to 100). It then waits a second for the strip to settle.
    /// </summary>
    private static void Swipe(float toX)
    {
        Drag(new Vector2(500, 500), new Vector2(toX, 500), new Vector2(toX * 2 - 500, 500));
        Engine.Run(1);
    }

    [Fact]
    public void GalleryUnlocksPolaroidsByProgressAndSwipesOneAtATime()
    {
        PlayerPrefs.SetInt("audioSetting", 1);
        PlayerPrefs.SetInt("firstVideo", 1);
        PlayerPrefs.SetInt("playerProgress", 7);
        Global();
        GalleryLogic gallery = Gallery();
        Engine.Frame();
        PolaroidsScript strip = gallery.polaroids.GetComponent<PolaroidsScript>();
        PolaroidScript[] photos = System.Array.ConvertAll(strip.polaroids, p => p.GetComponent<PolaroidScript>());
        for (int i = 0; i < 6; i++)
        {
            // With playerProgress 7 only the first three photos show their caption and unlocked
            // sprite.
            Assert.Equal(i <= 2, photos[i].text.activeSelf);
            Assert.Equal(i <= 2, photos[i].GetComponent<SpriteRenderer>().sprite == photos[i].polaroidUnlocked);
        }
        // The strip starts at x -18. A right swipe moves it one 9-unit step to -9. Two left swipes
        // bring it back and then stop at -18 rather than going on to -27.
        Assert.Equal(-18, strip.transform.position.x);

        Swipe(520);
        Assert.Equal(-9, strip.transform.position.x, 3);
        Swipe(300);
        Swipe(300);
        Assert.Equal(-18, strip.transform.position.x, 3);

        gallery.GoToMainMenu();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // WinGUILogic's gallery button loads the same GalleryScene that the gallery's own menu
        // button leaves.
        Make<WinGUILogic>().GoToGallery();
        Assert.Equal("GalleryScene", Application.loadedLevelName);
    }
}
