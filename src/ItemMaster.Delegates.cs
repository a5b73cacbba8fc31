/*
 * Declares delegate types nested in the ItemMaster form, each fixing a void callback signature
 * built from strings and, for some, WinForms TextBox or ComboBox controls.
 */
namespace POS
{
    #region
    using System.Windows.Forms;
    #endregion
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Every delegate here returns void, so an invoker gets no result back through the call
        /// itself.
        /// </summary>
        public delegate void delPassData(string str);
        public delegate void delPassData1(string str, ComboBox scode);
        public delegate void delPassData2(string str, ComboBox brand, string fm, string ssn);
        public delegate void delPassData3(string str1, ComboBox group, string fm);
        public delegate void delItemList(string fm, string ssn);
        /// <summary>
        /// Control parameters pass references, so a handler can read or change those controls
        /// directly.
        /// </summary>
        public delegate void delPASSOD(string frmname, TextBox icode, TextBox iname, ComboBox pcode, string ssn, string fm);
        public delegate void delPASSIMAGEDATA(string ssn, string fm);
        public delegate void delPassCHILD(string ctype, string fm);
        public delegate void delPassCG(string str, string fm, string ssn);
        public delegate void delLSP(TextBox icode, string mnm, ComboBox pos, string loc, string fm, string ssn);
    }
}
