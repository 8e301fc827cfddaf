/*
 * Asks for the model number when it could not be read from the device. A valid entry is stored in
 * MainForm.ModelNumber and the dialog moves on to the update page; an invalid entry shows a hint
 * and returns focus to the text box.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class FwBrokenEnterSerial : UserControl
    {
        public FwBrokenEnterSerial()
        {
            InitializeComponent();
        }

        private void FwBrokenEnterSerial_Load(object sender, EventArgs e)
        {
            serialNumTextBox.Focus();
        }

        private void FwUpdateButton_Click(object sender, EventArgs e)
        {
            // The whole text must have the form "11S-BXE", three digits and an optional "-"
            // suffix, as it is stored. The underscore form is rejected.
            if (Regex.IsMatch(serialNumTextBox.Text, @"^11S-BXE\d{3}(-.*|)$"))
            {
                MainForm.ModelNumber = serialNumTextBox.Text;
                
                ((DiarogForm)ParentForm).ShowPage(DialogPageIndex.FwUpdate);
                this.Dispose(true);
                return;
            }

            // The page stays open so the entry can be corrected and submitted again.
            MessageBox.Show("型番は銘板シールにある11S-から始まる文字列です。", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            serialNumTextBox.Focus();
        }

        private void ConnectionCanceleButton_Click(object sender, EventArgs e)
        {
            ParentForm?.Dispose();
        }
    }
}
