/*
 * Builds named scenes, drives them with one input string per frame through Play.Run and checks the
 * lines they print, or a field afterwards. A scene keeps its state between runs, so a test can
 * change an object between two runs of the same scene and see the effect.
 */
using UnityEngine;
using Xunit;

public class EngineSceneTests
{
    [Fact]
    public void CrouchMovesEachPhysicsStepAndCrouchesOnTheNextOne()
    {
        // Four frames run; the input given at frame 1 shows at frame 2 as x 0.5 and height 1,
        // while y drops by 1 every frame, from -1 at frame 1 to -4 at frame 4.
        string output = Play.Run(Scenes.Build("TestCrouchCharCtrl"), "RightArrow RightControl", "RightControl", "LeftArrow", "");
        Assert.Contains("frame 1: position (0, -1, 0), height 2, center (0, 1, 0)", output);
        Assert.Contains("frame 2: position (0.5, -2, 0), height 1, center (0, 0.5, 0)", output);
        Assert.Contains("frame 4: position (0, -4, 0), height 2, center (0, 1, 0)", output);
    }

    [Fact]
    public void EachCopyHasItsOwnConnectors()
    {
        Scene scene = Scenes.Build("TestFixedArraySizeSerialization");
        string output = Play.Run(scene, "ConnectorN=true", "Mouse1", "");
        // Counts the occurrences of Ok: splitting on it gives one more piece than there are
        // matches, so 4 matches give 5 pieces.
        Assert.Contains("frame 2: ConnectorN: Connectors=True Connectors(Clone)=False Connectors(Clone)=True", output);
        Assert.Equal(1 + 1 + 2, output.Split("Ok").Length - 1);
    }

    [Fact]
    public void InstancingMakesOneCopyAtStart()
    {
        Assert.Contains("frame 2: copies of TestPrefab: 1", Play.Run(Scenes.Build("TestInstancing"), "", ""));
    }

    [Fact]
    public void DestroyedLinkComparesEqualToNull()
    {
        Scene scene = null;
        // Capture keeps only what building prints, before any frame has run; the run's output
        // below starts with the same three ID lines again.
        string start = Play.Capture(() => scene = Scenes.Build("TestLinks"));
        Assert.Matches(@"^LinkerID \d+\nLink1ID \d+\nLink2ID \d+\n$", start);
        Assert.Matches(@"^LinkerID \d+\nLink1ID \d+\nLink2ID \d+\nLink1\nframe 1: m_links1 == null: False\nDestroy\nframe 2: m_links1 == null: True\n"
            + @"frame 3: m_links1 == null: True\nDestroy\nframe 4: m_links1 == null: True\n$", Play.Run(scene, "Mouse1", "Mouse0", "", "Mouse0"));
    }

    [Fact]
    public void PanningPlaysOnlyWhileSelected()
    {
        string output = Play.Run(Scenes.Build("TestPanning"), ".OnSelectedBegin", ".OnSelectedEnd");
        Assert.Contains("frame 1: audio enabled True, playing True", output);
        Assert.Contains("frame 2: audio enabled False, playing False", output);
    }

    [Fact]
    public void TouchCubeFollowsItsButton()
    {
        string output = Play.Run(Scenes.Build("TestTouches"), "Mouse0 416,288", "");
        Assert.Contains("frame 1: cubes: [active at (2, 1, -8), RGBA(1, 0, 0, 1)] [inactive at (0, 0, 0), RGBA(0, 1, 0, 1)]", output);
        Assert.Contains("frame 2: cubes: [inactive", output);
    }

    [Fact]
    public void TextureSizeIsLoggedOrItsAbsence()
    {
        Assert.Contains("-------------\nTexture infos\nw: 64, h: 32\n-------------", Play.Run(Scenes.Build("TestUnityTexture2D", "64x32"), "UpArrow", "UpArrow"));
        Assert.Contains("Error: No texture provided", Play.Run(Scenes.Build("TestUnityTexture2D"), "UpArrow"));
    }

    [Fact]
    public void SortModeReachesTheCameraOnlyWhenItChanges()
    {
        Scene scene = Scenes.Build("TransparencySortMode");
        Assert.Contains("Orthographic", Play.Run(scene, "SortMode=Orthographic"));
        // The script already asked for Orthographic in the last run, so the expected Perspective
        // shows it does not set the camera again when the requested mode is unchanged.
        scene.Main.GetComponent<Camera>().transparencySortMode = UnityEngine.TransparencySortMode.Perspective;
        Assert.Contains("Perspective", Play.Run(scene, "SortMode=Orthographic"));
    }

    [Fact]
    public void ProxyCallsWhatIsRegistered()
    {
        Scene scene = Scenes.Build("OnBecameVisibleProxy");
        // After Register(null, null) neither callback prints, though the same two messages are
        // sent again.
        Assert.Equal("visible callback\nframe 1: proxy registered\ninvisible callback\nframe 2: proxy registered\n", Play.Run(scene, "!OnBecameVisible", "!OnBecameInvisible"));
        ((OnBecameVisibleProxy)scene.Script).Register(null, null);
        Assert.DoesNotContain("callback", Play.Run(scene, "!OnBecameVisible", "!OnBecameInvisible"));
    }
}
