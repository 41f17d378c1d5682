namespace Garbetix.Douban.Radio.Assist
{
    partial class ConfigForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.tabControlConfig = new System.Windows.Forms.TabControl();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.labelOpacity = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.trackBarOpacity = new System.Windows.Forms.TrackBar();
            this.checkBoxAutoUpdate = new System.Windows.Forms.CheckBox();
            this.checkBoxRecord = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoMin = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoRun = new System.Windows.Forms.CheckBox();
            this.tabPageFilter = new System.Windows.Forms.TabPage();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.labelHead = new System.Windows.Forms.Label();
            this.buttonFilterAdd = new System.Windows.Forms.Button();
            this.textBoxFilter = new System.Windows.Forms.TextBox();
            this.listBoxFilter = new System.Windows.Forms.ListBox();
            this.checkBoxFilterChinese = new System.Windows.Forms.CheckBox();
            this.checkBoxFilterEnglish = new System.Windows.Forms.CheckBox();
            this.tabPageHotKey = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxDisplay = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxNext = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxDel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxFav = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxControl = new System.Windows.Forms.TextBox();
            this.checkBoxHotKey = new System.Windows.Forms.CheckBox();
            this.tabPagePrivate = new System.Windows.Forms.TabPage();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.linkLabelBug = new System.Windows.Forms.LinkLabel();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControlConfig.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).BeginInit();
            this.tabPageFilter.SuspendLayout();
            this.tabPageHotKey.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlConfig
            // 
            this.tabControlConfig.Controls.Add(this.tabPageBasic);
            this.tabControlConfig.Controls.Add(this.tabPageFilter);
            this.tabControlConfig.Controls.Add(this.tabPageHotKey);
            this.tabControlConfig.Controls.Add(this.tabPagePrivate);
            this.tabControlConfig.Controls.Add(this.tabPageAbout);
            this.tabControlConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlConfig.Location = new System.Drawing.Point(0, 0);
            this.tabControlConfig.Name = "tabControlConfig";
            this.tabControlConfig.SelectedIndex = 0;
            this.tabControlConfig.Size = new System.Drawing.Size(384, 282);
            this.tabControlConfig.TabIndex = 0;
            // 
            // tabPageBasic
            // 
            this.tabPageBasic.Controls.Add(this.labelOpacity);
            this.tabPageBasic.Controls.Add(this.label8);
            this.tabPageBasic.Controls.Add(this.trackBarOpacity);
            this.tabPageBasic.Controls.Add(this.checkBoxAutoUpdate);
            this.tabPageBasic.Controls.Add(this.checkBoxRecord);
            this.tabPageBasic.Controls.Add(this.checkBoxAutoMin);
            this.tabPageBasic.Controls.Add(this.checkBoxAutoRun);
            this.tabPageBasic.Location = new System.Drawing.Point(4, 22);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBasic.Size = new System.Drawing.Size(376, 256);
            this.tabPageBasic.TabIndex = 2;
            this.tabPageBasic.Text = "基础设置";
            this.tabPageBasic.UseVisualStyleBackColor = true;
            // 
            // labelOpacity
            // 
            this.labelOpacity.AutoSize = true;
            this.labelOpacity.Location = new System.Drawing.Point(56, 190);
            this.labelOpacity.Name = "labelOpacity";
            this.labelOpacity.Size = new System.Drawing.Size(29, 12);
            this.labelOpacity.TabIndex = 6;
            this.labelOpacity.Text = "100%";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 190);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "透明度";
            // 
            // trackBarOpacity
            // 
            this.trackBarOpacity.BackColor = System.Drawing.Color.White;
            this.trackBarOpacity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackBarOpacity.LargeChange = 10;
            this.trackBarOpacity.Location = new System.Drawing.Point(9, 205);
            this.trackBarOpacity.Maximum = 100;
            this.trackBarOpacity.Minimum = 50;
            this.trackBarOpacity.Name = "trackBarOpacity";
            this.trackBarOpacity.Size = new System.Drawing.Size(348, 45);
            this.trackBarOpacity.TabIndex = 4;
            this.trackBarOpacity.Value = 100;
            this.trackBarOpacity.ValueChanged += new System.EventHandler(this.trackBarOpacity_ValueChanged);
            // 
            // checkBoxAutoUpdate
            // 
            this.checkBoxAutoUpdate.AutoSize = true;
            this.checkBoxAutoUpdate.Location = new System.Drawing.Point(9, 73);
            this.checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
            this.checkBoxAutoUpdate.Size = new System.Drawing.Size(348, 16);
            this.checkBoxAutoUpdate.TabIndex = 3;
            this.checkBoxAutoUpdate.Text = "自动检测更新(如果使用代理上网，此选项可能影响启动速度)";
            this.checkBoxAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // checkBoxRecord
            // 
            this.checkBoxRecord.AutoSize = true;
            this.checkBoxRecord.Location = new System.Drawing.Point(9, 51);
            this.checkBoxRecord.Name = "checkBoxRecord";
            this.checkBoxRecord.Size = new System.Drawing.Size(72, 16);
            this.checkBoxRecord.TabIndex = 2;
            this.checkBoxRecord.Text = "记录历史";
            this.checkBoxRecord.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoMin
            // 
            this.checkBoxAutoMin.AutoSize = true;
            this.checkBoxAutoMin.Location = new System.Drawing.Point(9, 29);
            this.checkBoxAutoMin.Name = "checkBoxAutoMin";
            this.checkBoxAutoMin.Size = new System.Drawing.Size(120, 16);
            this.checkBoxAutoMin.TabIndex = 1;
            this.checkBoxAutoMin.Text = "启动后缩小到托盘";
            this.checkBoxAutoMin.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoRun
            // 
            this.checkBoxAutoRun.AutoSize = true;
            this.checkBoxAutoRun.Location = new System.Drawing.Point(9, 7);
            this.checkBoxAutoRun.Name = "checkBoxAutoRun";
            this.checkBoxAutoRun.Size = new System.Drawing.Size(72, 16);
            this.checkBoxAutoRun.TabIndex = 0;
            this.checkBoxAutoRun.Text = "开机启动";
            this.checkBoxAutoRun.UseVisualStyleBackColor = true;
            // 
            // tabPageFilter
            // 
            this.tabPageFilter.Controls.Add(this.buttonDelete);
            this.tabPageFilter.Controls.Add(this.labelHead);
            this.tabPageFilter.Controls.Add(this.buttonFilterAdd);
            this.tabPageFilter.Controls.Add(this.textBoxFilter);
            this.tabPageFilter.Controls.Add(this.listBoxFilter);
            this.tabPageFilter.Controls.Add(this.checkBoxFilterChinese);
            this.tabPageFilter.Controls.Add(this.checkBoxFilterEnglish);
            this.tabPageFilter.Location = new System.Drawing.Point(4, 22);
            this.tabPageFilter.Name = "tabPageFilter";
            this.tabPageFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFilter.Size = new System.Drawing.Size(376, 256);
            this.tabPageFilter.TabIndex = 0;
            this.tabPageFilter.Text = "过滤设置";
            this.tabPageFilter.UseVisualStyleBackColor = true;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(298, 78);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 6;
            this.buttonDelete.Text = "删除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // labelHead
            // 
            this.labelHead.AutoSize = true;
            this.labelHead.Location = new System.Drawing.Point(9, 56);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new System.Drawing.Size(65, 12);
            this.labelHead.TabIndex = 5;
            this.labelHead.Text = "自定义过滤";
            // 
            // buttonFilterAdd
            // 
            this.buttonFilterAdd.Location = new System.Drawing.Point(298, 52);
            this.buttonFilterAdd.Name = "buttonFilterAdd";
            this.buttonFilterAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonFilterAdd.TabIndex = 4;
            this.buttonFilterAdd.Text = "添加";
            this.buttonFilterAdd.UseVisualStyleBackColor = true;
            this.buttonFilterAdd.Click += new System.EventHandler(this.buttonFilterAdd_Click);
            // 
            // textBoxFilter
            // 
            this.textBoxFilter.Location = new System.Drawing.Point(80, 52);
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.Size = new System.Drawing.Size(212, 21);
            this.textBoxFilter.TabIndex = 3;
            // 
            // listBoxFilter
            // 
            this.listBoxFilter.FormattingEnabled = true;
            this.listBoxFilter.ItemHeight = 12;
            this.listBoxFilter.Location = new System.Drawing.Point(80, 78);
            this.listBoxFilter.Margin = new System.Windows.Forms.Padding(9);
            this.listBoxFilter.Name = "listBoxFilter";
            this.listBoxFilter.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxFilter.Size = new System.Drawing.Size(212, 172);
            this.listBoxFilter.TabIndex = 2;
            // 
            // checkBoxFilterChinese
            // 
            this.checkBoxFilterChinese.AutoSize = true;
            this.checkBoxFilterChinese.Location = new System.Drawing.Point(9, 29);
            this.checkBoxFilterChinese.Name = "checkBoxFilterChinese";
            this.checkBoxFilterChinese.Size = new System.Drawing.Size(96, 16);
            this.checkBoxFilterChinese.TabIndex = 1;
            this.checkBoxFilterChinese.Text = "过滤中文歌名";
            this.checkBoxFilterChinese.UseVisualStyleBackColor = true;
            this.checkBoxFilterChinese.CheckedChanged += new System.EventHandler(this.checkBoxFilterChinese_CheckedChanged);
            // 
            // checkBoxFilterEnglish
            // 
            this.checkBoxFilterEnglish.AutoSize = true;
            this.checkBoxFilterEnglish.Location = new System.Drawing.Point(9, 7);
            this.checkBoxFilterEnglish.Name = "checkBoxFilterEnglish";
            this.checkBoxFilterEnglish.Size = new System.Drawing.Size(96, 16);
            this.checkBoxFilterEnglish.TabIndex = 0;
            this.checkBoxFilterEnglish.Text = "过滤英文歌名";
            this.checkBoxFilterEnglish.UseVisualStyleBackColor = true;
            this.checkBoxFilterEnglish.CheckedChanged += new System.EventHandler(this.checkBoxFilterEnglish_CheckedChanged);
            // 
            // tabPageHotKey
            // 
            this.tabPageHotKey.Controls.Add(this.label7);
            this.tabPageHotKey.Controls.Add(this.label6);
            this.tabPageHotKey.Controls.Add(this.textBoxSearch);
            this.tabPageHotKey.Controls.Add(this.label5);
            this.tabPageHotKey.Controls.Add(this.textBoxDisplay);
            this.tabPageHotKey.Controls.Add(this.label4);
            this.tabPageHotKey.Controls.Add(this.textBoxNext);
            this.tabPageHotKey.Controls.Add(this.label3);
            this.tabPageHotKey.Controls.Add(this.textBoxDel);
            this.tabPageHotKey.Controls.Add(this.label2);
            this.tabPageHotKey.Controls.Add(this.textBoxFav);
            this.tabPageHotKey.Controls.Add(this.label1);
            this.tabPageHotKey.Controls.Add(this.textBoxControl);
            this.tabPageHotKey.Controls.Add(this.checkBoxHotKey);
            this.tabPageHotKey.Location = new System.Drawing.Point(4, 22);
            this.tabPageHotKey.Name = "tabPageHotKey";
            this.tabPageHotKey.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHotKey.Size = new System.Drawing.Size(376, 256);
            this.tabPageHotKey.TabIndex = 1;
            this.tabPageHotKey.Text = "快捷键设置";
            this.tabPageHotKey.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(7, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(216, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "设定快捷键（Delete键清除快捷键）";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 192);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "搜索歌曲";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(75, 189);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(200, 21);
            this.textBoxSearch.TabIndex = 11;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 165);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "显示/隐藏";
            // 
            // textBoxDisplay
            // 
            this.textBoxDisplay.Location = new System.Drawing.Point(75, 162);
            this.textBoxDisplay.Name = "textBoxDisplay";
            this.textBoxDisplay.Size = new System.Drawing.Size(200, 21);
            this.textBoxDisplay.TabIndex = 9;
            this.textBoxDisplay.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxDisplay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 138);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "下一曲目";
            // 
            // textBoxNext
            // 
            this.textBoxNext.Location = new System.Drawing.Point(75, 135);
            this.textBoxNext.Name = "textBoxNext";
            this.textBoxNext.Size = new System.Drawing.Size(200, 21);
            this.textBoxNext.TabIndex = 7;
            this.textBoxNext.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "不再播放";
            // 
            // textBoxDel
            // 
            this.textBoxDel.Location = new System.Drawing.Point(75, 108);
            this.textBoxDel.Name = "textBoxDel";
            this.textBoxDel.Size = new System.Drawing.Size(200, 21);
            this.textBoxDel.TabIndex = 5;
            this.textBoxDel.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxDel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "喜欢/取消";
            // 
            // textBoxFav
            // 
            this.textBoxFav.Location = new System.Drawing.Point(75, 81);
            this.textBoxFav.Name = "textBoxFav";
            this.textBoxFav.Size = new System.Drawing.Size(200, 21);
            this.textBoxFav.TabIndex = 3;
            this.textBoxFav.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxFav.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "播放/停止";
            // 
            // textBoxControl
            // 
            this.textBoxControl.Location = new System.Drawing.Point(75, 54);
            this.textBoxControl.Name = "textBoxControl";
            this.textBoxControl.Size = new System.Drawing.Size(200, 21);
            this.textBoxControl.TabIndex = 1;
            this.textBoxControl.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // checkBoxHotKey
            // 
            this.checkBoxHotKey.AutoSize = true;
            this.checkBoxHotKey.Location = new System.Drawing.Point(9, 7);
            this.checkBoxHotKey.Name = "checkBoxHotKey";
            this.checkBoxHotKey.Size = new System.Drawing.Size(84, 16);
            this.checkBoxHotKey.TabIndex = 0;
            this.checkBoxHotKey.Text = "启用快捷键";
            this.checkBoxHotKey.UseVisualStyleBackColor = true;
            // 
            // tabPagePrivate
            // 
            this.tabPagePrivate.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrivate.Name = "tabPagePrivate";
            this.tabPagePrivate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrivate.Size = new System.Drawing.Size(376, 256);
            this.tabPagePrivate.TabIndex = 3;
            this.tabPagePrivate.Text = "个性化设置";
            this.tabPagePrivate.UseVisualStyleBackColor = true;
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.buttonUpdate);
            this.tabPageAbout.Controls.Add(this.linkLabelBug);
            this.tabPageAbout.Controls.Add(this.labelAuthor);
            this.tabPageAbout.Controls.Add(this.labelVersion);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 22);
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAbout.Size = new System.Drawing.Size(376, 256);
            this.tabPageAbout.TabIndex = 4;
            this.tabPageAbout.Text = "关于";
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.AutoSize = true;
            this.buttonUpdate.Location = new System.Drawing.Point(56, 168);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(66, 24);
            this.buttonUpdate.TabIndex = 4;
            this.buttonUpdate.Text = "检查更新";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // linkLabelBug
            // 
            this.linkLabelBug.AutoSize = true;
            this.linkLabelBug.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelBug.Location = new System.Drawing.Point(53, 95);
            this.linkLabelBug.Name = "linkLabelBug";
            this.linkLabelBug.Size = new System.Drawing.Size(182, 14);
            this.linkLabelBug.TabIndex = 3;
            this.linkLabelBug.TabStop = true;
            this.linkLabelBug.Text = "有建议？有Bug？这里提交！";
            this.linkLabelBug.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBug_LinkClicked);
            // 
            // labelAuthor
            // 
            this.labelAuthor.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelAuthor.Location = new System.Drawing.Point(53, 59);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(105, 14);
            this.labelAuthor.TabIndex = 1;
            this.labelAuthor.Text = "作者：示例作者";
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelVersion.AutoSize = true;
            this.labelVersion.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelVersion.Location = new System.Drawing.Point(53, 134);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(77, 14);
            this.labelVersion.TabIndex = 0;
            this.labelVersion.Text = "当前版本：";
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Location = new System.Drawing.Point(224, 288);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(75, 23);
            this.buttonConfirm.TabIndex = 1;
            this.buttonConfirm.Text = "确定";
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(305, 288);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 312);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.tabControlConfig);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowInTaskbar = false;
            this.Text = "电台设置";
            this.TopMost = true;
            this.tabControlConfig.ResumeLayout(false);
            this.tabPageBasic.ResumeLayout(false);
            this.tabPageBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).EndInit();
            this.tabPageFilter.ResumeLayout(false);
            this.tabPageFilter.PerformLayout();
            this.tabPageHotKey.ResumeLayout(false);
            this.tabPageHotKey.PerformLayout();
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlConfig;
        private System.Windows.Forms.TabPage tabPageFilter;
        private System.Windows.Forms.TabPage tabPageHotKey;
        private System.Windows.Forms.TabPage tabPageBasic;
        private System.Windows.Forms.TabPage tabPagePrivate;
        private System.Windows.Forms.TabPage tabPageAbout;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelAuthor;
        private System.Windows.Forms.LinkLabel linkLabelBug;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.CheckBox checkBoxAutoMin;
        private System.Windows.Forms.CheckBox checkBoxAutoRun;
        private System.Windows.Forms.Button buttonConfirm;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxRecord;
        private System.Windows.Forms.CheckBox checkBoxHotKey;
        private System.Windows.Forms.CheckBox checkBoxAutoUpdate;
        private System.Windows.Forms.CheckBox checkBoxFilterChinese;
        private System.Windows.Forms.CheckBox checkBoxFilterEnglish;
        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Button buttonFilterAdd;
        private System.Windows.Forms.TextBox textBoxFilter;
        private System.Windows.Forms.ListBox listBoxFilter;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.TextBox textBoxControl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxDisplay;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxNext;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxDel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxFav;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TrackBar trackBarOpacity;
        private System.Windows.Forms.Label labelOpacity;
    }
}
