/*
 * Checks the tweak panel that lists properties tagged with ZenritroEditorData as GUI controls,
 * read back as the lines the host records, with answers fed in by control index through frame
 * inputs or Host.GuiAnswers.
 */
using UnityEngine;
using Xunit;

public class TweakPanelTests
{
    [Fact]
    public void PanelTweaksTheScriptsTaggedProperties()
    {
        Scene scene = Scenes.Build("VertexModifier");
        ((VertexModifier)scene.Script).Amplitude = 0.1f;
        // The slider answer 0.5 at control 2 is added to the field's 0.1, giving 0.6 in the text
        // field and in Amplitude.
        string output = Play.Run(scene, "gui", "gui 2=0.5", "");
        Assert.Contains("0: Label: Custom Attributes:\n1: Label: Amplitude\n2: HorizontalSlider: 0 in -1..1\n3: TextField: 0.1\n4: Label: Wave\n", output);
        Assert.Contains("7: Label: Speed\n8: HorizontalSlider: 0 in -1..1\n9: TextField: 1\nchanged: False", output);
        Assert.Contains("3: TextField: 0.6\n", output);
        Assert.Contains("changed: True", output);
        Assert.Equal(0.6f, ((VertexModifier)scene.Script).Amplitude);
        ((VertexModifier)scene.Script).Amplitude = 0.1f;

        output = Play.Run(Scenes.Build("TestFixedArraySizeSerialization"), "gui 1=true", "");
        Assert.Contains("1: Toggle: Connector4 (Connector 3) = False\nchanged: True", output);
        Assert.Contains("Ok", output);
    }

    class HideFilter : AttributeFilter
    {
        /// <summary>
        /// Returning false removes the Hidden property from the panel entirely.
        /// </summary>
        public override bool Display(object _obj)
        {
            return false;
        }
    }

    class NoSecondFilter : AttributeFilter
    {
        /// <summary>
        /// Leaves out the button for Second, as the expected First and Third buttons show.
        /// </summary>
        public override bool DisplayEnum(object _obj, int _enumValue)
        {
            return _enumValue != (int)Mode.Second;
        }
    }

    public enum Mode
    {
        First,
        Second,
        Third,
    }

    /// <summary>
    /// Expected order is Late, Root, Child, Mode; Hidden, Invisible and Untagged give no lines in
    /// the non-editor pass.
    /// </summary>
    class Tagged
    {
        public Tagged()
        {
            Child = "text";
        }

        [ZenritroEditorData("Late", "", "", null, 5)]
        public int Late { get; set; }
        [ZenritroEditorData("Root")]
        public float Root { get; set; }
        [ZenritroEditorData("Child", "of the root", "Root", null, 2)]
        public string Child { get; set; }
        [ZenritroEditorData("Hidden", typeof(HideFilter))]
        public bool Hidden { get; set; }
        [ZenritroEditorData("Mode", typeof(NoSecondFilter))]
        public Mode Mode { get; set; }
        [ZenritroEditorData("Invisible", false, true)]
        public bool Invisible { get; set; }
        public bool Untagged { get; set; }
    }

    static string pass(ZenritroEditorDataAttributeTemplateHelper<Tagged> _helper, bool _bEditor, out bool _bChanged)
    {
        // Cleared first so each pass returns only the lines of its own GUI call.
        Host.GuiLines.Clear();
        _bChanged = _helper.CustomAttributeOnInspectorGUI(_bEditor);
        return string.Join("\n", Host.GuiLines);
    }

    [Fact]
    public void PanelOrdersFiltersAndCountsEnumChanges()
    {
        Host.NewScene();
        Tagged tagged = new Tagged();
        ZenritroEditorDataAttributeTemplateHelper<Tagged> helper = new ZenritroEditorDataAttributeTemplateHelper<Tagged>(tagged);
        bool bChanged;
        Assert.Equal("Label: Custom Attributes:\n"
            + "Label: Late\nButton: -\nTextField: 0\nButton: +\n"
            + "Label: Root\nHorizontalSlider: 0 in -1..1\nTextField: 0\n"
            + "Label: Child (of the root)\nTextField: text\n"
            + "Label: Mode: First\nButton: First\nButton: Third", pass(helper, false, out bChanged));
        Assert.False(bChanged);

        // Index 12, counting from 0 over the lines above, lands on Button: Third, so answering
        // true selects Third and reports a change.
        Host.GuiAnswers[12] = "true";
        pass(helper, false, out bChanged);
        Assert.Equal(Mode.Third, tagged.Mode);
        Assert.True(bChanged);

        // The editor pass draws nothing for this object.
        Assert.Equal(string.Empty, pass(helper, true, out bChanged));
        Assert.False(bChanged);

        tagged.Child = null;
        // A null string shows as an empty text field.
        Assert.Contains("Label: Child (of the root)\nTextField: \nLabel: Mode", pass(helper, false, out bChanged));
    }
}
