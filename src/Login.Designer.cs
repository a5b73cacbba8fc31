namespace POS
{
    partial class Login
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem.Text = "&Start";
            this.mastersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mastersToolStripMenuItem.Text = "&Masters";
            this.billingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billingToolStripMenuItem.Text = "&Billing";
            this.purchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseToolStripMenuItem.Text = "&Purchase";
            this.stockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockToolStripMenuItem.Text = "S&tock";
            this.customerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerToolStripMenuItem.Text = "&Customers && Accounts";
            this.gstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gstToolStripMenuItem.Text = "&GST";
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem.Text = "&Reports";
            this.moreReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moreReportsToolStripMenuItem.Text = "More &Reports";
            this.messagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messagesToolStripMenuItem.Text = "M&essages";
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesToolStripMenuItem.Text = "&Utilities";
            this.createPOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createPOSToolStripMenuItem.Text = "Create POS";
            this.createSeriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createSeriesToolStripMenuItem.Text = "Create Series";
            this.createGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createGroupToolStripMenuItem.Text = "Create Group";
            this.createCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCategoryToolStripMenuItem.Text = "Create Category";
            this.createItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createItemToolStripMenuItem.Text = "Create Item";
            this.createUOMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createUOMToolStripMenuItem.Text = "Create UOM";
            this.createCustomerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createCustomerToolStripMenuItem1.Text = "Create Customer";
            this.saleOfGoodsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleOfGoodsToolStripMenuItem.Text = "Sale of Goods";
            this.goodsOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsOrderToolStripMenuItem.Text = "Goods Order";
            this.saleReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleReturnToolStripMenuItem.Text = "Sale Return";
            this.goodsReturnToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsReturnToolStripMenuItem1.Text = "Goods Return";
            this.reprintBillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reprintBillToolStripMenuItem.Text = "Reprint Bill";
            this.billModifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billModifyToolStripMenuItem.Text = "Bill Modify";
            this.billOperationToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.billOperationToolStripMenuItem4.Text = "Bill Operation";
            this.billRefundToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.billRefundToolStripMenuItem2.Text = "Bill Refund";
            this.billSplitToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.billSplitToolStripMenuItem3.Text = "Bill Split";
            this.goodsPurchaseOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsPurchaseOrderToolStripMenuItem.Text = "Goods Purchase Order";
            this.goodsPurchaseEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsPurchaseEntryToolStripMenuItem.Text = "Goods Purchase Entry";
            this.goodsWastageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsWastageToolStripMenuItem.Text = "Goods Wastage";
            this.goodsPhysicalStockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsPhysicalStockToolStripMenuItem1.Text = "Goods Physical Stock";
            this.transferIssueToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.transferIssueToolStripMenuItem2.Text = "Transfer Issue";
            this.transferReceiptToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.transferReceiptToolStripMenuItem1.Text = "Transfer Receipt";
            this.transferInternalToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.transferInternalToolStripMenuItem3.Text = "Transfer Internal";
            this.printBarCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printBarCodeToolStripMenuItem.Text = "Print Bar Code";
            this.qOHWithDifferentPurhcaseCostReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qOHWithDifferentPurhcaseCostReportToolStripMenuItem.Text = "QOH with Different Purchase Cost Report";
            this.toolStripSaleGoods = new System.Windows.Forms.ToolStripButton();
            this.toolStripSaleGoods.Text = "Sale";
            this.toolStripGoodsOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripGoodsOrder.Text = "Order";
            this.toolStripBillModify = new System.Windows.Forms.ToolStripButton();
            this.toolStripBillModify.Text = "Modify";
            this.toolStripBillOperate = new System.Windows.Forms.ToolStripButton();
            this.toolStripBillOperate.Text = "Bill Operation";
            this.toolStripRefundBill = new System.Windows.Forms.ToolStripButton();
            this.toolStripRefundBill.Text = "Refund";
            this.toolStripSplitBill = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitBill.Text = "Split";
            this.toolStripGoodsPE = new System.Windows.Forms.ToolStripButton();
            this.toolStripGoodsPE.Text = "Purchase Entry";
            this.toolStripGoodsPO = new System.Windows.Forms.ToolStripButton();
            this.toolStripGoodsPO.Text = "Purchase Order";
            this.toolStripGoodsWastage = new System.Windows.Forms.ToolStripButton();
            this.toolStripGoodsWastage.Text = "Wastage";
            this.pnlSignIn = new System.Windows.Forms.Panel();
            this.lblUserId = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnSignIn = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlSignIn.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.mastersToolStripMenuItem,
            this.billingToolStripMenuItem,
            this.purchaseToolStripMenuItem,
            this.stockToolStripMenuItem,
            this.customerToolStripMenuItem,
            this.gstToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.moreReportsToolStripMenuItem,
            this.messagesToolStripMenuItem,
            this.utilitiesToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSaleGoods,
            this.toolStripGoodsOrder,
            this.toolStripBillModify,
            this.toolStripBillOperate,
            this.toolStripRefundBill,
            this.toolStripSplitBill,
            this.toolStripGoodsPE,
            this.toolStripGoodsPO,
            this.toolStripGoodsWastage});
            this.toolStrip1.Name = "toolStrip1";
            this.pnlSignIn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlSignIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSignIn.Controls.Add(this.lblUserId);
            this.pnlSignIn.Controls.Add(this.txtUserId);
            this.pnlSignIn.Controls.Add(this.lblPassword);
            this.pnlSignIn.Controls.Add(this.txtPassword);
            this.pnlSignIn.Controls.Add(this.btnSignIn);
            this.pnlSignIn.Location = new System.Drawing.Point(300, 200);
            this.pnlSignIn.Name = "pnlSignIn";
            this.pnlSignIn.Size = new System.Drawing.Size(320, 140);
            this.lblUserId.Location = new System.Drawing.Point(16, 20);
            this.lblUserId.Size = new System.Drawing.Size(90, 20);
            this.lblUserId.Text = "User Id";
            this.txtUserId.Location = new System.Drawing.Point(110, 18);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(180, 20);
            this.lblPassword.Location = new System.Drawing.Point(16, 54);
            this.lblPassword.Size = new System.Drawing.Size(90, 20);
            this.lblPassword.Text = "Password";
            this.txtPassword.Location = new System.Drawing.Point(110, 52);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(180, 20);
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            this.btnSignIn.Location = new System.Drawing.Point(110, 90);
            this.btnSignIn.Name = "btnSignIn";
            this.btnSignIn.Size = new System.Drawing.Size(100, 28);
            this.btnSignIn.Text = "Sign In";
            this.btnSignIn.Click += new System.EventHandler(this.btnSignIn_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 560);
            this.Controls.Add(this.pnlSignIn);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Login_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlSignIn.ResumeLayout(false);
            this.pnlSignIn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mastersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gstToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moreReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem messagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilitiesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createPOSToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createSeriesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createGroupToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createCategoryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createItemToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createUOMToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createCustomerToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem saleOfGoodsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsOrderToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saleReturnToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsReturnToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem reprintBillToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billModifyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billOperationToolStripMenuItem4;
        public System.Windows.Forms.ToolStripMenuItem billRefundToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem billSplitToolStripMenuItem3;
        public System.Windows.Forms.ToolStripMenuItem goodsPurchaseOrderToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsPurchaseEntryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsWastageToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsPhysicalStockToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem transferIssueToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem transferReceiptToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem transferInternalToolStripMenuItem3;
        public System.Windows.Forms.ToolStripMenuItem printBarCodeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem qOHWithDifferentPurhcaseCostReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripButton toolStripSaleGoods;
        public System.Windows.Forms.ToolStripButton toolStripGoodsOrder;
        public System.Windows.Forms.ToolStripButton toolStripBillModify;
        public System.Windows.Forms.ToolStripButton toolStripBillOperate;
        public System.Windows.Forms.ToolStripButton toolStripRefundBill;
        public System.Windows.Forms.ToolStripButton toolStripSplitBill;
        public System.Windows.Forms.ToolStripButton toolStripGoodsPE;
        public System.Windows.Forms.ToolStripButton toolStripGoodsPO;
        public System.Windows.Forms.ToolStripButton toolStripGoodsWastage;
        private System.Windows.Forms.Panel pnlSignIn;
        private System.Windows.Forms.Label lblUserId;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnSignIn;
    }
}
