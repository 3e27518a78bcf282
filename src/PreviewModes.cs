namespace BIG_Manager
{
    /// <summary>
    /// The ways the preview shows a picture.
    /// </summary>
    enum PreviewModes
    {
        Normal,
        Stretched,
        Centered,
        Zoomed
    }
}
