public class ZenritroBlockPalette
{
    /// <summary>
    /// The kind of block an inventory constraint counts.
    /// </summary>
    public enum PaletteSlot
    {
        None,
    }
}
