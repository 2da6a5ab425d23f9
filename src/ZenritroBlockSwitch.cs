/// <summary>
/// A block that adds only the SwitchIconID enum, whose sole value is None.
/// </summary>
public class ZenritroBlockSwitch : ZenritroBlockBase
{
    public enum SwitchIconID
    {
        None,
    }
}
