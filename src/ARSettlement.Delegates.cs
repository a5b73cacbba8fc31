/*
 * Declares six void delegate types nested in the ARSettlement form, taking strings and, in two of
 * them, a ComboBox; nothing here creates or invokes them.
 */
using System;
using System.Windows.Forms;

namespace POS
{
	public partial class ARSettlement : System.Windows.Forms.Form
	{
        #region delegate Declarations

        public delegate void delPASSDATA(string fdt, string tdt, string party, string pcode, string dw, string ssn, string fm);

        public delegate void delPassData(string str, ComboBox scode, string fm, string ssn);

        /// <summary>
        /// Its signature matches delPassData, yet it is a distinct type, so an instance of one
        /// cannot be assigned to the other directly.
        /// </summary>
        public delegate void delPassData1(string str, ComboBox scode, string fm, string ssn);

        public delegate void delPASSFS(string fm, string ssn);

        public delegate void delPASSPBSP(string help, string fm, string ssn);

        public delegate void delPASSRECONCILE(String party, String pcode, string ssn, string fm);
        #endregion

    }
	
}
