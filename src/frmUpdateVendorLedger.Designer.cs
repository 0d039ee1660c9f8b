using System.Windows.Forms;

namespace TallyZalroRen
{
    partial class frmUpdateVendorLedger
    {
        private Panel panelcenter;
        private ComboBox cmbVendorLedger;
        private Panel panelBottom;
        protected Label label2;
        private Button btnUpdateVendor;
        private Syncfusion.WinForms.Controls.SfButton btnCancel;
        protected Label label1;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdateVendorLedger));
            this.panelcenter = new System.Windows.Forms.Panel();
            this.cmbVendorLedger = new System.Windows.Forms.ComboBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUpdateVendor = new System.Windows.Forms.Button();
            this.btnCancel = new Syncfusion.WinForms.Controls.SfButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panelcenter.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelcenter
            // 
            this.panelcenter.Controls.Add(this.label1);
            this.panelcenter.Controls.Add(this.cmbVendorLedger);
            this.panelcenter.Controls.Add(this.panelBottom);
            this.panelcenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelcenter.Location = new System.Drawing.Point(0, 0);
            this.panelcenter.Name = "panelcenter";
            this.panelcenter.Size = new System.Drawing.Size(529, 398);
            this.panelcenter.TabIndex = 3;
            // 
            // cmbVendorLedger
            // 
            this.cmbVendorLedger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbVendorLedger.FormattingEnabled = true;
            this.cmbVendorLedger.Location = new System.Drawing.Point(0, 39);
            this.cmbVendorLedger.Name = "cmbVendorLedger";
            this.cmbVendorLedger.Size = new System.Drawing.Size(529, 306);
            this.cmbVendorLedger.Sorted = true;
            this.cmbVendorLedger.TabIndex = 10;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelBottom.Controls.Add(this.label2);
            this.panelBottom.Controls.Add(this.btnUpdateVendor);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 351);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(529, 47);
            this.panelBottom.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(223, 24);
            this.label2.TabIndex = 9;
            this.label2.Text = "Update Vendor Ledger";
            // 
            // btnUpdateVendor
            // 
            this.btnUpdateVendor.BackColor = System.Drawing.Color.MediumAquamarine;
            this.btnUpdateVendor.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUpdateVendor.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateVendor.Location = new System.Drawing.Point(272, 0);
            this.btnUpdateVendor.Name = "btnUpdateVendor";
            this.btnUpdateVendor.Size = new System.Drawing.Size(127, 47);
            this.btnUpdateVendor.TabIndex = 7;
            this.btnUpdateVendor.Text = "&Update";
            this.btnUpdateVendor.UseVisualStyleBackColor = false;
            this.btnUpdateVendor.Click += new System.EventHandler(this.btnUpdateVendor_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Cornsilk;
            this.btnCancel.CanApplyTheme = false;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.ImageSize = new System.Drawing.Size(32, 32);
            this.btnCancel.Location = new System.Drawing.Point(399, 0);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 47);
            this.btnCancel.Style.BackColor = System.Drawing.Color.Cornsilk;
            this.btnCancel.Style.FocusedBackColor = System.Drawing.Color.LightGray;
            this.btnCancel.Style.FocusedForeColor = System.Drawing.Color.Honeydew;
            this.btnCancel.Style.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Style.HoverBackColor = System.Drawing.Color.DarkGray;
            this.btnCancel.Style.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnCancel.Style.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.btnCancel.Style.PressedBackColor = System.Drawing.Color.Gray;
            this.btnCancel.Style.PressedForeColor = System.Drawing.Color.White;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Font = new System.Drawing.Font("Lucida Bright", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(513, 39);
            this.label1.TabIndex = 5;
            this.label1.Text = "Select Vendor Ledger";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmUpdateVendorLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(529, 398);
            this.ControlBox = false;
            this.Controls.Add(this.panelcenter);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateVendorLedger";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmUpdateVendorLedger_Load);
            this.panelcenter.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
