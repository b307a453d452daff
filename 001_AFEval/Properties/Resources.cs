using System.Drawing;

namespace AFEval.Properties
{
    /// <summary>
    /// The images of the Online check box. They are blank placeholders: the original images are
    /// not part of this program.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap wv5online
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap wv5offline
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
