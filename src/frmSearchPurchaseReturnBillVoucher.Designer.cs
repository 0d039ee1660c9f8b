namespace TallyZalroRen
{
    partial class frmSearchPurchaseReturnBillVoucher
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchPurchaseReturnBillVoucher));
            this.sfPurchaseReturnLedgerdataGrid = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnClose = new Syncfusion.WinForms.Controls.SfButton();
            this.btnCreateVoucher = new System.Windows.Forms.Button();
            this.btnUpdateVendorLedgerShow = new System.Windows.Forms.Button();
            this.btnUpdatePurchaseLedgerShow = new System.Windows.Forms.Button();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.labelDateTo = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.labelDatefrom = new System.Windows.Forms.Label();
            this.sfDateTimeFrom = new Syncfusion.WinForms.Input.SfDateTimeEdit();
            this.sfDateTimeTo = new Syncfusion.WinForms.Input.SfDateTimeEdit();
            this.panelCenter = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.sfPurchaseReturnLedgerdataGrid)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // sfPurchaseReturnLedgerdataGrid
            // 
            this.sfPurchaseReturnLedgerdataGrid.AccessibleName = "Table";
            this.sfPurchaseReturnLedgerdataGrid.AllowEditing = false;
            this.sfPurchaseReturnLedgerdataGrid.AllowFiltering = true;
            this.sfPurchaseReturnLedgerdataGrid.AllowResizingColumns = true;
            this.sfPurchaseReturnLedgerdataGrid.AllowStandardTab = true;
            this.sfPurchaseReturnLedgerdataGrid.AllowTriStateSorting = true;
            this.sfPurchaseReturnLedgerdataGrid.AutoGenerateColumns = false;
            this.sfPurchaseReturnLedgerdataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfPurchaseReturnLedgerdataGrid.Location = new System.Drawing.Point(0, 0);
            this.sfPurchaseReturnLedgerdataGrid.Name = "sfPurchaseReturnLedgerdataGrid";
            this.sfPurchaseReturnLedgerdataGrid.PreviewRowHeight = 35;
            this.sfPurchaseReturnLedgerdataGrid.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Extended;
            this.sfPurchaseReturnLedgerdataGrid.Size = new System.Drawing.Size(1280, 412);
            this.sfPurchaseReturnLedgerdataGrid.TabIndex = 1;
            this.sfPurchaseReturnLedgerdataGrid.Text = "sfDataGrid1";
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelTop.Controls.Add(this.btnClose);
            this.panelTop.Controls.Add(this.btnCreateVoucher);
            this.panelTop.Controls.Add(this.btnUpdateVendorLedgerShow);
            this.panelTop.Controls.Add(this.btnUpdatePurchaseLedgerShow);
            this.panelTop.Controls.Add(this.panelTopLeft);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1280, 70);
            this.panelTop.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Info;
            this.btnClose.CanApplyTheme = false;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.ImageSize = new System.Drawing.Size(32, 32);
            this.btnClose.Location = new System.Drawing.Point(1180, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 70);
            this.btnClose.Style.BackColor = System.Drawing.SystemColors.Info;
            this.btnClose.Style.FocusedBackColor = System.Drawing.Color.LightGray;
            this.btnClose.Style.FocusedForeColor = System.Drawing.Color.Honeydew;
            this.btnClose.Style.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Style.HoverBackColor = System.Drawing.Color.DarkGray;
            this.btnClose.Style.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnClose.Style.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.btnClose.Style.PressedBackColor = System.Drawing.Color.Gray;
            this.btnClose.Style.PressedForeColor = System.Drawing.Color.White;
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCreateVoucher
            // 
            this.btnCreateVoucher.BackColor = System.Drawing.Color.DarkViolet;
            this.btnCreateVoucher.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCreateVoucher.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateVoucher.ForeColor = System.Drawing.Color.White;
            this.btnCreateVoucher.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreateVoucher.Location = new System.Drawing.Point(996, 0);
            this.btnCreateVoucher.Name = "btnCreateVoucher";
            this.btnCreateVoucher.Size = new System.Drawing.Size(150, 70);
            this.btnCreateVoucher.TabIndex = 13;
            this.btnCreateVoucher.Text = "Create &Voucher";
            this.btnCreateVoucher.UseVisualStyleBackColor = false;
            this.btnCreateVoucher.Click += new System.EventHandler(this.btnCreateVoucher_Click);
            // 
            // btnUpdateVendorLedgerShow
            // 
            this.btnUpdateVendorLedgerShow.AccessibleName = "";
            this.btnUpdateVendorLedgerShow.BackColor = System.Drawing.Color.ForestGreen;
            this.btnUpdateVendorLedgerShow.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUpdateVendorLedgerShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateVendorLedgerShow.ForeColor = System.Drawing.Color.White;
            this.btnUpdateVendorLedgerShow.Location = new System.Drawing.Point(826, 0);
            this.btnUpdateVendorLedgerShow.Name = "btnUpdateVendorLedgerShow";
            this.btnUpdateVendorLedgerShow.Size = new System.Drawing.Size(170, 70);
            this.btnUpdateVendorLedgerShow.TabIndex = 12;
            this.btnUpdateVendorLedgerShow.Text = " &Update Vendor Ledger";
            this.btnUpdateVendorLedgerShow.UseVisualStyleBackColor = false;
            this.btnUpdateVendorLedgerShow.Click += new System.EventHandler(this.btnUpdateVendorLedgerShow_Click_1);
            // 
            // btnUpdatePurchaseLedgerShow
            // 
            this.btnUpdatePurchaseLedgerShow.BackColor = System.Drawing.Color.LightSeaGreen;
            this.btnUpdatePurchaseLedgerShow.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUpdatePurchaseLedgerShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdatePurchaseLedgerShow.ForeColor = System.Drawing.Color.White;
            this.btnUpdatePurchaseLedgerShow.Location = new System.Drawing.Point(631, 0);
            this.btnUpdatePurchaseLedgerShow.Name = "btnUpdatePurchaseLedgerShow";
            this.btnUpdatePurchaseLedgerShow.Size = new System.Drawing.Size(195, 70);
            this.btnUpdatePurchaseLedgerShow.TabIndex = 11;
            this.btnUpdatePurchaseLedgerShow.Text = " &Update Purchase Ledger";
            this.btnUpdatePurchaseLedgerShow.UseVisualStyleBackColor = false;
            this.btnUpdatePurchaseLedgerShow.Click += new System.EventHandler(this.btnUpdatePurchaseLedgerShow_Click);
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelTopLeft.Controls.Add(this.labelDateTo);
            this.panelTopLeft.Controls.Add(this.btnSearch);
            this.panelTopLeft.Controls.Add(this.labelDatefrom);
            this.panelTopLeft.Controls.Add(this.sfDateTimeFrom);
            this.panelTopLeft.Controls.Add(this.sfDateTimeTo);
            this.panelTopLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTopLeft.Location = new System.Drawing.Point(0, 0);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(631, 70);
            this.panelTopLeft.TabIndex = 10;
            // 
            // labelDateTo
            // 
            this.labelDateTo.AutoSize = true;
            this.labelDateTo.Font = new System.Drawing.Font("Lucida Bright", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDateTo.Location = new System.Drawing.Point(262, 22);
            this.labelDateTo.Name = "labelDateTo";
            this.labelDateTo.Size = new System.Drawing.Size(73, 18);
            this.labelDateTo.TabIndex = 4;
            this.labelDateTo.Text = "Date To";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Gray;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(492, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(139, 70);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = " &Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // labelDatefrom
            // 
            this.labelDatefrom.AutoSize = true;
            this.labelDatefrom.Font = new System.Drawing.Font("Lucida Bright", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatefrom.Location = new System.Drawing.Point(20, 22);
            this.labelDatefrom.Name = "labelDatefrom";
            this.labelDatefrom.Size = new System.Drawing.Size(93, 18);
            this.labelDatefrom.TabIndex = 3;
            this.labelDatefrom.Text = "Date From";
            // 
            // sfDateTimeFrom
            // 
            this.sfDateTimeFrom.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.sfDateTimeFrom.DateTimeIcon = null;
            this.sfDateTimeFrom.DateTimePattern = ((Syncfusion.WinForms.Input.Enums.DateTimePattern)(10));
            this.sfDateTimeFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sfDateTimeFrom.Location = new System.Drawing.Point(123, 12);
            this.sfDateTimeFrom.Name = "sfDateTimeFrom";
            this.sfDateTimeFrom.Size = new System.Drawing.Size(127, 34);
            this.sfDateTimeFrom.TabIndex = 0;
            this.sfDateTimeFrom.ToolTipText = "";
            this.sfDateTimeFrom.Value = new System.DateTime(2024, 4, 1, 0, 0, 0, 0);
            this.sfDateTimeFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sfDateTimeFrom_KeyDown);
            // 
            // sfDateTimeTo
            // 
            this.sfDateTimeTo.DateTimeIcon = null;
            this.sfDateTimeTo.DateTimePattern = ((Syncfusion.WinForms.Input.Enums.DateTimePattern)(10));
            this.sfDateTimeTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sfDateTimeTo.Location = new System.Drawing.Point(351, 13);
            this.sfDateTimeTo.Name = "sfDateTimeTo";
            this.sfDateTimeTo.Size = new System.Drawing.Size(127, 34);
            this.sfDateTimeTo.TabIndex = 1;
            this.sfDateTimeTo.ToolTipText = "";
            this.sfDateTimeTo.Value = new System.DateTime(2025, 3, 31, 0, 0, 0, 0);
            // 
            // panelCenter
            // 
            this.panelCenter.AutoScroll = true;
            this.panelCenter.BackColor = System.Drawing.Color.RosyBrown;
            this.panelCenter.Controls.Add(this.sfPurchaseReturnLedgerdataGrid);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(0, 70);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(1280, 412);
            this.panelCenter.TabIndex = 4;
            // 
            // frmSearchPurchaseReturnBillVoucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 482);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.panelTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchPurchaseReturnBillVoucher";
            this.Text = "Search Purchase Return Bill Voucher";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSearchPurchaseReturnBillVoucher_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sfPurchaseReturnLedgerdataGrid)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTopLeft.ResumeLayout(false);
            this.panelTopLeft.PerformLayout();
            this.panelCenter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Syncfusion.WinForms.DataGrid.SfDataGrid sfPurchaseReturnLedgerdataGrid;
        private System.Windows.Forms.Panel panelTop;
        private Syncfusion.WinForms.Controls.SfButton btnClose;
        private System.Windows.Forms.Button btnCreateVoucher;
        private System.Windows.Forms.Button btnUpdateVendorLedgerShow;
        private System.Windows.Forms.Button btnUpdatePurchaseLedgerShow;
        private System.Windows.Forms.Panel panelTopLeft;
        private System.Windows.Forms.Label labelDateTo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label labelDatefrom;
        private Syncfusion.WinForms.Input.SfDateTimeEdit sfDateTimeFrom;
        private Syncfusion.WinForms.Input.SfDateTimeEdit sfDateTimeTo;
        private System.Windows.Forms.Panel panelCenter;
    }
}
