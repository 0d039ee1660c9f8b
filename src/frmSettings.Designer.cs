using System.Windows.Forms;

namespace TallyZalroRen
{
    partial class frmSettings
    {
        private Label lblTitle;
        private Label lblTallyUrl;
        private TextBox txtTallyUrl;
        private Label lblCompanyName;
        private TextBox txtCompanyName;
        private Label lblEducationMode;
        private CheckBox chkEducationMode;
        private Label lblAddressLine1;
        private TextBox txtAddressLine1;
        private Label lblAddressLine2;
        private TextBox txtAddressLine2;
        private Button btnSave;
        private Button btnClose;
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTallyUrl = new System.Windows.Forms.Label();
            this.txtTallyUrl = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblEducationMode = new System.Windows.Forms.Label();
            this.chkEducationMode = new System.Windows.Forms.CheckBox();
            this.lblAddressLine1 = new System.Windows.Forms.Label();
            this.txtAddressLine1 = new System.Windows.Forms.TextBox();
            this.lblAddressLine2 = new System.Windows.Forms.Label();
            this.txtAddressLine2 = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(470, 40);
            this.lblTitle.Text = "Setting";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTallyUrl
            // 
            this.lblTallyUrl.Location = new System.Drawing.Point(20, 62);
            this.lblTallyUrl.Name = "lblTallyUrl";
            this.lblTallyUrl.Size = new System.Drawing.Size(110, 20);
            this.lblTallyUrl.Text = "Tally URL";
            // 
            // txtTallyUrl
            // 
            this.txtTallyUrl.Location = new System.Drawing.Point(140, 60);
            this.txtTallyUrl.Name = "txtTallyUrl";
            this.txtTallyUrl.Size = new System.Drawing.Size(300, 20);
            this.txtTallyUrl.TabIndex = 0;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Location = new System.Drawing.Point(20, 97);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(110, 20);
            this.lblCompanyName.Text = "Company Name";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(140, 95);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(300, 20);
            this.txtCompanyName.TabIndex = 1;
            // 
            // lblEducationMode
            // 
            this.lblEducationMode.Location = new System.Drawing.Point(20, 132);
            this.lblEducationMode.Name = "lblEducationMode";
            this.lblEducationMode.Size = new System.Drawing.Size(110, 20);
            this.lblEducationMode.Text = "Education Mode";
            // 
            // chkEducationMode
            // 
            this.chkEducationMode.Location = new System.Drawing.Point(140, 130);
            this.chkEducationMode.Name = "chkEducationMode";
            this.chkEducationMode.Size = new System.Drawing.Size(300, 20);
            this.chkEducationMode.TabIndex = 2;
            // 
            // lblAddressLine1
            // 
            this.lblAddressLine1.Location = new System.Drawing.Point(20, 167);
            this.lblAddressLine1.Name = "lblAddressLine1";
            this.lblAddressLine1.Size = new System.Drawing.Size(110, 20);
            this.lblAddressLine1.Text = "Address Line 1";
            // 
            // txtAddressLine1
            // 
            this.txtAddressLine1.Location = new System.Drawing.Point(140, 165);
            this.txtAddressLine1.Name = "txtAddressLine1";
            this.txtAddressLine1.Size = new System.Drawing.Size(300, 20);
            this.txtAddressLine1.TabIndex = 3;
            // 
            // lblAddressLine2
            // 
            this.lblAddressLine2.Location = new System.Drawing.Point(20, 202);
            this.lblAddressLine2.Name = "lblAddressLine2";
            this.lblAddressLine2.Size = new System.Drawing.Size(110, 20);
            this.lblAddressLine2.Text = "Address Line 2";
            // 
            // txtAddressLine2
            // 
            this.txtAddressLine2.Location = new System.Drawing.Point(140, 200);
            this.txtAddressLine2.Name = "txtAddressLine2";
            this.txtAddressLine2.Size = new System.Drawing.Size(300, 20);
            this.txtAddressLine2.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.MediumAquamarine;
            this.btnSave.Location = new System.Drawing.Point(230, 245);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Cornsilk;
            this.btnClose.Location = new System.Drawing.Point(340, 245);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 295);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtAddressLine2);
            this.Controls.Add(this.lblAddressLine2);
            this.Controls.Add(this.txtAddressLine1);
            this.Controls.Add(this.lblAddressLine1);
            this.Controls.Add(this.chkEducationMode);
            this.Controls.Add(this.lblEducationMode);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.txtTallyUrl);
            this.Controls.Add(this.lblTallyUrl);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
