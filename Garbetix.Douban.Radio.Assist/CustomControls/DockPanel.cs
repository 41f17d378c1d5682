/*
 * Shows a small bordered control with an icon above or beside a bold caption, for use as a docked
 * strip. The caption text is kept both in a field and in the label, while the icon is read and
 * written straight on the picture box. Changing Dock does not rearrange the children by itself, so
 * the caller must then call UpdateDockLayout, which sets the icon and label docking, alignment and
 * padding for the current edge.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Garbetix.Douban.Radio.Assist.CustomControls
{
    public class DockPanel : UserControl
    {
        private Label labelDock;
        private PictureBox pictureBoxIcon;
        /// <summary>
        /// Holds the caption so the getter returns what was last assigned; it starts empty even
        /// though the designer gives the label its own initial caption.
        /// </summary>
        private string _dockText = string.Empty;
        private System.ComponentModel.IContainer components = null;

        public string DockText
        {
            get { return _dockText; }
            set 
            { 
                _dockText = value;
                labelDock.Text = value;
            }
        }

        /// <summary>
        /// 图标
        /// </summary>
        public Image IconImage
        {
            get { return pictureBoxIcon.Image; }
            set { pictureBoxIcon.Image = value; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public DockPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dock改变后必须调用此方法更新布局
        /// </summary>
        public void UpdateDockLayout()
        {
            // Top, Fill and None have no case, so they keep whatever layout the previous call or
            // the designer set.
            switch (this.Dock)
            {
                case DockStyle.Bottom:
                    pictureBoxIcon.Dock = DockStyle.Left;
                    labelDock.Dock = DockStyle.Fill;
                    // The 20-pixel left padding keeps the caption clear of the icon docked to the
                    // left, which is 20 pixels wide in the designer size.
                    labelDock.Padding = new Padding(20, 1, 1, 1);
                    labelDock.TextAlign = ContentAlignment.MiddleCenter;
                    break;
                case DockStyle.Right:
                    labelDock.TextAlign = ContentAlignment.MiddleCenter;
                    labelDock.Dock = DockStyle.Fill;
                    // The 17-pixel top padding matches the icon's designer height of 17, so the
                    // caption starts below the icon docked on top; the Left case repeats this.
                    labelDock.Padding = new Padding(1, 17, 1, 1);
                    pictureBoxIcon.Dock = DockStyle.Top;
                    break;
                case DockStyle.Left:
                    labelDock.TextAlign = ContentAlignment.MiddleCenter;
                    labelDock.Dock = DockStyle.Fill;
                    labelDock.Padding = new Padding(1, 17, 1, 1);
                    pictureBoxIcon.Dock = DockStyle.Top;
                    break;
            }
        }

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDock = new System.Windows.Forms.Label();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDock
            // 
            this.labelDock.AutoEllipsis = true;
            this.labelDock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDock.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDock.Location = new System.Drawing.Point(0, 0);
            this.labelDock.Margin = new System.Windows.Forms.Padding(10);
            this.labelDock.Name = "labelDock";
            this.labelDock.Padding = new System.Windows.Forms.Padding(1, 17, 1, 1);
            this.labelDock.Size = new System.Drawing.Size(20, 100);
            this.labelDock.TabIndex = 1;
            this.labelDock.Text = "豆瓣电台";
            this.labelDock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxIcon.Image = global::Garbetix.Douban.Radio.Assist.Properties.Resources.Fav;
            this.pictureBoxIcon.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pictureBoxIcon.Size = new System.Drawing.Size(20, 17);
            this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxIcon.TabIndex = 2;
            this.pictureBoxIcon.TabStop = false;
            // 
            // DockPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.labelDock);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DockPanel";
            this.Size = new System.Drawing.Size(20, 100);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
