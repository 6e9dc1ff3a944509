// Stand-in for the DevExpress theme type, which no registry here serves: a value to hold, no theme is
// drawn.
namespace DevExpress.Xpf.Core
{
    public class Theme
    {
        public static readonly Theme Office2016Colorful = new Theme();
    }
}
