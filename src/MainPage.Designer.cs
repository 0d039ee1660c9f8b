namespace TallyZalroRen
{
    partial class MainPage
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPage));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnExit = new Syncfusion.WinForms.Controls.SfButton();
            this.lblDalvolixCompanyAddress = new System.Windows.Forms.Label();
            this.lblDalvolixCompanyName = new System.Windows.Forms.Label();
            this.picTallyStatusRed = new System.Windows.Forms.PictureBox();
            this.picTallyStatusGreen = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelBottomLeft = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblFooter = new System.Windows.Forms.Label();
            this.btnPurchaseSetting = new Syncfusion.WinForms.Controls.SfButton();
            this.btnSaleSetting = new Syncfusion.WinForms.Controls.SfButton();
            this.btnSetting = new Syncfusion.WinForms.Controls.SfButton();
            this.ribbonControlAdv1 = new Syncfusion.Windows.Forms.Tools.RibbonControlAdv();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblCompanyAddress = new System.Windows.Forms.Label();
            this.lblProjectTitle = new System.Windows.Forms.Label();
            this.btnUpdateTallyLedgers = new Syncfusion.WinForms.Controls.SfButton();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.DataGridTallyData = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.panelgridTallybottom = new System.Windows.Forms.Panel();
            this.lblCountTallyData = new System.Windows.Forms.Label();
            this.sfTallyDataPager = new Syncfusion.WinForms.DataPager.SfDataPager();
            this.numericUpDownTally = new System.Windows.Forms.NumericUpDown();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnRefreshTallyData = new System.Windows.Forms.Button();
            this.labletallydata = new System.Windows.Forms.Label();
            this.panelRight = new System.Windows.Forms.Panel();
            this.sfDataAPIGrid = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.panelgridDataAPI = new System.Windows.Forms.Panel();
            this.sfDataAPIPager = new Syncfusion.WinForms.DataPager.SfDataPager();
            this.numericUpDownDataAPI = new System.Windows.Forms.NumericUpDown();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnRefreshDataAPI = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.btnPurchaseReturnBill = new Syncfusion.WinForms.Controls.SfButton();
            this.btnSaleReturnBill = new Syncfusion.WinForms.Controls.SfButton();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTallyStatusRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTallyStatusGreen)).BeginInit();
            this.panelBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlAdv1)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridTallyData)).BeginInit();
            this.panelgridTallybottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTally)).BeginInit();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataAPIGrid)).BeginInit();
            this.panelgridDataAPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataAPI)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelBottom.Controls.Add(this.btnExit);
            this.panelBottom.Controls.Add(this.lblDalvolixCompanyAddress);
            this.panelBottom.Controls.Add(this.lblDalvolixCompanyName);
            this.panelBottom.Controls.Add(this.picTallyStatusRed);
            this.panelBottom.Controls.Add(this.picTallyStatusGreen);
            this.panelBottom.Controls.Add(this.label2);
            this.panelBottom.Controls.Add(this.panelBottomLeft);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 512);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1287, 44);
            this.panelBottom.TabIndex = 12;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Font = new System.Drawing.Font("Gabriola", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.Red;
            this.btnExit.ImageSize = new System.Drawing.Size(32, 32);
            this.btnExit.Location = new System.Drawing.Point(1192, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(95, 44);
            this.btnExit.Style.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.Style.DisabledImage = ((System.Drawing.Image)(resources.GetObject("resource.DisabledImage")));
            this.btnExit.Style.FocusedBackColor = System.Drawing.SystemColors.Info;
            this.btnExit.Style.FocusedForeColor = System.Drawing.Color.Black;
            this.btnExit.Style.ForeColor = System.Drawing.Color.Red;
            this.btnExit.Style.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.btnExit.Style.PressedBackColor = System.Drawing.Color.White;
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "&Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblDalvolixCompanyAddress
            // 
            this.lblDalvolixCompanyAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblDalvolixCompanyAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblDalvolixCompanyAddress.ForeColor = System.Drawing.Color.Black;
            this.lblDalvolixCompanyAddress.Location = new System.Drawing.Point(749, 23);
            this.lblDalvolixCompanyAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDalvolixCompanyAddress.Name = "lblDalvolixCompanyAddress";
            this.lblDalvolixCompanyAddress.Size = new System.Drawing.Size(442, 22);
            this.lblDalvolixCompanyAddress.TabIndex = 16;
            this.lblDalvolixCompanyAddress.Text = "Unit 1, Example House, Sample Road, Springfield 000000";
            this.lblDalvolixCompanyAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDalvolixCompanyName
            // 
            this.lblDalvolixCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.lblDalvolixCompanyName.Font = new System.Drawing.Font("Algerian", 14F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.lblDalvolixCompanyName.ForeColor = System.Drawing.Color.Black;
            this.lblDalvolixCompanyName.Location = new System.Drawing.Point(847, 2);
            this.lblDalvolixCompanyName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDalvolixCompanyName.Name = "lblDalvolixCompanyName";
            this.lblDalvolixCompanyName.Size = new System.Drawing.Size(345, 21);
            this.lblDalvolixCompanyName.TabIndex = 15;
            this.lblDalvolixCompanyName.Text = "DALVOLIX Technologies (P) LTD";
            this.lblDalvolixCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picTallyStatusRed
            // 
            this.picTallyStatusRed.BackColor = System.Drawing.Color.Transparent;
            this.picTallyStatusRed.Dock = System.Windows.Forms.DockStyle.Left;
            this.picTallyStatusRed.Image = ((System.Drawing.Image)(resources.GetObject("picTallyStatusRed.Image")));
            this.picTallyStatusRed.Location = new System.Drawing.Point(622, 0);
            this.picTallyStatusRed.Name = "picTallyStatusRed";
            this.picTallyStatusRed.Size = new System.Drawing.Size(43, 44);
            this.picTallyStatusRed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTallyStatusRed.TabIndex = 14;
            this.picTallyStatusRed.TabStop = false;
            this.picTallyStatusRed.Visible = false;
            // 
            // picTallyStatusGreen
            // 
            this.picTallyStatusGreen.BackColor = System.Drawing.Color.Transparent;
            this.picTallyStatusGreen.Dock = System.Windows.Forms.DockStyle.Left;
            this.picTallyStatusGreen.ErrorImage = ((System.Drawing.Image)(resources.GetObject("picTallyStatusGreen.ErrorImage")));
            this.picTallyStatusGreen.Image = ((System.Drawing.Image)(resources.GetObject("picTallyStatusGreen.Image")));
            this.picTallyStatusGreen.Location = new System.Drawing.Point(579, 0);
            this.picTallyStatusGreen.Name = "picTallyStatusGreen";
            this.picTallyStatusGreen.Size = new System.Drawing.Size(43, 44);
            this.picTallyStatusGreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTallyStatusGreen.TabIndex = 13;
            this.picTallyStatusGreen.TabStop = false;
            this.picTallyStatusGreen.Visible = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("Algerian", 20F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(363, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(216, 44);
            this.label2.TabIndex = 12;
            this.label2.Text = "Tally Status :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.BackColor = System.Drawing.Color.Transparent;
            this.panelBottomLeft.Controls.Add(this.lblVersion);
            this.panelBottomLeft.Controls.Add(this.lblFooter);
            this.panelBottomLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBottomLeft.Location = new System.Drawing.Point(0, 0);
            this.panelBottomLeft.Margin = new System.Windows.Forms.Padding(2);
            this.panelBottomLeft.Name = "panelBottomLeft";
            this.panelBottomLeft.Size = new System.Drawing.Size(363, 44);
            this.panelBottomLeft.TabIndex = 7;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblVersion.ForeColor = System.Drawing.Color.Black;
            this.lblVersion.Location = new System.Drawing.Point(0, 22);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(363, 22);
            this.lblVersion.TabIndex = 4;
            this.lblVersion.Text = "Version 1.0.1 | Release Date: 23.05.2025";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFooter
            // 
            this.lblFooter.AutoSize = true;
            this.lblFooter.BackColor = System.Drawing.Color.Transparent;
            this.lblFooter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblFooter.ForeColor = System.Drawing.Color.Black;
            this.lblFooter.Location = new System.Drawing.Point(0, 0);
            this.lblFooter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(59, 17);
            this.lblFooter.TabIndex = 7;
            this.lblFooter.Text = "Status:";
            this.lblFooter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPurchaseSetting
            // 
            this.btnPurchaseSetting.BackColor = System.Drawing.Color.DarkCyan;
            this.btnPurchaseSetting.Font = new System.Drawing.Font("Gabriola", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPurchaseSetting.ForeColor = System.Drawing.Color.White;
            this.btnPurchaseSetting.Location = new System.Drawing.Point(494, 4);
            this.btnPurchaseSetting.Name = "btnPurchaseSetting";
            this.btnPurchaseSetting.Size = new System.Drawing.Size(220, 50);
            this.btnPurchaseSetting.Style.BackColor = System.Drawing.Color.DarkCyan;
            this.btnPurchaseSetting.Style.ForeColor = System.Drawing.Color.White;
            this.btnPurchaseSetting.TabIndex = 7;
            this.btnPurchaseSetting.Text = "Purchase &Voucher";
            this.btnPurchaseSetting.UseVisualStyleBackColor = false;
            this.btnPurchaseSetting.Click += new System.EventHandler(this.btnPurchaseSetting_Click);
            // 
            // btnSaleSetting
            // 
            this.btnSaleSetting.BackColor = System.Drawing.Color.MediumAquamarine;
            this.btnSaleSetting.Font = new System.Drawing.Font("Gabriola", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaleSetting.ForeColor = System.Drawing.Color.White;
            this.btnSaleSetting.Location = new System.Drawing.Point(720, 4);
            this.btnSaleSetting.Name = "btnSaleSetting";
            this.btnSaleSetting.Size = new System.Drawing.Size(220, 50);
            this.btnSaleSetting.Style.BackColor = System.Drawing.Color.MediumAquamarine;
            this.btnSaleSetting.Style.ForeColor = System.Drawing.Color.White;
            this.btnSaleSetting.TabIndex = 8;
            this.btnSaleSetting.Text = "Sale &Voucher";
            this.btnSaleSetting.UseVisualStyleBackColor = false;
            this.btnSaleSetting.Click += new System.EventHandler(this.btnSaleSetting_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.SlateGray;
            this.btnSetting.Font = new System.Drawing.Font("Gabriola", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetting.ForeColor = System.Drawing.Color.White;
            this.btnSetting.Location = new System.Drawing.Point(42, 4);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(220, 50);
            this.btnSetting.Style.BackColor = System.Drawing.Color.SlateGray;
            this.btnSetting.Style.ForeColor = System.Drawing.Color.White;
            this.btnSetting.TabIndex = 9;
            this.btnSetting.Text = "&Setting";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // ribbonControlAdv1
            // 
            this.ribbonControlAdv1.Dock = Syncfusion.Windows.Forms.Tools.DockStyleEx.Top;
            this.ribbonControlAdv1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ribbonControlAdv1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControlAdv1.MenuButtonFont = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ribbonControlAdv1.MenuButtonText = "";
            this.ribbonControlAdv1.MenuColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.ribbonControlAdv1.Name = "ribbonControlAdv1";
            this.ribbonControlAdv1.OfficeColorScheme = Syncfusion.Windows.Forms.Tools.ToolStripEx.ColorScheme.Managed;
            // 
            // ribbonControlAdv1.OfficeMenu
            // 
            this.ribbonControlAdv1.OfficeMenu.Name = "";
            this.ribbonControlAdv1.OfficeMenu.ShowItemToolTips = true;
            this.ribbonControlAdv1.OfficeMenu.Site = null;
            this.ribbonControlAdv1.OfficeMenu.Size = new System.Drawing.Size(12, 65);
            this.ribbonControlAdv1.QuickPanelImageLayout = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ribbonControlAdv1.QuickPanelVisible = false;
            this.ribbonControlAdv1.RibbonHeaderImage = Syncfusion.Windows.Forms.Tools.RibbonHeaderImage.None;
            this.ribbonControlAdv1.SelectedTab = null;
            this.ribbonControlAdv1.ShowRibbonDisplayOptionButton = true;
            this.ribbonControlAdv1.Size = new System.Drawing.Size(1287, 130);
            this.ribbonControlAdv1.SystemText.QuickAccessDialogDropDownName = "Start menu";
            this.ribbonControlAdv1.SystemText.RenameDisplayLabelText = "&Display Name:";
            this.ribbonControlAdv1.TabIndex = 6;
            this.ribbonControlAdv1.Text = "ribbonControlAdv1";
            this.ribbonControlAdv1.ThemeStyle.MoreCommandsStyle.PropertyGridViewBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelTop.Controls.Add(this.panelTopLeft);
            this.panelTop.Controls.Add(this.lblProjectTitle);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 130);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1287, 71);
            this.panelTop.TabIndex = 8;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.Controls.Add(this.lblCompanyName);
            this.panelTopLeft.Controls.Add(this.lblCompanyAddress);
            this.panelTopLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTopLeft.Location = new System.Drawing.Point(0, 0);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(769, 71);
            this.panelTopLeft.TabIndex = 6;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCompanyName.Font = new System.Drawing.Font("Modern No. 20", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyName.ForeColor = System.Drawing.Color.Black;
            this.lblCompanyName.Location = new System.Drawing.Point(0, 0);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(769, 42);
            this.lblCompanyName.TabIndex = 2;
            this.lblCompanyName.Text = "Sample Traders Pvt. Ltd.";
            this.lblCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCompanyAddress
            // 
            this.lblCompanyAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCompanyAddress.Font = new System.Drawing.Font("Bell MT", 13F);
            this.lblCompanyAddress.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblCompanyAddress.Location = new System.Drawing.Point(0, 42);
            this.lblCompanyAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCompanyAddress.Name = "lblCompanyAddress";
            this.lblCompanyAddress.Size = new System.Drawing.Size(769, 29);
            this.lblCompanyAddress.TabIndex = 4;
            this.lblCompanyAddress.Text = "Shop 1, Example Market, Sample Lane, Springfield - 000000, INDIA";
            this.lblCompanyAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProjectTitle
            // 
            this.lblProjectTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectTitle.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblProjectTitle.Font = new System.Drawing.Font("Algerian", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjectTitle.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblProjectTitle.Location = new System.Drawing.Point(851, 0);
            this.lblProjectTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblProjectTitle.Name = "lblProjectTitle";
            this.lblProjectTitle.Size = new System.Drawing.Size(436, 71);
            this.lblProjectTitle.TabIndex = 5;
            this.lblProjectTitle.Text = "ZalroRen Tally Utility";
            this.lblProjectTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnUpdateTallyLedgers
            // 
            this.btnUpdateTallyLedgers.BackColor = System.Drawing.Color.DarkCyan;
            this.btnUpdateTallyLedgers.Font = new System.Drawing.Font("Gabriola", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateTallyLedgers.ForeColor = System.Drawing.Color.White;
            this.btnUpdateTallyLedgers.ImageSize = new System.Drawing.Size(32, 32);
            this.btnUpdateTallyLedgers.Location = new System.Drawing.Point(268, 4);
            this.btnUpdateTallyLedgers.Name = "btnUpdateTallyLedgers";
            this.btnUpdateTallyLedgers.Size = new System.Drawing.Size(220, 50);
            this.btnUpdateTallyLedgers.Style.BackColor = System.Drawing.Color.DarkCyan;
            this.btnUpdateTallyLedgers.Style.DisabledImage = ((System.Drawing.Image)(resources.GetObject("resource.DisabledImage1")));
            this.btnUpdateTallyLedgers.Style.FocusedForeColor = System.Drawing.Color.DarkCyan;
            this.btnUpdateTallyLedgers.Style.ForeColor = System.Drawing.Color.White;
            this.btnUpdateTallyLedgers.TabIndex = 11;
            this.btnUpdateTallyLedgers.Text = "&Update Tally Ledgers";
            this.btnUpdateTallyLedgers.UseVisualStyleBackColor = false;
            this.btnUpdateTallyLedgers.Click += new System.EventHandler(this.btnUpdateTallyLedgers_Click);
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.PapayaWhip;
            this.panelLeft.Controls.Add(this.DataGridTallyData);
            this.panelLeft.Controls.Add(this.panelgridTallybottom);
            this.panelLeft.Controls.Add(this.btnRefreshTallyData);
            this.panelLeft.Controls.Add(this.labletallydata);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 201);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(646, 311);
            this.panelLeft.TabIndex = 0;
            // 
            // DataGridTallyData
            // 
            this.DataGridTallyData.AccessibleName = "Table";
            this.DataGridTallyData.AllowDeleting = true;
            this.DataGridTallyData.AllowDraggingColumns = true;
            this.DataGridTallyData.AllowDrop = true;
            this.DataGridTallyData.AllowEditing = false;
            this.DataGridTallyData.AllowFiltering = true;
            this.DataGridTallyData.AllowResizingColumns = true;
            this.DataGridTallyData.AllowResizingHiddenColumns = true;
            this.DataGridTallyData.AllowSelectionOnMouseDown = true;
            this.DataGridTallyData.AllowStandardTab = true;
            this.DataGridTallyData.AllowTriStateSorting = true;
            this.DataGridTallyData.AutoFitGroupDropAreaItem = true;
            this.DataGridTallyData.AutoGenerateColumnsForCustomType = true;
            this.DataGridTallyData.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.DataGridTallyData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridTallyData.Location = new System.Drawing.Point(0, 40);
            this.DataGridTallyData.Name = "DataGridTallyData";
            this.DataGridTallyData.PreviewRowHeight = 35;
            this.DataGridTallyData.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Extended;
            this.DataGridTallyData.Size = new System.Drawing.Size(646, 225);
            this.DataGridTallyData.TabIndex = 7;
            this.DataGridTallyData.Text = "sfDataGrid1";
            // 
            // panelgridTallybottom
            // 
            this.panelgridTallybottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelgridTallybottom.Controls.Add(this.lblCountTallyData);
            this.panelgridTallybottom.Controls.Add(this.sfTallyDataPager);
            this.panelgridTallybottom.Controls.Add(this.numericUpDownTally);
            this.panelgridTallybottom.Controls.Add(this.progressBar);
            this.panelgridTallybottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelgridTallybottom.Location = new System.Drawing.Point(0, 265);
            this.panelgridTallybottom.Name = "panelgridTallybottom";
            this.panelgridTallybottom.Size = new System.Drawing.Size(646, 46);
            this.panelgridTallybottom.TabIndex = 5;
            // 
            // lblCountTallyData
            // 
            this.lblCountTallyData.AutoSize = true;
            this.lblCountTallyData.BackColor = System.Drawing.SystemColors.Control;
            this.lblCountTallyData.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountTallyData.Location = new System.Drawing.Point(82, 2);
            this.lblCountTallyData.Name = "lblCountTallyData";
            this.lblCountTallyData.Size = new System.Drawing.Size(0, 22);
            this.lblCountTallyData.TabIndex = 3;
            // 
            // sfTallyDataPager
            // 
            this.sfTallyDataPager.AccessibleName = "DataPager";
            this.sfTallyDataPager.CanOverrideStyle = true;
            this.sfTallyDataPager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfTallyDataPager.Location = new System.Drawing.Point(214, 0);
            this.sfTallyDataPager.Name = "sfTallyDataPager";
            this.sfTallyDataPager.Size = new System.Drawing.Size(430, 44);
            this.sfTallyDataPager.TabIndex = 2;
            this.sfTallyDataPager.Text = "sfDataPager1";
            // 
            // numericUpDownTally
            // 
            this.numericUpDownTally.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDownTally.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownTally.Location = new System.Drawing.Point(41, 0);
            this.numericUpDownTally.Name = "numericUpDownTally";
            this.numericUpDownTally.ReadOnly = true;
            this.numericUpDownTally.Size = new System.Drawing.Size(173, 27);
            this.numericUpDownTally.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.progressBar.Location = new System.Drawing.Point(0, 0);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(41, 44);
            this.progressBar.TabIndex = 0;
            this.progressBar.Visible = false;
            // 
            // btnRefreshTallyData
            // 
            this.btnRefreshTallyData.BackColor = System.Drawing.Color.AntiqueWhite;
            this.btnRefreshTallyData.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshTallyData.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshTallyData.Image")));
            this.btnRefreshTallyData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefreshTallyData.Location = new System.Drawing.Point(0, 0);
            this.btnRefreshTallyData.Name = "btnRefreshTallyData";
            this.btnRefreshTallyData.Size = new System.Drawing.Size(104, 40);
            this.btnRefreshTallyData.TabIndex = 4;
            this.btnRefreshTallyData.Text = "Refresh ";
            this.btnRefreshTallyData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefreshTallyData.UseVisualStyleBackColor = false;
            this.btnRefreshTallyData.Click += new System.EventHandler(this.btnRefreshTallyData_Click);
            // 
            // labletallydata
            // 
            this.labletallydata.BackColor = System.Drawing.Color.CadetBlue;
            this.labletallydata.Dock = System.Windows.Forms.DockStyle.Top;
            this.labletallydata.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labletallydata.Location = new System.Drawing.Point(0, 0);
            this.labletallydata.Name = "labletallydata";
            this.labletallydata.Size = new System.Drawing.Size(646, 40);
            this.labletallydata.TabIndex = 3;
            this.labletallydata.Text = "Tally Data";
            this.labletallydata.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.Beige;
            this.panelRight.Controls.Add(this.sfDataAPIGrid);
            this.panelRight.Controls.Add(this.panelgridDataAPI);
            this.panelRight.Controls.Add(this.btnRefreshDataAPI);
            this.panelRight.Controls.Add(this.label1);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(671, 201);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(616, 311);
            this.panelRight.TabIndex = 1;
            // 
            // sfDataAPIGrid
            // 
            this.sfDataAPIGrid.AccessibleName = "Table";
            this.sfDataAPIGrid.AllowDeleting = true;
            this.sfDataAPIGrid.AllowDraggingColumns = true;
            this.sfDataAPIGrid.AllowDrop = true;
            this.sfDataAPIGrid.AllowEditing = false;
            this.sfDataAPIGrid.AllowFiltering = true;
            this.sfDataAPIGrid.AllowResizingColumns = true;
            this.sfDataAPIGrid.AllowResizingHiddenColumns = true;
            this.sfDataAPIGrid.AllowSelectionOnMouseDown = true;
            this.sfDataAPIGrid.AllowStandardTab = true;
            this.sfDataAPIGrid.AllowTriStateSorting = true;
            this.sfDataAPIGrid.AutoFitGroupDropAreaItem = true;
            this.sfDataAPIGrid.AutoGenerateColumnsForCustomType = true;
            this.sfDataAPIGrid.BackColor = System.Drawing.Color.LemonChiffon;
            this.sfDataAPIGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataAPIGrid.Location = new System.Drawing.Point(0, 40);
            this.sfDataAPIGrid.Name = "sfDataAPIGrid";
            this.sfDataAPIGrid.PreviewRowHeight = 35;
            this.sfDataAPIGrid.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Extended;
            this.sfDataAPIGrid.Size = new System.Drawing.Size(616, 225);
            this.sfDataAPIGrid.TabIndex = 7;
            this.sfDataAPIGrid.Text = "sfDataGrid1";
            // 
            // panelgridDataAPI
            // 
            this.panelgridDataAPI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelgridDataAPI.Controls.Add(this.sfDataAPIPager);
            this.panelgridDataAPI.Controls.Add(this.numericUpDownDataAPI);
            this.panelgridDataAPI.Controls.Add(this.progressBar1);
            this.panelgridDataAPI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelgridDataAPI.Location = new System.Drawing.Point(0, 265);
            this.panelgridDataAPI.Name = "panelgridDataAPI";
            this.panelgridDataAPI.Size = new System.Drawing.Size(616, 46);
            this.panelgridDataAPI.TabIndex = 6;
            // 
            // sfDataAPIPager
            // 
            this.sfDataAPIPager.AccessibleName = "DataPager";
            this.sfDataAPIPager.CanOverrideStyle = true;
            this.sfDataAPIPager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataAPIPager.Location = new System.Drawing.Point(214, 0);
            this.sfDataAPIPager.Name = "sfDataAPIPager";
            this.sfDataAPIPager.Size = new System.Drawing.Size(400, 44);
            this.sfDataAPIPager.TabIndex = 2;
            this.sfDataAPIPager.Text = "sfDataPager1";
            // 
            // numericUpDownDataAPI
            // 
            this.numericUpDownDataAPI.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericUpDownDataAPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownDataAPI.ForeColor = System.Drawing.SystemColors.WindowText;
            this.numericUpDownDataAPI.Location = new System.Drawing.Point(41, 0);
            this.numericUpDownDataAPI.Name = "numericUpDownDataAPI";
            this.numericUpDownDataAPI.ReadOnly = true;
            this.numericUpDownDataAPI.Size = new System.Drawing.Size(173, 27);
            this.numericUpDownDataAPI.TabIndex = 1;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(41, 44);
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Visible = false;
            // 
            // btnRefreshDataAPI
            // 
            this.btnRefreshDataAPI.BackColor = System.Drawing.Color.AntiqueWhite;
            this.btnRefreshDataAPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshDataAPI.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshDataAPI.Image")));
            this.btnRefreshDataAPI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefreshDataAPI.Location = new System.Drawing.Point(1, 0);
            this.btnRefreshDataAPI.Name = "btnRefreshDataAPI";
            this.btnRefreshDataAPI.Size = new System.Drawing.Size(104, 40);
            this.btnRefreshDataAPI.TabIndex = 5;
            this.btnRefreshDataAPI.Text = "Refresh ";
            this.btnRefreshDataAPI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefreshDataAPI.UseVisualStyleBackColor = false;
            this.btnRefreshDataAPI.Click += new System.EventHandler(this.btnRefreshDataAPI_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.CadetBlue;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(616, 40);
            this.label1.TabIndex = 3;
            this.label1.Text = "API Data ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCenter
            // 
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(0, 201);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(1287, 311);
            this.panelCenter.TabIndex = 14;
            // 
            // btnPurchaseReturnBill
            // 
            this.btnPurchaseReturnBill.BackColor = System.Drawing.Color.DarkCyan;
            this.btnPurchaseReturnBill.Font = new System.Drawing.Font("Gabriola", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPurchaseReturnBill.ForeColor = System.Drawing.Color.White;
            this.btnPurchaseReturnBill.Location = new System.Drawing.Point(946, 4);
            this.btnPurchaseReturnBill.Name = "btnPurchaseReturnBill";
            this.btnPurchaseReturnBill.Size = new System.Drawing.Size(220, 50);
            this.btnPurchaseReturnBill.Style.BackColor = System.Drawing.Color.DarkCyan;
            this.btnPurchaseReturnBill.Style.ForeColor = System.Drawing.Color.White;
            this.btnPurchaseReturnBill.TabIndex = 16;
            this.btnPurchaseReturnBill.Text = "Purchase Return &Voucher";
            this.btnPurchaseReturnBill.UseVisualStyleBackColor = false;
            this.btnPurchaseReturnBill.Click += new System.EventHandler(this.btnPurchaseReturnBill_Click);
            // 
            // btnSaleReturnBill
            // 
            this.btnSaleReturnBill.BackColor = System.Drawing.Color.MediumAquamarine;
            this.btnSaleReturnBill.Font = new System.Drawing.Font("Gabriola", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaleReturnBill.ForeColor = System.Drawing.Color.White;
            this.btnSaleReturnBill.Location = new System.Drawing.Point(42, 60);
            this.btnSaleReturnBill.Name = "btnSaleReturnBill";
            this.btnSaleReturnBill.Size = new System.Drawing.Size(220, 55);
            this.btnSaleReturnBill.Style.BackColor = System.Drawing.Color.MediumAquamarine;
            this.btnSaleReturnBill.Style.ForeColor = System.Drawing.Color.White;
            this.btnSaleReturnBill.TabIndex = 18;
            this.btnSaleReturnBill.Text = "Sale Return &Voucher";
            this.btnSaleReturnBill.UseVisualStyleBackColor = false;
            this.btnSaleReturnBill.Click += new System.EventHandler(this.btnSaleReturnBill_Click);
            // 
            // MainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1287, 556);
            this.Controls.Add(this.btnSaleReturnBill);
            this.Controls.Add(this.btnPurchaseReturnBill);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.btnSaleSetting);
            this.Controls.Add(this.btnUpdateTallyLedgers);
            this.Controls.Add(this.btnPurchaseSetting);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.ribbonControlAdv1);
            this.IsMdiContainer = true;
            this.Name = "MainPage";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainPage_FormClosing);
            this.Load += new System.EventHandler(this.MainPage_Load);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTallyStatusRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTallyStatusGreen)).EndInit();
            this.panelBottomLeft.ResumeLayout(false);
            this.panelBottomLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlAdv1)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTopLeft.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridTallyData)).EndInit();
            this.panelgridTallybottom.ResumeLayout(false);
            this.panelgridTallybottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTally)).EndInit();
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sfDataAPIGrid)).EndInit();
            this.panelgridDataAPI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataAPI)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBottom;
        private Syncfusion.WinForms.Controls.SfButton btnSetting;
        private Syncfusion.WinForms.Controls.SfButton btnSaleSetting;
        private Syncfusion.WinForms.Controls.SfButton btnPurchaseSetting;
        private Syncfusion.Windows.Forms.Tools.RibbonControlAdv ribbonControlAdv1;
        private System.Windows.Forms.Panel panelTop;
        private Syncfusion.WinForms.Controls.SfButton btnUpdateTallyLedgers;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblCompanyAddress;
        private System.Windows.Forms.Label lblProjectTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelBottomLeft;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblFooter;
        private System.Windows.Forms.Label lblDalvolixCompanyAddress;
        private System.Windows.Forms.Label lblDalvolixCompanyName;
        private System.Windows.Forms.PictureBox picTallyStatusRed;
        private System.Windows.Forms.PictureBox picTallyStatusGreen;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Label labletallydata;
        private System.Windows.Forms.Button btnRefreshTallyData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRefreshDataAPI;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.Panel panelgridTallybottom;
        private System.Windows.Forms.NumericUpDown numericUpDownTally;
        private System.Windows.Forms.ProgressBar progressBar;
        private Syncfusion.WinForms.DataPager.SfDataPager sfTallyDataPager;
        private System.Windows.Forms.Panel panelgridDataAPI;
        private Syncfusion.WinForms.DataPager.SfDataPager sfDataAPIPager;
        private System.Windows.Forms.NumericUpDown numericUpDownDataAPI;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Syncfusion.WinForms.DataGrid.SfDataGrid DataGridTallyData;
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataAPIGrid;
        private System.Windows.Forms.Label lblCountTallyData;
        private Syncfusion.WinForms.Controls.SfButton btnExit;
        private System.Windows.Forms.Panel panelTopLeft;
        private Syncfusion.WinForms.Controls.SfButton btnPurchaseReturnBill;
        private Syncfusion.WinForms.Controls.SfButton btnSaleReturnBill;
    }
}
