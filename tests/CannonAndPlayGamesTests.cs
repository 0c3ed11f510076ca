/*
 * Drives the cannon projectile and the Play Games reporting through the World base class's
 * helpers. The theory fires a projectile, checks its flight, hits one kind of tagged target and
 * checks the matching private flag on the cannon, then fires the same projectile again from its
 * pool. The fact saves progress, then checks achievement progress and arcade best scores. Time
 * moves only through Engine.Frame and Engine.Run, so each assertion sees the state after those
 * simulated frames.
 */
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class CannonAndPlayGamesTests : World
{
    [Theory]
    [InlineData("Shark", "projHitLapillo")]
    [InlineData("GoodObject", "hitGoodObject")]
    [InlineData("BadObject", "hitBadObject")]
    [InlineData("DoublePoint", "hitDoublePoint")]
    [InlineData("SecondBonus", "hitFrozen")]
    [InlineData("ThirdBonus", "hitCleanCloud")]
    [InlineData("Life", "hitLife")]
    public void ProjectileFliesToItsAimAndReportsWhatItHit(string tag, string flag)
    {
        CannonScript cannon = Make<CannonScript>();
        Projectile projectile = Make<Projectile>();
        projectile.gameObject.AddComponent<Rigidbody2D>();
        projectile.cannon = cannon.gameObject;
        // One frame runs before the projectile is deactivated, so InstantiateProjectile below
        // starts from an inactive, pooled object and has to switch it on.
        Engine.Frame();
        projectile.gameObject.SetActive(false);

        projectile.InstantiateProjectile(new Vector3(1, 1, 0), new Vector3(3, 4, 0), Quaternion.Euler(0, 0, 45));
        Assert.True(projectile.gameObject.activeSelf);
        Engine.Run(0.5f);
        // The aim (3,4) is a 3-4-5 direction, so it normalises to (0.6, 0.8). After 0.5 s the
        // projectile should be 6 units along it from (1,1), at x 4.6 and y 5.8. That sets its
        // speed at 12 units per second.
        Assert.Equal(1 + 0.6f * 6, projectile.transform.position.x, 2);
        Assert.Equal(1 + 0.8f * 6, projectile.transform.position.y, 2);
        Assert.Equal(45, projectile.transform.eulerAngles.z, 2);

        GameObject target = Tagged(tag, "target");
        if (tag == "Shark")
            target.AddComponent<FollowTheCannon>();
        else
            target.AddComponent<BirdScript>();
        Hit(projectile, target);
        Engine.Frame();
        // The flag is a non-public instance field read by reflection. Each InlineData row pairs a
        // target tag with the cannon field that a hit on that tag must set.
        Assert.True((bool)typeof(CannonScript).GetField(flag, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cannon));
        Assert.Null(GameObject.Find("target"));
        Assert.False(projectile.gameObject.activeSelf);
        // The hit destroys the target, deactivates the projectile and moves it back to x 0.
        Assert.Equal(0, projectile.transform.position.x);

        // Reused from its pool, it starts from rest and flies toward the new aim.
        projectile.InstantiateProjectile(new Vector3(1, 1, 0), new Vector3(-3, 4, 0), Quaternion.Euler(0, 0, 0));
        Engine.Run(0.5f);
        // Mirror of the first flight: aim (-3,4) gives (-0.6, 0.8), so x ends at 1 - 3.6 = -2.6
        // and y again at 5.8. No velocity carries over from the earlier flight.
        Assert.Equal(1 - 0.6f * 6, projectile.transform.position.x, 2);
        Assert.Equal(1 + 0.8f * 6, projectile.transform.position.y, 2);
    }

    [Fact]
    public void SignedInPlayerReportsAchievementsAndArcadeBests()
    {
        PlayerPrefs.SetInt("audioSetting", 1);
        PlayerPrefs.SetInt("video1", 1);
        PlayerPrefs.SetInt("playerProgress", 6);
        PlayerPrefs.SetInt("starBoss1", 1);
        // Progress 6, video1 and starBoss1 are saved before Global() creates the global object.
        // Achievements 0 to 3 are then expected at 100 and achievement 4 at 0.
        GlobalObjectScript global = Global();
        for (int i = 0; i <= 4; i++)
            Assert.Equal(i <= 3 ? 100 : 0, PlayGamesPlatform.Instance.Progress("ACHIEVEMENT_ID_" + i));

        global.SetArcadeSelected(1);
        // Scoring 40 and then 30 in the same arcade keeps 40, because only a higher score replaces
        // the saved best. The leaderboard log holds exactly one entry, best 40.
        global.SetScoreArcade(40);
        global.SetScoreArcade(30);
        Assert.Equal(40, PlayerPrefs.GetInt("scoreSubmarineInsane"));
        PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_SUBMARINE_INSANE_ID");
        Assert.Equal("leaderboard LEADERBOARD_SUBMARINE_INSANE_ID: best 40", Assert.Single(Engine.Log));
        // Arcade index 1 writes the submarine insane keys and index 2 the cannon normal ones, as
        // the PlayerPrefs keys checked here show.
        global.SetArcadeSelected(2);
        global.SetScoreArcade(70);
        Assert.Equal(70, PlayerPrefs.GetInt("scoreCannonNormal"));
        Assert.Equal(70, global.GetScoreArcade());
    }
}
