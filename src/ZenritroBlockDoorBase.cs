/// <summary>
/// A block that keeps ZenritroBlockBase's behaviour, adding and overriding nothing.
/// </summary>
public class ZenritroBlockDoorBase : ZenritroBlockBase
{
}
