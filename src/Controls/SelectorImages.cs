namespace zalsaTec.Controls
{
    /// <summary>
    /// Anchors the selector and popup images: they are embedded under this type's namespace
    /// (zalsaTec.Controls.Resources.*).
    /// </summary>
    class SelectorImages
    {
    }
}
