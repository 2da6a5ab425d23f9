/*
 * Checks game data and helper scripts directly: an achievement table's contents, an array removal
 * helper, master and slave colours with their fades, a door item's expansion direction and the
 * beam collider database. Most tests build a scene, then read a field or the printed frames.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameDataTests
{
    [Fact]
    public void AchievementsListEveryFieldButTheSteamGroup()
    {
        Scene scene = Scenes.Build("AchievementTable");
        AchievementTable table = (AchievementTable)scene.Asset;
        Assert.StartsWith("29 achievements: collect1MemoryBar, collect1Key, wakeAnyBigMama,", scene.Describe());
        Assert.EndsWith("watchTheCredits, constraintInventoryLevel1_2, constraintInventoryLevel1_4, constraintInventoryLevel3_3, constraintInventoryLevel4_1, "
            + "constraintDontKillLastSlimeLevel5_4, constraintDontUseRewindLevel6_4, constraintDontKillSlimesLevel6_5, constraintKillBigMamarinaLevelB_2, constraintInventoryLevel4_2", scene.Describe());
        // A set of 29 shows the 29 entries are distinct under AchievementData's equality.
        Assert.Equal(29, new HashSet<AchievementData>(table.achievements).Count);
    }

    [Fact]
    public void RemoveTakesTheFirstEqualItemOnly()
    {
        string[] array = new string[] { "a", "b", "a" };
        // From { a, b, a } only the first a goes, leaving { b, a }; removing an absent item leaves
        // the array as it was.
        System.ArrayExtensions.remove(ref array, "a");
        Assert.Equal(new string[] { "b", "a" }, array);
        System.ArrayExtensions.remove(ref array, "c");
        Assert.Equal(new string[] { "b", "a" }, array);
    }

    [Fact]
    public void SlaveColorMultipliesThroughItsMaster()
    {
        Scene scene = Scenes.Build("BaseSlaveColor");
        MasterColor slave = (MasterColor)scene.Script;
        Assert.Equal(0.25f, slave.combinedColor.a);
        // Destroy takes effect at once here, so the next read already sees the slave without its
        // master: alpha 0.25 with it and 0.5 without, a factor of 0.5 from the master.
        Object.Destroy(Host.Objects.Find(g => g.name == "Master").GetComponent<MasterColor>());
        Assert.Equal(0.5f, slave.combinedColor.a);
    }

    [Fact]
    public void FadesEndExactlyAtTheTarget()
    {
        Scene scene = Scenes.Build("BaseSlaveColor");
        MasterColor slave = (MasterColor)scene.Script;
        // With 0.02 s per frame, a 0.1 s fade moves alpha by 0.2 a frame: 0.8 after frame 1 and 0
        // after frame 5, and the extra frame shows it does not pass the target.
        string output = Play.Run(scene, ".fadeOut 0.1", "", "", "", "", "");
        Assert.Contains("frame 1: color RGBA(1, 1, 1, 0.8)", output);
        Assert.Equal(0f, slave.color.a);
        Play.Run(scene, ".fadeIn 0.1 0.5", "", "", "", "", "");
        Assert.Equal(0.5f, slave.color.a);

        slave.fadeOut(0.1f);
        // Both fades start before any frame runs and the colour ends blue, so the later call
        // decides the end colour.
        slave.fade(0.1f, Color.red, Color.blue);
        Play.Run(scene, "", "", "", "", "", "");
        Assert.Equal(Color.blue, slave.color);
    }

    [Fact]
    public void DoorItemExpandsTowardsTheGivenDirection()
    {
        // A zero direction reads back as 0,1 with no animation, and the diagonal -1,1 reads back
        // as -1,0 playing West.
        string output = Play.Run(Scenes.Build("ZenritroBlockDoorItem"), ".SetExpandDir 0 0", ".SetExpandDir 1 0", ".SetExpandDir 0 -1", ".SetExpandDir -1 1");
        Assert.Contains("frame 1: expand 0,1, playing , CanBeSaved False, useArchive False", output);
        Assert.Contains("frame 2: expand 1,0, playing " + ActorBase.AnimLinkDictionnary[1 << (int)eDirection.East] + ",", output);
        Assert.Contains("frame 3: expand 0,-1, playing South", output);
        Assert.Contains("frame 4: expand -1,0, playing West", output);
    }

    [Fact]
    public void BeamDatabaseCarriesTweaksFromOneColliderToAnother()
    {
        Scene scene = Scenes.Build("ZenritroBeamBoxCollideDatabase");
        string output = Play.Run(scene, ".WriteBeamColliderTweak 5 A", ".TweakBeamCollider 5 B", ".WriteLightOffsetsAngle 5 A", ".TweakLightOffsetsAngle 5 B", ".TweakBeamCollider 6 B");
        Assert.Contains("frame 2: A size (1, 2, 3) center (0, 0.5, 0) at (0.25, 0.75, 1) angle 30; B size (1, 2, 3) center (0, 0.5, 0) at (0, 0, 4) angle 0", output);
        Assert.Contains("frame 4: A size (1, 2, 3) center (0, 0.5, 0) at (0.25, 0.75, 1) angle 30; B size (1, 2, 3) center (0, 0.5, 0) at (0.25, 0.75, 4) angle 30", output);
        Assert.Contains("frame 5: A size (1, 2, 3) center (0, 0.5, 0) at (0.25, 0.75, 1) angle 30; B size (0, 0, 0) center (0, 0, 0) at (0.25, 0.75, 4) angle 30", output);

        // Frame numbers carry on from the first run on the same scene, so this run begins at frame
        // 6; an unknown mask prints an error and leaves A as it was.
        output = Play.Run(scene, ".TweakBeamCollider 15 A", ".WriteLightOffsetsAngle 0 B");
        Assert.Contains("Error: Mask doesn't exists: 15 (A)\nframe 6: A size (1, 2, 3) center (0, 0.5, 0)", output);
        Assert.Contains("Error: Mask doesn't exists: 0 (B)", output);
    }

    [Fact]
    public void BeamColliderDrawsAGreenWireBox()
    {
        Assert.Contains("Gizmos: wire cube at (0, 1, 0), size (1, 2, 1), RGBA(0, 1, 0, 1)", Play.Run(Scenes.Build("ZenritroBeamBoxCollider"), "!OnDrawGizmosSelected"));
    }
}
