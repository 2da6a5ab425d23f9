/*
 * Runs the tween scene for many frames after one input and checks scale and position at chosen
 * frames.
 */
using Xunit;

public class TweenTests
{
    /// <summary>
    /// The first frame gets the input, the rest empty strings.
    /// </summary>
    static string[] frames(int _count, string _first)
    {
        string[] lines = new string[_count];
        for (int i = 0; i < _count; i++)
        {
            lines[i] = i == 0 ? _first : string.Empty;
        }
        return lines;
    }

    [Fact]
    public void ScaleComesBackFromTheTweakedScale()
    {
        Scene scene = Scenes.Build("iTweenIntegrationTest");
        string output = Play.Run(scene, frames(53, "Scale=2"));
        Assert.Contains("frame 1: scale (2, 2, 2)", output);
        Assert.Contains("frame 2: scale (1.98, 1.98, 1.98)", output);
        // Scale falls 0.02 a frame from 2: 2 - 25 × 0.02 = 1.5 at frame 26, reaching 1 by frame
        // 53, after which Do is false.
        Assert.Contains("frame 26: scale (1.5, 1.5, 1.5)", output);
        Assert.Contains("frame 53: scale (1, 1, 1)", output);
        Assert.False(((iTweenIntegrationTest)scene.Script).Do);
    }

    [Fact]
    public void ScalePingPongsWhilePositionLoops()
    {
        string output = Play.Run(Scenes.Build("iTweenIntegrationTest"), frames(61, "UpArrow"));
        Assert.Contains("frame 1: scale (7.5, 1.5, 1.5), position (5, 5, 5)", output);
        Assert.Contains("frame 11: scale (6.2, 1.4, 1.4), position (4, 4, 4)", output);
        Assert.Contains("frame 61: scale (2.3, 1.1, 1.1), position (4, 4, 4)", output);
    }
}
