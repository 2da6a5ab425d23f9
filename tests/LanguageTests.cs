/*
 * Builds the language menu scene from the English and French text files beside the tests, then
 * checks the chosen language, the localized label and key lookup.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LanguageTests
{
    static Scene build()
    {
        return Scenes.Build("MenuOptionsLanguage", Path.Combine(AppContext.BaseDirectory, "English.txt"), Path.Combine(AppContext.BaseDirectory, "French.txt"));
    }

    [Fact]
    public void MenuListsTheLanguagesAndMakesTheChosenOneCurrent()
    {
        Scene scene = build();
        int localized = 0;
        Localization.onLocalize += (l) => { localized++; };
        string output = Play.Run(scene, "value=English", "value=French");
        Assert.Contains("frame 1: language English, popup English of [English, French]", output);
        Assert.Contains("frame 2: language French, popup French of [English, French]", output);
        // One localize call in all across the two frames of choices.
        Assert.Equal(1, localized);
        Localization.onLocalize = null;
    }

    [Fact]
    public void LabelShowsTheCurrentLanguageAndLocalizesAgainWhenEnabled()
    {
        Scene scene = build();
        Assert.Contains("frame 1: language French, popup French of [English, French], label \"Zenritro en français: score\"", Play.Run(scene, "value=French"));
        UILocalize localize = Host.Objects.Find(g => g.name == "Title").GetComponent<UILocalize>();
        localize.GetComponent<UILabel>().text = string.Empty;
        localize.enabled = false;
        // Turning the component off and on again refills the label emptied above.
        localize.enabled = true;
        Assert.Equal("Zenritro en français: score", localize.GetComponent<UILabel>().text);
    }

    [Fact]
    public void GetFallsBackToTheKey()
    {
        build();
        Assert.Equal("Zenritro", Localization.instance.Get("title"));
        // A key with no entry comes back unchanged.
        Assert.Equal("missing", Localization.instance.Get("missing"));
    }
}
