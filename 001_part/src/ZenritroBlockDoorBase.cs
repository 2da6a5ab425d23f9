public class ZenritroBlockDoorBase : ZenritroBlockBase
{
}
