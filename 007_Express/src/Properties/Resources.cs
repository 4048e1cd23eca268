using System.Drawing;

namespace Express.Properties
{
    /// <summary>
    /// The pager icons. The original images are not shipped: each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap 首页 { get { return Blank(); } }
        internal static Bitmap 上一页 { get { return Blank(); } }
        internal static Bitmap 下一页 { get { return Blank(); } }
        internal static Bitmap 最后一页 { get { return Blank(); } }
    }
}
