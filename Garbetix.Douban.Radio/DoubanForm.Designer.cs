namespace Garbetix.Douban.Radio
{
    partial class DoubanForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoubanForm));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemMostTop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAdvance = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemControl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFav = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNext = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxKeyword = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemShow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain = new System.Windows.Forms.Panel();
            this.webBrowserDouban = new System.Windows.Forms.WebBrowser();
            this.labelDock = new System.Windows.Forms.Label();
            this.dockPanel = new Garbetix.Douban.Radio.Assist.CustomControls.DockPanel();
            this.contextMenuStripNotify.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStripNotify;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "豆瓣电台";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // contextMenuStripNotify
            // 
            this.contextMenuStripNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTitle,
            this.toolStripSeparator3,
            this.toolStripMenuItemMostTop,
            this.toolStripMenuItemPop,
            this.toolStripMenuItemAdvance,
            this.toolStripMenuItemHistory,
            this.toolStripSeparator2,
            this.toolStripMenuItemControl,
            this.toolStripMenuItemFav,
            this.toolStripMenuItemDel,
            this.toolStripMenuItemNext,
            this.toolStripMenuItemSearch,
            this.toolStripSeparator1,
            this.toolStripMenuItemShow,
            this.toolStripMenuItemRefresh,
            this.toolStripMenuItemClose});
            this.contextMenuStripNotify.Name = "contextMenuStripNotify";
            this.contextMenuStripNotify.ShowCheckMargin = true;
            this.contextMenuStripNotify.ShowImageMargin = false;
            this.contextMenuStripNotify.Size = new System.Drawing.Size(173, 308);
            // 
            // toolStripMenuItemTitle
            // 
            this.toolStripMenuItemTitle.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItemTitle.Name = "toolStripMenuItemTitle";
            this.toolStripMenuItemTitle.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemTitle.Text = "豆瓣电台";
            this.toolStripMenuItemTitle.ToolTipText = "点击复制歌名";
            this.toolStripMenuItemTitle.Click += new System.EventHandler(this.toolStripMenuItemTitle_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
            // 
            // toolStripMenuItemMostTop
            // 
            this.toolStripMenuItemMostTop.CheckOnClick = true;
            this.toolStripMenuItemMostTop.Name = "toolStripMenuItemMostTop";
            this.toolStripMenuItemMostTop.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemMostTop.Text = "置顶显示";
            this.toolStripMenuItemMostTop.Click += new System.EventHandler(this.toolStripMenuItemMostTop_Click);
            // 
            // toolStripMenuItemPop
            // 
            this.toolStripMenuItemPop.CheckOnClick = true;
            this.toolStripMenuItemPop.Name = "toolStripMenuItemPop";
            this.toolStripMenuItemPop.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemPop.Text = "托盘气泡提示歌名";
            this.toolStripMenuItemPop.Click += new System.EventHandler(this.toolStripMenuItemPop_Click);
            // 
            // toolStripMenuItemAdvance
            // 
            this.toolStripMenuItemAdvance.Name = "toolStripMenuItemAdvance";
            this.toolStripMenuItemAdvance.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemAdvance.Text = "设置";
            this.toolStripMenuItemAdvance.Click += new System.EventHandler(this.toolStripMenuItemAdvance_Click);
            // 
            // toolStripMenuItemHistory
            // 
            this.toolStripMenuItemHistory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClear,
            this.toolStripSeparator4});
            this.toolStripMenuItemHistory.Name = "toolStripMenuItemHistory";
            this.toolStripMenuItemHistory.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemHistory.Text = "历史";
            // 
            // toolStripMenuItemClear
            // 
            this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
            this.toolStripMenuItemClear.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemClear.Text = "清除历史";
            this.toolStripMenuItemClear.Click += new System.EventHandler(this.toolStripMenuItemClear_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(121, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
            // 
            // toolStripMenuItemControl
            // 
            this.toolStripMenuItemControl.Name = "toolStripMenuItemControl";
            this.toolStripMenuItemControl.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemControl.Text = "停止";
            this.toolStripMenuItemControl.Click += new System.EventHandler(this.toolStripMenuItemControl_Click);
            // 
            // toolStripMenuItemFav
            // 
            this.toolStripMenuItemFav.Name = "toolStripMenuItemFav";
            this.toolStripMenuItemFav.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemFav.Text = "我喜欢";
            this.toolStripMenuItemFav.Click += new System.EventHandler(this.toolStripMenuItemFav_Click);
            // 
            // toolStripMenuItemDel
            // 
            this.toolStripMenuItemDel.Name = "toolStripMenuItemDel";
            this.toolStripMenuItemDel.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemDel.Text = "不再播放";
            this.toolStripMenuItemDel.Click += new System.EventHandler(this.toolStripMenuItemDel_Click);
            // 
            // toolStripMenuItemNext
            // 
            this.toolStripMenuItemNext.Name = "toolStripMenuItemNext";
            this.toolStripMenuItemNext.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemNext.Text = "跳过";
            this.toolStripMenuItemNext.Click += new System.EventHandler(this.toolStripMenuItemNext_Click);
            // 
            // toolStripMenuItemSearch
            // 
            this.toolStripMenuItemSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxKeyword,
            this.toolStripSeparator5});
            this.toolStripMenuItemSearch.Name = "toolStripMenuItemSearch";
            this.toolStripMenuItemSearch.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemSearch.Text = "搜索";
            // 
            // toolStripTextBoxKeyword
            // 
            this.toolStripTextBoxKeyword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxKeyword.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripTextBoxKeyword.ForeColor = System.Drawing.Color.Black;
            this.toolStripTextBoxKeyword.Name = "toolStripTextBoxKeyword";
            this.toolStripTextBoxKeyword.Size = new System.Drawing.Size(100, 23);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
            // 
            // toolStripMenuItemShow
            // 
            this.toolStripMenuItemShow.Name = "toolStripMenuItemShow";
            this.toolStripMenuItemShow.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemShow.Text = "隐藏";
            this.toolStripMenuItemShow.Click += new System.EventHandler(this.toolStripMenuItemShow_Click);
            // 
            // toolStripMenuItemRefresh
            // 
            this.toolStripMenuItemRefresh.Name = "toolStripMenuItemRefresh";
            this.toolStripMenuItemRefresh.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemRefresh.Text = "刷新";
            this.toolStripMenuItemRefresh.Click += new System.EventHandler(this.toolStripMenuItemRefresh_Click);
            // 
            // toolStripMenuItemClose
            // 
            this.toolStripMenuItemClose.Name = "toolStripMenuItemClose";
            this.toolStripMenuItemClose.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItemClose.Text = "退出";
            this.toolStripMenuItemClose.Click += new System.EventHandler(this.toolStripMenuItemClose_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.dockPanel);
            this.panelMain.Controls.Add(this.labelDock);
            this.panelMain.Controls.Add(this.webBrowserDouban);
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(420, 186);
            this.panelMain.TabIndex = 1;
            // 
            // webBrowserDouban
            // 
            this.webBrowserDouban.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserDouban.Location = new System.Drawing.Point(0, 0);
            this.webBrowserDouban.MaximumSize = new System.Drawing.Size(420, 186);
            this.webBrowserDouban.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserDouban.Name = "webBrowserDouban";
            this.webBrowserDouban.ScriptErrorsSuppressed = true;
            this.webBrowserDouban.ScrollBarsEnabled = false;
            this.webBrowserDouban.Size = new System.Drawing.Size(420, 186);
            this.webBrowserDouban.TabIndex = 1;
            this.webBrowserDouban.Url = new System.Uri("http://douban.fm/radio", System.UriKind.Absolute);
            // 
            // labelDock
            // 
            this.labelDock.AutoEllipsis = true;
            this.labelDock.BackColor = System.Drawing.SystemColors.Control;
            this.labelDock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDock.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDock.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelDock.Image = global::Garbetix.Douban.Radio.Assist.Properties.Resources.Fav;
            this.labelDock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDock.Location = new System.Drawing.Point(271, 128);
            this.labelDock.Name = "labelDock";
            this.labelDock.Padding = new System.Windows.Forms.Padding(2);
            this.labelDock.Size = new System.Drawing.Size(100, 18);
            this.labelDock.TabIndex = 2;
            this.labelDock.Text = "豆瓣电台";
            this.labelDock.Visible = false;
            // 
            // dockPanel
            // 
            this.dockPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dockPanel.DockText = "豆瓣电台";
            this.dockPanel.IconImage = ((System.Drawing.Image)(resources.GetObject("dockPanel.IconImage")));
            this.dockPanel.Location = new System.Drawing.Point(68, 116);
            this.dockPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(200, 30);
            this.dockPanel.TabIndex = 3;
            this.dockPanel.Visible = false;
            // 
            // DoubanForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 186);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DoubanForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "豆瓣电台";
            this.contextMenuStripNotify.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotify;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHistory;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemControl;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFav;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNext;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSearch;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxKeyword;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRefresh;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClose;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.WebBrowser webBrowserDouban;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMostTop;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPop;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdvance;
        private Garbetix.Douban.Radio.Assist.CustomControls.DockPanel dockPanel;
        private System.Windows.Forms.Label labelDock;
    }
}
