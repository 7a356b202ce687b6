/*
 * A confirmation dialog whose confirm button stays disabled until the lock toggle is checked. Each
 * toggle swaps the lock icon and enables or disables the button. ShowAndGetResult blocks until the
 * form closes and returns 1 for confirm, 2 for the close button, or -1 when the form is closed
 * another way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iResLib;
using DevExpress.XtraEditors;



    public sealed partial class LockConfirmDialog2 : XtraForm
    {
        private Int32 result = -1;

        public LockConfirmDialog2()
        {
            InitializeComponent();
            this.confirmButton.Enabled = false;
        }

        public Int32 ShowAndGetResult()
        {
            this.ShowDialog();
            return this.result;
        }

        /// <summary>
        /// Unchecking the toggle disables confirm again, so result 1 is only possible while the
        /// toggle is checked.
        /// </summary>
        private void UpdateLockState()
        {
            if (this.lockButton.Checked)
            {
                this.confirmButton.Enabled = true;
                this.lockButton.Image = iResLib.Properties.Resources.Lock_Unlock_icon;
            }
            else
            {
                this.confirmButton.Enabled = false;
                this.lockButton.Image = iResLib.Properties.Resources.Lock_Lock_icon;
            }
        }

        private void OnConfirmClick(Object sender, EventArgs e)
        {
            this.result = 1;
            base.Close();
        }

        private void OnCloseClick(Object sender, EventArgs e)
        {
            this.result = 2;
            base.Close();
        }

        private void OnLockCheckedChanged(Object sender, EventArgs e)
        {
            this.UpdateLockState();
        }
    }
