// Stand-in for the DevExpress theme type, which no registry here serves. It only names a theme: no
// theme is drawn.
namespace DevExpress.Xpf.Core
{
    public class Theme
    {
        public static readonly Theme Office2016Colorful = new Theme();
    }
}
