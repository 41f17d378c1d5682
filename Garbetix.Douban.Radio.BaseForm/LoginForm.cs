/*
 * A three-button dialog built in code, whose texts are set by RefreshLanguage. The constructor
 * calls it once the controls exist, and a caller can call it again on a kept instance after the
 * language changes. The pressed button's DialogResult is the answer.
 */
using System.Windows.Forms;

namespace Garbetix.Douban.Radio.BaseForm
{
    /// <summary>
    /// Asked when a logged-in account logs in: OK logs in again, Yes logs out fully first, Cancel
    /// keeps the account.
    /// </summary>
    public class LoginForm : Form
    {
        private readonly Label labelMessage = new Label { AutoSize = false, Dock = DockStyle.Top, Height = 48, Padding = new Padding(8) };
        private readonly Button buttonRelogin = new Button { DialogResult = DialogResult.OK, AutoSize = true };
        private readonly Button buttonSwitch = new Button { DialogResult = DialogResult.Yes, AutoSize = true };
        private readonly Button buttonCancel = new Button { DialogResult = DialogResult.Cancel, AutoSize = true };

        public LoginForm()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Reads the texts again in the current UI language.
        /// </summary>
        public void RefreshLanguage()
        {
            Text = StringResource.Title;
            labelMessage.Text = StringResource.Login_Message;
            buttonRelogin.Text = StringResource.Login_Relogin;
            buttonSwitch.Text = StringResource.Login_Switch;
            buttonCancel.Text = StringResource.D_buttonCancel;
        }

        #region InitializeComponent

        /// <summary>
        /// Same layout as the closing dialog, but Enter presses Relogin here, and Esc still presses
        /// Cancel. The label, added last, is docked first and takes the top.
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel panelButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            panelButtons.Controls.AddRange(new Control[] { buttonCancel, buttonSwitch, buttonRelogin });
            Controls.Add(panelButtons);
            Controls.Add(labelMessage);
            AcceptButton = buttonRelogin;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(320, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        #endregion
    }
}
