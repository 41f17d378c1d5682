/*
 * Shows a narrow bordered strip with an icon above or beside a caption, and rearranges the two
 * children when UpdateDockLayout is called. DockText and IconImage pass straight through to the
 * label and picture box. Layout does not follow Dock changes on its own, so callers set Dock first
 * and then call UpdateDockLayout.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Garbetix.Douban.Radio.BaseForm.CustomControls
{
    public partial class DockPanel : UserControl
    {
        /// <summary>
        /// Stays empty until DockText is set, while the label keeps its designer text, so the
        /// getter can differ from what is shown.
        /// </summary>
        string _dockText = string.Empty;


        public DockPanel()
        {
            InitializeComponent();
        }


        public string DockText
        {
            get
            {
                return _dockText;
            }
            set
            {
                _dockText = value;
                labelDock.Text = value;
            }
        }

        public Image IconImage
        {
            get
            {
                return pictureBoxIcon.Image;
            }
            set
            {
                pictureBoxIcon.Image = value;
            }
        }

        public void UpdateDockLayout()
        {
            // Top, Fill and None match no case and leave the current layout as it is; in the other
            // cases the 24-pixel padding on the icon's side keeps the caption clear of the
            // 20-pixel icon.
            switch (Dock)
            {
                case DockStyle.Bottom:
                    pictureBoxIcon.Dock = DockStyle.Left;
                    labelDock.Dock = DockStyle.Fill;
                    labelDock.Padding = new Padding(24, 1, 1, 1);
                    labelDock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    break;
                case DockStyle.Right:
                    labelDock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    labelDock.Dock = DockStyle.Fill;
                    labelDock.Padding = new Padding(1, 24, 1, 1);
                    pictureBoxIcon.Dock = DockStyle.Top;
                    break;
                case DockStyle.Left:
                    labelDock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    labelDock.Dock = DockStyle.Fill;
                    labelDock.Padding = new Padding(1, 24, 1, 1);
                    pictureBoxIcon.Dock = DockStyle.Top;
                    break;
            }
        }
    }
}
