// Stand-in for the maker's RSG.Editor.Controls framework: only the members FaceEDL uses.
namespace RSG.Editor.Controls
{
    /// <summary>
    /// The kind of application <see cref="RsApplication.OnEntry"/> starts.
    /// </summary>
    public enum ApplicationMode
    {
        Wpf,
    }
}
