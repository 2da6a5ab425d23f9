/*
 * Checks sprite scripts through their printed frames: orientation towards a mouse position, sprite
 * id changes from the arrow keys, and vertex sway from VertexModifier.
 */
using UnityEngine;
using Xunit;

public class SpriteTests
{
    [Fact]
    public void SpritePointsAtTheMouseOnlyWithControl()
    {
        string output = Play.Run(Scenes.Build("TestSpriteOrientate"), "Mouse0 416,288", "LeftControl Mouse0");
        Assert.Contains("frame 1: SpriteTest RGBA(1, 0, 0, 1), size (1, 1, 1), angle 0.00", output);
        // 26.57 degrees is atan(0.5), the angle expected once control is held with the click.
        Assert.Contains("frame 2: SpriteTest RGBA(1, 0, 0, 1), size (1, 1, 1), angle 26.57", output);
    }

    [Fact]
    public void ArrowsChangeTheSpriteId()
    {
        Assert.Contains("frame 2: spriteId 1", Play.Run(Scenes.Build("tk2dSpriteTweakTest"), "UpArrow", "DownArrow"));
        Assert.Contains("frame 1: spriteId 1\nframe 2: spriteId 0", Play.Run(Scenes.Build("TestTk2dSpriteChangeCollection"), "UpArrow", "DownArrow"));
    }

    [Fact]
    public void BlockWithoutVisualIgnoresTheKeys()
    {
        Scene scene = Scenes.Build("TestTk2dSpriteChangeCollection");
        Object.Destroy(scene.Script);
        // The script is removed and added again after VisualBase is cleared, so the new one starts
        // with no visual.
        scene.Main.GetComponent<ZenritroBlockBase>().VisualBase = null;
        scene.Main.AddComponent<TestTk2dSpriteChangeCollection>();
        Assert.Contains("frame 2: spriteId 0", Play.Run(scene, "", "UpArrow"));
    }

    [Fact]
    public void VerticesSwayWithEachModifiersAmplitude()
    {
        Scene scene = Scenes.Build("VertexModifier");
        ((VertexModifier)scene.Script).Amplitude = 0.1f;
        // x = -0.5 + sin(time + (y - 0.5) * Wave) * Amplitude, time 0.02 at frame 1 and 0.04 at frame 2
        Assert.Contains("frame 1: vertices: (-0.55, -0.5, 0) (0.5, -0.5, 0) (-0.45, 0.5, 0) (0.5, 0.5, 0)", Play.Run(scene, ""));
        // A second plant built between runs, with its own sprite and modifier, is picked up in
        // frame 2.
        GameObject otherPlant = new GameObject("Other plant");
        tk2dSprite otherSprite = new GameObject("Other sprite").AddComponent<tk2dSprite>();
        otherSprite.transform.parent = otherPlant.transform;
        GameObject otherModifier = new GameObject("Other modifier");
        otherModifier.transform.parent = otherPlant.transform;
        otherModifier.AddComponent<VertexModifier>();
        Assert.Contains("frame 2: vertices: (-0.63, -0.5, 0) (0.5, -0.5, 0) (-0.35, 0.5, 0) (0.5, 0.5, 0)", Play.Run(scene, "Amplitude=0.3"));
        // The other modifier keeps its 0.1 amplitude while the scene's rises to 0.3, so each
        // modifier sways only its own plant's sprite; 4 is the decimal precision.
        Assert.Equal(-0.5f + Mathf.Sin(-0.5f) * 0.1f, otherSprite.GetVertex(0).x, 4);
        ((VertexModifier)scene.Script).Amplitude = 0.1f;
    }
}
