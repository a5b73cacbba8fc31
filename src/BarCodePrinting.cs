using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Barcode printing screen: the counter, the item (ListofUser's "Help for Bar Printing" hands
    /// its code and description back through PassValue), the number of labels and the label type
    /// Report.Print_Barcodes tells apart (L sheet, T thermal, any other the second thermal layout)
    /// are handed to that viewer (CQData) with the item's MRP and rate at the counter.
    /// </summary>
    public class BarCodePrinting : ReportFilter
    {
        public TextBox textBox1;
        TextBox txtDescription;
        ComboBox cmbPOS, cmbType;
        NumericUpDown nudQty;

        public BarCodePrinting()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cmbPOS = Combo("POS CODE", PosSql, true);
            textBox1 = Entry("ITEM CODE");
            txtDescription = Entry("DESCRIPTION");
            nudQty = Field("NO. OF LABELS", new NumericUpDown { Minimum = 1, Maximum = 10000 });
            cmbType = Choice("LABEL TYPE", "L", "T", "TC");
            Finish("BARCODE PRINTING");
            btnOk.Text = "PRINT";
        }

        public void PassValue(string code, string desc)
        {
            textBox1.Text = code;
            txtDescription.Text = desc;
        }

        protected override void ShowReport()
        {
            SqlDataAdapter da = new SqlDataAdapter("select MRP,Rate from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code", con);
            da.SelectCommand.Parameters.AddWithValue("@Item_Code", textBox1.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
            DataTable dt = new DataTable();
            da.Fill(dt);
            string mrp = dt.Rows.Count > 0 ? dt.Rows[0]["MRP"].ToString() : "", rate = dt.Rows.Count > 0 ? dt.Rows[0]["Rate"].ToString() : "";
            Report.Print_Barcodes pb = new Report.Print_Barcodes();
            pb.CQData(cmbPOS, textBox1.Text.Trim(), (int)nudQty.Value, firm, cmbType.Text, mrp, rate);
            pb.Show();
        }
    }
}
