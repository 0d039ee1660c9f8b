using System.Drawing;
using System.Windows.Forms;

namespace TallyZalroRen
{
    partial class frmSearchPurchaseBill
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchPurchaseBill));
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
            this.sfLedgerdataGrid = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.panelTop.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sfLedgerdataGrid)).BeginInit();
            this.SuspendLayout();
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
            this.panelTop.Size = new System.Drawing.Size(1259, 70);
            this.panelTop.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Info;
            this.btnClose.CanApplyTheme = false;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.ImageSize = new System.Drawing.Size(32, 32);
            this.btnClose.Location = new System.Drawing.Point(1159, 0);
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
            this.btnUpdateVendorLedgerShow.Click += new System.EventHandler(this.btnUpdateVendorLedgerShow_Click);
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
            this.sfDateTimeFrom.DateTimePattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.CurrentCultureDate;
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
            this.sfDateTimeTo.DateTimePattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.CurrentCultureDate;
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
            this.panelCenter.Controls.Add(this.sfLedgerdataGrid);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(0, 70);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(1259, 545);
            this.panelCenter.TabIndex = 2;
            // 
            // sfLedgerdataGrid
            // 
            this.sfLedgerdataGrid.AccessibleName = "Table";
            this.sfLedgerdataGrid.AllowEditing = false;
            this.sfLedgerdataGrid.AllowFiltering = true;
            this.sfLedgerdataGrid.AllowResizingColumns = true;
            this.sfLedgerdataGrid.AllowStandardTab = true;
            this.sfLedgerdataGrid.AllowTriStateSorting = true;
            this.sfLedgerdataGrid.AutoGenerateColumns = false;
            this.sfLedgerdataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfLedgerdataGrid.Location = new System.Drawing.Point(0, 0);
            this.sfLedgerdataGrid.Name = "sfLedgerdataGrid";
            this.sfLedgerdataGrid.PreviewRowHeight = 35;
            this.sfLedgerdataGrid.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Multiple;
            this.sfLedgerdataGrid.Size = new System.Drawing.Size(1259, 545);
            this.sfLedgerdataGrid.TabIndex = 1;
            this.sfLedgerdataGrid.Text = "sfDataGrid1";
            // 
            // frmSearchPurchaseBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OrangeRed;
            this.ClientSize = new System.Drawing.Size(1259, 615);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.panelTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchPurchaseBill";
            this.Text = "Search Purchase Bill";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSearchPurchaseBill_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTopLeft.ResumeLayout(false);
            this.panelTopLeft.PerformLayout();
            this.panelCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sfLedgerdataGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Panel panelTop;
        private Panel panelCenter;
        private Panel panelTopLeft;
        private Label labelDateTo;
        private Button btnSearch;
        private Label labelDatefrom;
        private Syncfusion.WinForms.Input.SfDateTimeEdit sfDateTimeFrom;
        private Syncfusion.WinForms.Input.SfDateTimeEdit sfDateTimeTo;        
        private Syncfusion.WinForms.Controls.SfButton btnClose;
        private Button btnCreateVoucher;
        private Button btnUpdateVendorLedgerShow;
        private Button btnUpdatePurchaseLedgerShow;
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfLedgerdataGrid;
    }
}
