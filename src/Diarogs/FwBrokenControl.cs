/*
 * Page shown for a device answering with the bootloader prompt: Repair moves the dialog to the
 * model entry page and disposes this page, while Cancel closes the whole dialog.
 */
using System;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class FwBrokenControl : UserControl
    {
        public FwBrokenControl()
        {
            InitializeComponent();
        }

        private void fwUpdateButton_Click(object sender, EventArgs e)
        {
            ((DiarogForm)ParentForm).ShowPage(DialogPageIndex.FwBrokenEnterSerial);
            this.Dispose(true);
        }

        private void connectionCanceleButton_Click(object sender, EventArgs e)
        {
            ParentForm?.Dispose();
        }
    }
}
