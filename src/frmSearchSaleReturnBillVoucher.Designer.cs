using System;
using System.Drawing;
using System.Windows.Forms;

namespace TallyZalroRen
{
    partial class frmSearchSaleReturnBillVoucher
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchSaleReturnBillVoucher));
            sfSaleLedgerdataGrid = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            panelTop = new Panel();
            btnClose = new Syncfusion.WinForms.Controls.SfButton();
            btnSaleCreateVoucher = new Button();
            btnUpdateCustomerLedgerShow = new Button();
            panelTopLeft = new Panel();
            labelDateTo = new Label();
            btnSearch = new Button();
            labelDatefrom = new Label();
            sfDateTimeFrom = new Syncfusion.WinForms.Input.SfDateTimeEdit();
            sfDateTimeTo = new Syncfusion.WinForms.Input.SfDateTimeEdit();
            panelCenter = new Panel();
            ((System.ComponentModel.ISupportInitialize)sfSaleLedgerdataGrid).BeginInit();
            panelTop.SuspendLayout();
            panelTopLeft.SuspendLayout();
            panelCenter.SuspendLayout();
            SuspendLayout();
            // 
            // sfSaleLedgerdataGrid
            // 
            sfSaleLedgerdataGrid.AccessibleName = "Table";
            sfSaleLedgerdataGrid.AllowEditing = false;
            sfSaleLedgerdataGrid.AllowFiltering = true;
            sfSaleLedgerdataGrid.AllowResizingColumns = true;
            sfSaleLedgerdataGrid.AutoGenerateColumns = false;
            sfSaleLedgerdataGrid.Dock = DockStyle.Fill;
            sfSaleLedgerdataGrid.Location = new Point(0, 0);
            sfSaleLedgerdataGrid.Name = "sfSaleLedgerdataGrid";
            sfSaleLedgerdataGrid.PreviewRowHeight = 35;
            sfSaleLedgerdataGrid.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Multiple;
            sfSaleLedgerdataGrid.Size = new Size(1093, 355);
            sfSaleLedgerdataGrid.TabIndex = 1;
            sfSaleLedgerdataGrid.Text = "sfDataGrid1";
            // 
            // panelTop
            // 
            panelTop.BackColor = SystemColors.GradientInactiveCaption;
            panelTop.Controls.Add(btnClose);
            panelTop.Controls.Add(btnSaleCreateVoucher);
            panelTop.Controls.Add(btnUpdateCustomerLedgerShow);
            panelTop.Controls.Add(panelTopLeft);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(1093, 70);
            panelTop.TabIndex = 5;
            // 
            // btnClose
            // 
            btnClose.BackColor = SystemColors.Info;
            btnClose.CanApplyTheme = false;
            btnClose.Dock = DockStyle.Right;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnClose.ForeColor = Color.Black;
            btnClose.ImageSize = new Size(32, 32);
            btnClose.Location = new Point(993, 0);
            btnClose.Margin = new Padding(2);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(100, 70);
            btnClose.Style.BackColor = SystemColors.Info;
            btnClose.Style.FocusedBackColor = Color.LightGray;
            btnClose.Style.FocusedForeColor = Color.Honeydew;
            btnClose.Style.ForeColor = Color.Black;
            btnClose.Style.HoverBackColor = Color.DarkGray;
            btnClose.Style.HoverForeColor = Color.FromArgb(255, 255, 192);
            btnClose.Style.Image = (Image)resources.GetObject("resource.Image");
            btnClose.Style.PressedBackColor = Color.Gray;
            btnClose.Style.PressedForeColor = Color.White;
            btnClose.TabIndex = 14;
            btnClose.Text = "&Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // btnSaleCreateVoucher
            // 
            btnSaleCreateVoucher.BackColor = Color.DarkViolet;
            btnSaleCreateVoucher.Dock = DockStyle.Left;
            btnSaleCreateVoucher.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnSaleCreateVoucher.ForeColor = Color.White;
            btnSaleCreateVoucher.ImageAlign = ContentAlignment.MiddleLeft;
            btnSaleCreateVoucher.Location = new Point(826, 0);
            btnSaleCreateVoucher.Name = "btnSaleCreateVoucher";
            btnSaleCreateVoucher.Size = new Size(143, 70);
            btnSaleCreateVoucher.TabIndex = 13;
            btnSaleCreateVoucher.Text = "Create &Voucher";
            btnSaleCreateVoucher.UseVisualStyleBackColor = false;
            btnSaleCreateVoucher.Click += btnSaleCreateVoucher_Click;
            // 
            // btnUpdateCustomerLedgerShow
            // 
            btnUpdateCustomerLedgerShow.BackColor = Color.LightSeaGreen;
            btnUpdateCustomerLedgerShow.Dock = DockStyle.Left;
            btnUpdateCustomerLedgerShow.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnUpdateCustomerLedgerShow.ForeColor = Color.White;
            btnUpdateCustomerLedgerShow.Location = new Point(631, 0);
            btnUpdateCustomerLedgerShow.Name = "btnUpdateCustomerLedgerShow";
            btnUpdateCustomerLedgerShow.Size = new Size(195, 70);
            btnUpdateCustomerLedgerShow.TabIndex = 11;
            btnUpdateCustomerLedgerShow.Text = " &Update Customer Ledger";
            btnUpdateCustomerLedgerShow.UseVisualStyleBackColor = false;
            btnUpdateCustomerLedgerShow.Click += btnUpdateCustomerLedgerShow_Click;
            // 
            // panelTopLeft
            // 
            panelTopLeft.BackColor = SystemColors.GradientInactiveCaption;
            panelTopLeft.Controls.Add(labelDateTo);
            panelTopLeft.Controls.Add(btnSearch);
            panelTopLeft.Controls.Add(labelDatefrom);
            panelTopLeft.Controls.Add(sfDateTimeFrom);
            panelTopLeft.Controls.Add(sfDateTimeTo);
            panelTopLeft.Dock = DockStyle.Left;
            panelTopLeft.Location = new Point(0, 0);
            panelTopLeft.Name = "panelTopLeft";
            panelTopLeft.Size = new Size(631, 70);
            panelTopLeft.TabIndex = 10;
            // 
            // labelDateTo
            // 
            labelDateTo.AutoSize = true;
            labelDateTo.Font = new Font("Lucida Bright", 12F, FontStyle.Bold, GraphicsUnit.Point);
            labelDateTo.Location = new Point(270, 22);
            labelDateTo.Name = "labelDateTo";
            labelDateTo.Size = new Size(73, 18);
            labelDateTo.TabIndex = 4;
            labelDateTo.Text = "Date To";
            // 
            // btnSearch
            // 
            btnSearch.BackColor = Color.Gray;
            btnSearch.Dock = DockStyle.Right;
            btnSearch.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point);
            btnSearch.ForeColor = Color.White;
            btnSearch.Location = new Point(492, 0);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(139, 70);
            btnSearch.TabIndex = 2;
            btnSearch.Text = " &Search";
            btnSearch.UseVisualStyleBackColor = false;
            btnSearch.Click += btnSearch_Click;
            // 
            // labelDatefrom
            // 
            labelDatefrom.AutoSize = true;
            labelDatefrom.Font = new Font("Lucida Bright", 12F, FontStyle.Bold, GraphicsUnit.Point);
            labelDatefrom.Location = new Point(20, 22);
            labelDatefrom.Name = "labelDatefrom";
            labelDatefrom.Size = new Size(93, 18);
            labelDatefrom.TabIndex = 3;
            labelDatefrom.Text = "Date From";
            // 
            // sfDateTimeFrom
            // 
            sfDateTimeFrom.Cursor = Cursors.IBeam;
            sfDateTimeFrom.DateTimeIcon = null;
            sfDateTimeFrom.DateTimePattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.ShortDate;
            sfDateTimeFrom.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            sfDateTimeFrom.Location = new Point(128, 14);
            sfDateTimeFrom.Name = "sfDateTimeFrom";
            sfDateTimeFrom.Size = new Size(127, 34);
            sfDateTimeFrom.TabIndex = 0;
            sfDateTimeFrom.ToolTipText = "";
            sfDateTimeFrom.Value = new DateTime(2024, 4, 1, 0, 0, 0, 0);
            sfDateTimeFrom.KeyDown += sfDateTimeFrom_KeyDown;
            // 
            // sfDateTimeTo
            // 
            sfDateTimeTo.DateTimeIcon = null;
            sfDateTimeTo.DateTimePattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.ShortDate;
            sfDateTimeTo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            sfDateTimeTo.Location = new Point(351, 15);
            sfDateTimeTo.Name = "sfDateTimeTo";
            sfDateTimeTo.Size = new Size(127, 34);
            sfDateTimeTo.TabIndex = 1;
            sfDateTimeTo.ToolTipText = "";
            sfDateTimeTo.Value = new DateTime(2025, 3, 31, 0, 0, 0, 0);
            // 
            // panelCenter
            // 
            panelCenter.BackColor = Color.White;
            panelCenter.Controls.Add(sfSaleLedgerdataGrid);
            panelCenter.Dock = DockStyle.Fill;
            panelCenter.Location = new Point(0, 70);
            panelCenter.Name = "panelCenter";
            panelCenter.Size = new Size(1093, 355);
            panelCenter.TabIndex = 6;
            // 
            // frmSearchSaleReturnBillVoucher
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1093, 425);
            Controls.Add(panelCenter);
            Controls.Add(panelTop);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSearchSaleReturnBillVoucher";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Search Sale Return Bill Voucher";
            WindowState = FormWindowState.Maximized;
            Load += frmSearchSaleReturnBillVoucher_Load;
            ((System.ComponentModel.ISupportInitialize)sfSaleLedgerdataGrid).EndInit();
            panelTop.ResumeLayout(false);
            panelTopLeft.ResumeLayout(false);
            panelTopLeft.PerformLayout();
            panelCenter.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Syncfusion.WinForms.DataGrid.SfDataGrid sfSaleLedgerdataGrid;
        private Panel panelTop;
        private Syncfusion.WinForms.Controls.SfButton btnClose;
        private Button btnSaleCreateVoucher;
        private Button btnUpdateCustomerLedgerShow;
        private Panel panelTopLeft;
        private Label labelDateTo;
        private Button btnSearch;
        private Label labelDatefrom;
        private Syncfusion.WinForms.Input.SfDateTimeEdit sfDateTimeFrom;
        private Syncfusion.WinForms.Input.SfDateTimeEdit sfDateTimeTo;
        private Panel panelCenter;
    }
}
