/*
 * Declares four delegate types nested in the CustomerProfile form; each takes strings, and two of
 * them also take a ComboBox.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        public delegate void delPassData(string str1, ComboBox code);
        /// <summary>
        /// Takes the same first two parameters as delPassData, followed by two more strings.
        /// </summary>
        public delegate void delPassData1(string str1, ComboBox code, string fm, string ssn);
        public delegate void delPassCG(String passstr, String fm, String ssn);
        public delegate void delPASSPBSP(String help, String fm, String ssn);
    }
}
