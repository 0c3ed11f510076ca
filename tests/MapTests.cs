/*
 * Covers the episode 1 map and the scenes around it. The map tests check which level buttons,
 * video balloons, video buttons and boss button show for a saved progress, and how swipes and taps
 * move the camera or load scenes. Other tests cover the start comics, the first polaroid and the
 * story videos. Player() saves progress and video flags before Global() creates the global object,
 * Map() builds the scene by hand, and each test advances simulated time before asserting.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MapTests : World
{
    /// <summary>
    /// Saves a returning player's audio, first-video flag, progress and the three video flags, then
    /// creates the global object after them.
    /// </summary>
    private static GlobalObjectScript Player(int progress, bool video1, bool video2, bool video3)
    {
        PlayerPrefs.SetInt("audioSetting", 1);
        PlayerPrefs.SetInt("firstVideo", 1);
        PlayerPrefs.SetInt("playerProgress", progress);
        PlayerPrefs.SetInt("video1", video1 ? 1 : 0);
        PlayerPrefs.SetInt("video2", video2 ? 1 : 0);
        PlayerPrefs.SetInt("video3", video3 ? 1 : 0);
        return Global();
    }

    // The map scene: level buttons 1-18 with their stars, the boss and video buttons, the scroll.
    private static MapEp1Script Map()
    {
        // The camera's y position is what the tests measure; each scroll step moves it 3.84 units.
        Camera camera = MainCamera();
        camera.transform.position = new Vector3(0, 0, -10);
        MapEp1Script map = Make<MapEp1Script>();
        ScrollSystem scroll = Make<ScrollSystem>();
        scroll.camera = camera.gameObject;
        scroll.logic = map.gameObject;
        scroll.upBound = Make<SpriteRenderer>("up").gameObject;
        scroll.downBound = Make<SpriteRenderer>("down").gameObject;
        map.camera = camera.gameObject;
        map.scrollSystem = scroll.gameObject;
        map.backMenuCanvas = Obj("back", false);
        map.firstPolaroid = Obj("polaroid", false);
        map.levelsButton = new GameObject[18];
        for (int i = 0; i < 18; i++)
        {
            // The level buttons are named "1" to "18" and start inactive. Each gets four star
            // objects and one number object.
            ButtonLogic button = Make<ButtonLogic>((i + 1).ToString(), false);
            button.mapLogic = map.gameObject;
            button.scores = Objs(4);
            button.numbers = Objs(1);
            map.levelsButton[i] = button.gameObject;
        }
        map.bossLevelButton = Obj("BossLevelButton", false);
        map.ballonVideo1 = Obj("ballon1", false);
        map.ballonVideo2 = Obj("ballon2", false);
        map.ballonVideo3 = Obj("ballon3", false);
        map.video2Button = Obj("Video2", false);
        map.video3Button = Obj("Video3", false);
        return map;
    }

    /// <summary>
    /// Counts the active objects in the array.
    /// </summary>
    private static int Shown(GameObject[] objs)
    {
        int count = 0;
        foreach (GameObject obj in objs)
            count += obj.activeSelf ? 1 : 0;
        return count;
    }

    [Fact]
    public void MapBeforeTheFirstVideoShowsOnlyThePolaroid()
    {
        PlayerPrefs.SetInt("audioSetting", 1);
        Global();
        MapEp1Script map = Map();
        Engine.Frame();

        Assert.True(map.firstPolaroid.activeSelf);
        Assert.False(map.scrollSystem.activeSelf);
        Assert.Equal(0, Shown(map.levelsButton));
    }

    /// <summary>
    /// Each row gives progress, which videos were seen, the visible button count and the camera
    /// step. Buttons shown are progress plus one, except that none show before video 1, the tenth
    /// waits for video 2 at progress 9, and 18 shows all 18. The camera y ends at step × 3.84, for
    /// example 2 × 3.84 = 7.68 at progress 9 with video 2 seen.
    /// </summary>
    [Theory]
    [InlineData(0, false, false, false, 0, 0)]
    [InlineData(0, true, false, false, 1, 0)]
    [InlineData(9, true, false, false, 9, 0)]
    [InlineData(9, true, true, false, 10, 2)]
    [InlineData(15, true, true, false, 16, 4)]
    [InlineData(18, true, true, true, 18, 4)]
    public void MapShowsLevelsVideosAndStarsUpToTheProgress(int progress, bool video1, bool video2, bool video3, int buttons, int step)
    {
        // star1 = 2 must switch on scores[2] of the first level button.
        PlayerPrefs.SetInt("star1", 2);
        Player(progress, video1, video2, video3);
        MapEp1Script map = Map();
        Engine.Run(2);

        Assert.True(map.scrollSystem.activeSelf);
        Assert.True(map.backMenuCanvas.activeSelf);
        Assert.Equal(buttons, Shown(map.levelsButton));
        // Balloon 1 shows only at progress 0 before video 1, and balloon 2 only at progress 9
        // before video 2.
        Assert.Equal(progress == 0 && !video1, map.ballonVideo1.activeSelf);
        Assert.Equal(progress == 9 && !video2, map.ballonVideo2.activeSelf);
        Assert.Equal(progress >= 9, map.video2Button.activeSelf);
        Assert.Equal(progress == 18, map.video3Button.activeSelf);
        Assert.Equal(progress == 18, map.bossLevelButton.activeSelf);
        Assert.Equal(step * 3.84f, map.camera.transform.position.y, 3);
        if (buttons > 0)
        {
            ButtonLogic first = map.levelsButton[0].GetComponent<ButtonLogic>();
            Assert.True(first.scores[2].activeSelf);
            Assert.True(first.numbers[0].activeSelf);
        }
    }

    [Fact]
    public void SwipesMoveTheMapCameraOneStep()
    {
        // Progress 9 with video 2 seen puts the camera at step 2, y 7.68. Moving the finger down
        // the screen (y 500 to 400) raises the camera one step, to 11.52. A 30-pixel move back up
        // lowers it to 7.68. Neither drag counts as a tap, so no scene loads.
        Player(9, true, true, false);
        MapEp1Script map = Map();
        Engine.Run(2);
        float middle = map.camera.transform.position.y;

        Drag(new Vector2(900, 500), new Vector2(900, 470), new Vector2(900, 400));
        Engine.Run(1);
        Assert.Equal(middle + 3.84f, map.camera.transform.position.y, 3);

        Drag(new Vector2(900, 400), new Vector2(900, 430));
        Engine.Run(1);
        Assert.Equal(middle, map.camera.transform.position.y, 3);
        Assert.Equal("", Application.loadedLevelName);
    }

    /// <summary>
    /// The rows expect level 5 to set type 1 and difficulty 1, level 12 type 0 and difficulty 2,
    /// and the boss and video buttons to leave both at 0.
    /// </summary>
    [Theory]
    [InlineData("Special", "5", "SubMarineScene", 1, 1)]
    [InlineData("Special", "12", "CannonScene", 0, 2)]
    [InlineData("Special", "BossLevelButton", "BossEp1Scene", 0, 0)]
    [InlineData("Shark", "Video2", "Video1.2", 0, 0)]
    public void TapOnAMapButtonLoadsItsScene(string tag, string name, string scene, int type, int difficulty)
    {
        GlobalObjectScript global = Player(18, true, true, true);
        Map();
        Engine.Run(2);
        GameObject button = Tagged(tag, name);
        // The collider and a known position let the 3-pixel drag below land on the button and
        // count as a tap.
        button.AddComponent<BoxCollider>();
        button.transform.position = new Vector3(2, 1, 0);
        Vector3 screen = Camera.main.WorldToScreenPoint(button.transform.position);

        Drag(screen, screen + new Vector3(3, 3, 0));

        Assert.Equal(scene, Application.loadedLevelName);
        Assert.Equal(type, global.GetTypeGame());
        Assert.Equal(difficulty, global.GetDifficulty());
    }

    [Fact]
    public void FirstPressPlaysTheComicsAndMarksTheFirstVideo()
    {
        // With no firstVideo saved, the play button loads the start comics, saves firstVideo and
        // completes achievement 0 at once. The comics return to MapEp1 after about 4 s.
        GlobalObjectScript global = Global();
        Map1Scroll play = Make<Map1Scroll>();
        Engine.Frame();

        play.gameObject.SendMessage("OnMouseDown", null);
        Assert.Equal("Ep1StartComics", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("firstVideo"));
        Assert.Equal(100, PlayGamesPlatform.Instance.Progress("ACHIEVEMENT_ID_0"));
        Engine.Frame();

        Make<fumetto>();
        Engine.Run(3.9f);
        Assert.Equal("Ep1StartComics", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("MapEp1", Application.loadedLevelName);

        Engine.Frame();
        play = Make<Map1Scroll>();
        Engine.Frame();
        // The level name is cleared so that the second press shows play now goes straight to
        // MapEp1.
        Application.loadedLevelName = "";
        play.gameObject.SendMessage("OnMouseDown", null);
        Assert.Equal("MapEp1", Application.loadedLevelName);
    }

    [Fact]
    public void FirstPolaroidClosesOnATouchAfterASecondAndRefreshesTheMap()
    {
        PlayerPrefs.SetInt("audioSetting", 1);
        Global();
        MapEp1Script map = Map();
        PolaroidMapScript polaroid = map.firstPolaroid.AddComponent<PolaroidMapScript>();
        polaroid.mapEp1Script = map.gameObject;
        Engine.Frame();

        Engine.Touch(TouchPhase.Began, new Vector2(10, 10));
        Engine.Run(0.5f);
        Assert.True(polaroid.gameObject.activeSelf);
        Engine.Touch(TouchPhase.Ended, new Vector2(10, 10));
        Engine.Run(0.6f);
        Engine.Touch(TouchPhase.Began, new Vector2(10, 10));
        Engine.Frame();

        Assert.False(polaroid.gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("firstVideo"));
        Assert.True(map.scrollSystem.activeSelf);
        Assert.True(map.ballonVideo1.activeSelf);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void StoryVideoShowsItsTextsAndMarksItselfSeen(int video)
    {
        GlobalObjectScript global = Global();
        // Calls LunchVideo1_1, LunchVideo1_2 or LunchVideo1_3 by reflection. The video number is
        // passed on so the Video1.n level check below matches it.
        typeof(GlobalObjectScript).GetMethod("LunchVideo1_" + video).Invoke(global, null);
        Engine.Frame();
        VideoLogic logic = Make<VideoLogic>();
        logic.coral = Make<Animator>("coral").gameObject;
        logic.fernando = Obj("fernando", false);
        logic.texts = Objs(3);
        Engine.Frame();
        Assert.True(logic.texts[0].activeSelf);
        Assert.Contains("Speak", logic.coral.GetComponent<Animator>().triggers);

        // A release right after the first text is ignored. Each release after a further 2 s hides
        // the current text and shows the next. After the last text, Fernando shows, and one more
        // release marks the video and returns to the map.
        Engine.Release();
        Engine.Frame();
        Assert.True(logic.texts[0].activeSelf);
        for (int text = 1; text < 3; text++)
        {
            Engine.Run(2);
            Engine.Release();
            Engine.Frame();
            Assert.False(logic.texts[text - 1].activeSelf);
            Assert.True(logic.texts[text].activeSelf);
        }
        Assert.True(logic.fernando.activeSelf);
        Assert.Equal("Video1." + video, Application.loadedLevelName);

        Engine.Run(2);
        Engine.Release();
        Engine.Frame();
        // Only the flag of the video just played is set.
        Assert.True(global.GetVideo1() == (video == 1) && global.GetVideo2() == (video == 2) && global.GetVideo3() == (video == 3));
        Assert.Equal("MapEp1", Application.loadedLevelName);
    }

    [Fact]
    public void TimedVideoMarksItsVideoAfterFourSeconds()
    {
        GlobalObjectScript global = Global();
        // Video1Ep1 with video = 2 marks video 2 seen and loads MapEp1 after about 4 s, not
        // before.
        Make<Video1Ep1>().video = 2;
        Engine.Run(3.9f);
        Assert.False(global.GetVideo2());
        Engine.Run(0.2f);
        Assert.True(global.GetVideo2());
        Assert.Equal("MapEp1", Application.loadedLevelName);
    }
}
