using System;
using System.Windows.Forms;

namespace POS
{
    public partial class Login
    {
        /// <summary>
        /// Loads a busy cursor from a cursor file, e.g. C:\ZENTETRA\VSBusy.ani. When the file is
        /// missing or cannot be read as a cursor, the standard wait cursor is used instead.
        /// </summary>
        public class AnimatedCurs
        {
            public static Cursor Create(string filename)
            {
                try
                {
                    return new Cursor(filename);
                }
                catch (Exception)
                {
                    return Cursors.WaitCursor;
                }
            }
        }
    }
}
