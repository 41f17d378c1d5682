/*
 * A three-button dialog built in code, whose texts are read from StringResource once, in the
 * constructor. The caller shows it modally, takes the pressed button's DialogResult as the choice,
 * then reads ConfirmResult to decide whether to keep that choice.
 */
using System.Windows.Forms;

namespace Garbetix.Douban.Radio.BaseForm
{
    /// <summary>
    /// Asked when the window is closed: OK exits, Yes hides to the tray, Cancel keeps the window.
    /// </summary>
    public class ClosingForm : Form
    {
        private readonly Label labelMessage = new Label { AutoSize = false, Dock = DockStyle.Top, Height = 40, Padding = new Padding(8) };
        private readonly CheckBox checkBoxRemember = new CheckBox { AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(8, 0, 0, 0) };
        private readonly Button buttonExit = new Button { DialogResult = DialogResult.OK, AutoSize = true };
        private readonly Button buttonHide = new Button { DialogResult = DialogResult.Yes, AutoSize = true };
        private readonly Button buttonCancel = new Button { DialogResult = DialogResult.Cancel, AutoSize = true };

        public ClosingForm()
        {
            InitializeComponent();
            Text = StringResource.Title;
            labelMessage.Text = StringResource.Closing_Message;
            checkBoxRemember.Text = StringResource.Closing_Remember;
            buttonExit.Text = StringResource.Closing_Exit;
            buttonHide.Text = StringResource.Closing_Hide;
            buttonCancel.Text = StringResource.D_buttonCancel;
        }

        /// <summary>
        /// True when the user asked to remember the choice.
        /// </summary>
        public bool ConfirmResult
        {
            get { return checkBoxRemember.Checked; }
        }

        #region InitializeComponent

        /// <summary>
        /// The panel is added first and the label last because docking lays out the last-added
        /// control first: the label takes the top, the checkbox sits under it, and the panel fills
        /// the rest. Right-to-left flow puts Cancel at the right edge. Enter presses Hide, and Esc
        /// presses Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel panelButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            panelButtons.Controls.AddRange(new Control[] { buttonCancel, buttonHide, buttonExit });
            Controls.Add(panelButtons);
            Controls.Add(checkBoxRemember);
            Controls.Add(labelMessage);
            AcceptButton = buttonHide;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        #endregion
    }
}
