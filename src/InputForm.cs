/*
 * Holds shared caption and message strings for save, delete and confirmation prompts, alongside a
 * modal text-input prompt. ShowDialog builds a private InputBoxDialog, shows it modally and
 * returns the typed text, or an empty string when the dialog ends with Cancel. The dialog sizes
 * its text box, its buttons and itself from the measured size of the prompt text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TallyZalroRen
{
    class InputForm
    {
        /// <summary>
        /// Each title* field is a caption, and the msg* fields after it are the matching question,
        /// success and failure texts.
        /// </summary>
        public static readonly string titleSave = "Save";
        public static readonly string msgAskForSave = "Are you sure to save data?";
        public static readonly string msgSaveSuccess = "Data saved successfully!";
        public static readonly string msgSaveUnsuccess = "Data not saved!";

        public static readonly string titleDelete = "Delete";
        public static readonly string msgAskForDelete = "Are you sure to delete data?";
        public static readonly string msgDeleteSuccess = "Data deleted successfully!";
        public static readonly string msgDeleteUnsuccess = "Data not deleted!";

        public static readonly string titleConfirm = "Confirm";
        public static readonly string msgAskForConfirm = "Are you sure to proceed?";

        public static readonly string msgTallyLedgerNotFound = "No ledger data found in Tally.";
        public static readonly string titleAlert = "Alert..";

        public static readonly string deleted = "deleted";

        public static string ShowDialog(string prompt, string title, string defaultValue = "", int? xPos = null, int? yPos = null)
        {
            using (var inputBoxDialog = new InputBoxDialog(prompt, title, defaultValue , xPos , yPos  ))
            {
                DialogResult dialogResult = inputBoxDialog.ShowDialog();
                // Cancel comes from the Cancel button, from Esc through CancelButton, or from
                // closing the window. An OK with an empty box also returns an empty string, so
                // callers cannot tell the two apart.
                if (dialogResult.Equals(DialogResult.Cancel)) return "";
                return inputBoxDialog.Value;
            }
        }

        private class InputBoxDialog : Form
        {
            private Label _lblPrompt;
            private TextBox _txtInput;
            private Button _btnOk;
            private Button _btnCancel;
            public string Value { get { return _txtInput.Text; } }

           
            public InputBoxDialog(string prompt, string title, string defaultValue = null, int? xPos = null, int? yPos = null)
            {
                // With neither coordinate given, the dialog centres on its parent. If only one is
                // given, the other is centred on the primary monitor's working area.
                if (xPos == null && yPos == null)
                {
                    StartPosition = FormStartPosition.CenterParent;
                }
                else
                {
                    // Set position center of primary monitor  
                    StartPosition = FormStartPosition.Manual;
                    // This uses the form's size from before the resize further down. The shift by
                    // one halves the gap, so a 1920-wide area and a 300-wide form give x = 810.
                    if (xPos == null) xPos = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) >> 1;
                    if (yPos == null) yPos = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) >> 1;
                    this.Location = new Point((int)xPos, (int)yPos);
                }
               
                InitializeComponent();

                if (title == null) title = Application.ProductName;

                Text = title;
                _lblPrompt.Text = prompt;
                 
                SizeF measuredSize;
                using (Graphics graphics = this.CreateGraphics())
                    measuredSize = graphics.MeasureString(prompt, _lblPrompt.Font);
                _lblPrompt.Size = measuredSize.ToSize();
                int w = _lblPrompt.Size.Width;
                int h = _lblPrompt.Size.Height;
                _txtInput.Location = new Point(8, 30 + h);
                // The text box is at least 206 wide. A prompt measured 150 by 13 puts the box at y
                // = 43 and the buttons at y = 73, and the form becomes 168 high and 229 wide.
                var wid = w < 206 ? 206 : w;
                _txtInput.Size = new Size(wid, 21);
                _txtInput.Text = defaultValue;
                _txtInput.SelectAll();
                _txtInput.Focus();
               
                Height = 155 + h;
                Width = wid + 23;
                _btnOk.Location = new Point(8, 60 +  h);
                _btnOk.Size = new Size(100, 26);
                _btnCancel.Location = new Point(114, 60 + h);
                _btnCancel.Size =new Size( 100, 26);


            }

            /// <summary>
            /// Creates the controls with placeholder sizes that the constructor overrides
            /// afterwards. Each button's DialogResult closes the modal form with that result.
            /// </summary>
            protected void InitializeComponent()
            {
                _lblPrompt = new Label();
                _lblPrompt.Location = new Point(12, 9);
                _lblPrompt.TabIndex = 0;
                _lblPrompt.BackColor = Color.Transparent;

                _txtInput = new TextBox();
                _txtInput.Size = new Size(156, 20);
                _txtInput.TabIndex = 1;

                _btnOk = new Button();
                _btnOk.TabIndex = 2;
                _btnOk.Size = new Size(75, 26);
                _btnOk.Text = "&OK";
                _btnOk.DialogResult = DialogResult.OK;

                _btnCancel = new Button();
                _btnCancel.TabIndex = 3;
                _btnCancel.Size = new Size(75, 26);
                _btnCancel.Text = "&Cancel";
                _btnCancel.DialogResult = DialogResult.Cancel;

                AcceptButton = _btnOk;
                CancelButton = _btnCancel;

                Controls.Add(_lblPrompt);
                Controls.Add(_txtInput);
                Controls.Add(_btnOk);
                Controls.Add(_btnCancel);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
            }

        }
    }


}
