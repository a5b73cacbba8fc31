namespace POS
{
    using System.Windows.Forms;

    public partial class POSBilling : Form
    {
        // Nested Types
        public delegate void delCustBill(string pcode, TextBox gcode, string ssn, string fm);

        public delegate void delLSP(TextBox icode, TextBox custcode, string mnm, string pos, string loc, string fm, string ssn);

        public delegate void delPASSMUOM(string frmname, string fuom, string suom, double cunit, string actserialno);

        public delegate void delPASSOD(string frmname, string ssn, string fm);

        public delegate void delPASSPBSP(string help, string fm, string ssn);

        public delegate void delPASSQTYOVER(int currindex, string currqty, string currgst, string currrate, string currdisc, string currcper, double curruc, string currunittype, string gstr);

        public delegate void delPASSSB(string fm, string ssn);

        public delegate void delPASSSERIALNO(string frmname, string serialno);

        public delegate void delPassData(string str1, string pos);

        public delegate void delPassData1(string str1, string pos);

        public delegate void delPassDataSale(string date1, string pcode, string tdate, string cust, string ssn, string fm, string cgst);

        public delegate void delPassEstimate(ComboBox cmb, string ssn, string fm, string loc, string OE);

        public delegate void delPassHold(string poscode, string ssn, string fm);

        public delegate void delPassMRP(TextBox code, string pcode, string loc, string fm, string ssn, string text);

        public delegate void delPassMS(string bfm, TextBox bno, string tamt, TextBox LCARD, TextBox contactno, Label value, string mst, string cdactive, string qrdisplay, int scrnno, string pcode, string dloc, string ssn, string fm, string cnamt);

        public delegate void delPassPOS(ComboBox cmb, string ssn, string fm, string loc, string OE);

        public delegate void delPassQTFMSSN(string frmtype, TextBox gamt, TextBox billno, TextBox contactno, string cdactive, string qrdisplay, int scrnno, string fm, string ssn);

        public delegate void delPassRate(TextBox code, TextBox mrp, string pcode, string loc, string fm, string ssn, string rtext);

        public delegate void delRemark(TextBox billNo, string poscode, string loc);

        public delegate void delSubItem(TextBox text, string date, string frmtype, ComboBox cmb, string defloc, string firm);

        public delegate void delpassdataitem(string passhelptext, string ssn, string fm);
    }
}
