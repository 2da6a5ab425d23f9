/*
 * Fills a popup with the localization's language names on Awake and selects the current one, then
 * copies the popup's choice back every frame.
 */
using UnityEngine;

public class MenuOptionsLanguage : BaseMonoBehaviour
{
    public UIPopupList languagePopup;

    protected void Awake()
    {
        var languages = Localization.instance.languages;
        languagePopup.items = languages.ToList().ConvertAll(l => l.name);
        languagePopup.value = Localization.instance.currentLanguageName;
    }

    protected void Update()
    {
        // Assigned every frame, even when the selection has not changed.
        Localization.instance.currentLanguageName = languagePopup.value;
    }
}
