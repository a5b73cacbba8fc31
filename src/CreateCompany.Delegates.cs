/*
 * Declares five nested, void-returning delegate signatures on the company form.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
namespace POS
{
    public partial class CreateCompany : System.Windows.Forms.Form
    {
        /// <summary>
        /// Four pass the TextBox controls themselves, so a handler can read or change them;
        /// delPassData2 passes only a string.
        /// </summary>
        public delegate void delPassData(System.Windows.Forms.TextBox text, System.Windows.Forms.TextBox text1);
        public delegate void delPassData1(System.Windows.Forms.TextBox com_code);
        public delegate void delPassData2(string str);
        public delegate void delPassData3(System.Windows.Forms.TextBox text);
        public delegate void delPassData4(System.Windows.Forms.TextBox text1);
    }
}
