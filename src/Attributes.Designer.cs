namespace POS
{
    partial class Attributes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnApply.Image = global::POS.Properties.Resources.ok;
            this.btnApply.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnApply.Location = new System.Drawing.Point(2, 499);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(85, 45);
            this.btnApply.TabIndex = 37;
            this.btnApply.Text = "Apply";
            this.btnApply.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(86, 499);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 45);
            this.btnClose.TabIndex = 38;
            this.btnClose.Text = "Clos&e";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkedListBox1);
            this.groupBox1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(2, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(964, 498);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Set Attributes";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.ColumnWidth = 320;
            this.checkedListBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkedListBox1.ForeColor = System.Drawing.Color.Black;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Items.AddRange(new object[] {
            "Active Add",
            "Active Backup",
            "Active Buyer Last Sale Price",
            "Active Enter",
            "Active Last Purchase Price",
            "Active Last Sale Price",
            "Active Open Refund",
            "Active Sale Person on Billing Form",
            "Active Sales BOM",
            "Allow Auto Sale",
            "Allow Credit Limit",
            "Allow Negative VAT Report",
            "Allow Repeat Timer",
            "Auto Backup",
            "Backup to FTP",
            "Backup to Google Drive",
            "Backup to Local",
            "Bill Item Add Button Disable",
            "Bill Modify Referesh Every Time",
            "Bill Print Through Printer Object",
            "Bill Settlement at Billing Time",
            "Bill Settlement Mandatory at Bill Time",
            "Calculate Tax on Discount",
            "Change Rate at Billing Time",
            "Check Customer Credit Limit",
            "Create Customer on Estimate",
            "Create Customer on Sale",
            "Create Multiple POS",
            "Date Change Automatic",
            "Day Book/POS Balance Handle POS Wise",
            "Day End",
            "Def Loc POS",
            "Disable Qty on Billing Forum",
            "Do not Allow Item Rate Above MRP",
            "Do not Allow Item Rate Below Purchase Cost",
            "Do Not Allow Negative DEBIT QOH",
            "Do not allow Negative Entity on Hand",
            "Do Not Allow Negative WASTAGE QOH",
            "Do not Allow Order Above MRP",
            "Do not Allow Sales Above MRP",
            "Do not Allow Sales Below Cost Price",
            "Do not Show Taxes",
            "Enable Change Discount",
            "Enable Tax Free Sale",
            "Get Sale Person in Sale",
            "HSN Mandatory",
            "Item Code as BarCode",
            "Item Disable",
            "Item Print Name",
            "Item Replace in Sales Time",
            "Item Wise Discount on Order Time",
            "Less Stock at Bill Time",
            "Less Stock at Estimate/Order Time",
            "Mandatory All",
            "Mandatory Sale Person on Bill",
            "Modify & Cancel Bill After Settlement",
            "Multiple Settlement Mode",
            "Order Not Allow Negative Entity on Hand",
            "Order Remark Allowed",
            "Order/Estimate Modify Refresh Every Time",
            "OT Rate",
            "Other Character",
            "Overall Discount",
            "PH Mandatory",
            "Point of Sale Day Book",
            "Point of Sale Inventory",
            "Purchase Entry on Different Cost",
            "Ref No. Lock in all Inventory Transaction",
            "Reorder Level Warning",
            "Sale Return not allow Negative Entity on Hand",
            "Same MRP",
            "Save Item on Add",
            "SD POS",
            "Search Cust. Identifier Wise",
            "Search Short Code",
            "Set Expire",
            "Show Barcode Occurrence",
            "Show Color Size",
            "Show Consignee Info on POS Billing",
            "Show Customer Balance on POS Billing",
            "Show Customer Bill History on POS Billing",
            "Show Customer Information in Sales",
            "Show Customer on POS Billing",
            "Show Date on Billing",
            "Show Date on Order",
            "Show ISBN",
            "Show Item Profit/Margin",
            "Show MRP",
            "Show Order Service Charge",
            "Show Other Info",
            "Show POS Description",
            "Show POS Service Charge ",
            "Show Purchase Cost",
            "Show Serial No",
            "Show Shipping Info on POS Billing",
            "Show Summary Information in Sale/Cash Credit",
            "Show Todays Collection",
            "SP Mandatory",
            "Supplier Ref No. Mandatory in Non Purchase",
            "Supplier Ref No. Mandatory in Purchase"});
            this.checkedListBox1.Location = new System.Drawing.Point(6, 19);
            this.checkedListBox1.Margin = new System.Windows.Forms.Padding(0);
            this.checkedListBox1.MultiColumn = true;
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(952, 476);
            this.checkedListBox1.Sorted = true;
            this.checkedListBox1.TabIndex = 40;
            // 
            // Attributes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(969, 549);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Attributes";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CONTROL ATTRIBUTES";
            this.Load += new System.EventHandler(this.Attributes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Attributes_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
    }
}
