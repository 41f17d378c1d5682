namespace Garbetix.Douban.Radio.BaseForm
{
    partial class ConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup(StringResource.D_listViewGroup6, System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup7 = new System.Windows.Forms.ListViewGroup(StringResource.D_listViewGroup7, System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup8 = new System.Windows.Forms.ListViewGroup(StringResource.D_listViewGroup8, System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup9 = new System.Windows.Forms.ListViewGroup(StringResource.D_listViewGroup9, System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup10 = new System.Windows.Forms.ListViewGroup(StringResource.D_listViewGroup10, System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.tabControlConfig = new System.Windows.Forms.TabControl();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.checkBoxCloseConfirm = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.textBoxAdd = new System.Windows.Forms.TextBox();
            this.checkBoxProxy = new System.Windows.Forms.CheckBox();
            this.checkBoxInfo = new System.Windows.Forms.CheckBox();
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
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxUnFav = new System.Windows.Forms.TextBox();
            this.checkBoxDifShortKey = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxShow = new System.Windows.Forms.TextBox();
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
            this.textBoxDescription = new System.Windows.Forms.RichTextBox();
            this.buttonPluginUpdate = new System.Windows.Forms.Button();
            this.linkLabelPlugin = new System.Windows.Forms.LinkLabel();
            this.buttonConfig = new System.Windows.Forms.Button();
            this.listViewPlugins = new System.Windows.Forms.ListView();
            this.PluginName = new System.Windows.Forms.ColumnHeader();
            this.PluginVersion = new System.Windows.Forms.ColumnHeader();
            this.PluginAssembly = new System.Windows.Forms.ColumnHeader();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.linkLabelIcon = new System.Windows.Forms.LinkLabel();
            this.labelAppTitle = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.linkLabelInfo = new System.Windows.Forms.LinkLabel();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.linkLabelBug = new System.Windows.Forms.LinkLabel();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabPageDisplay = new System.Windows.Forms.TabPage();
            this.checkBoxShowInTaskBar = new System.Windows.Forms.CheckBox();
            this.labelOpacity = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.trackBarOpacity = new System.Windows.Forms.TrackBar();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.tabControlConfig.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            this.tabPageFilter.SuspendLayout();
            this.tabPageHotKey.SuspendLayout();
            this.tabPagePrivate.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.tabPageDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlConfig
            // 
            this.tabControlConfig.Controls.Add(this.tabPageBasic);
            this.tabControlConfig.Controls.Add(this.tabPageDisplay);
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
            this.tabPageBasic.Controls.Add(this.checkBoxCloseConfirm);
            this.tabPageBasic.Controls.Add(this.label11);
            this.tabPageBasic.Controls.Add(this.label10);
            this.tabPageBasic.Controls.Add(this.textBoxPort);
            this.tabPageBasic.Controls.Add(this.textBoxAdd);
            this.tabPageBasic.Controls.Add(this.checkBoxProxy);
            this.tabPageBasic.Controls.Add(this.comboBoxLanguage);
            this.tabPageBasic.Controls.Add(this.checkBoxInfo);
            this.tabPageBasic.Controls.Add(this.checkBoxAutoUpdate);
            this.tabPageBasic.Controls.Add(this.checkBoxRecord);
            this.tabPageBasic.Controls.Add(this.checkBoxAutoMin);
            this.tabPageBasic.Controls.Add(this.checkBoxAutoRun);
            this.tabPageBasic.Location = new System.Drawing.Point(4, 22);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBasic.Size = new System.Drawing.Size(376, 256);
            this.tabPageBasic.TabIndex = 2;
            this.tabPageBasic.Text = StringResource.D_tabPageBasic;
            this.tabPageBasic.UseVisualStyleBackColor = true;
            // 
            // checkBoxCloseConfirm
            // 
            this.checkBoxCloseConfirm.AutoSize = true;
            this.checkBoxCloseConfirm.Location = new System.Drawing.Point(9, 161);
            this.checkBoxCloseConfirm.Name = "checkBoxCloseConfirm";
            this.checkBoxCloseConfirm.Size = new System.Drawing.Size(84, 16);
            this.checkBoxCloseConfirm.TabIndex = 16;
            this.checkBoxCloseConfirm.Text = "关闭时确认";
            this.checkBoxCloseConfirm.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(193, 223);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 15;
            this.label11.Text = "端口：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 223);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 15;
            this.label10.Text = "地址：";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Enabled = false;
            this.textBoxPort.Location = new System.Drawing.Point(240, 220);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(62, 21);
            this.textBoxPort.TabIndex = 14;
            // 
            // textBoxAdd
            // 
            this.textBoxAdd.Enabled = false;
            this.textBoxAdd.Location = new System.Drawing.Point(55, 220);
            this.textBoxAdd.Name = "textBoxAdd";
            this.textBoxAdd.Size = new System.Drawing.Size(132, 21);
            this.textBoxAdd.TabIndex = 13;
            // 
            // checkBoxProxy
            // 
            this.checkBoxProxy.AutoSize = true;
            this.checkBoxProxy.Location = new System.Drawing.Point(9, 183);
            this.checkBoxProxy.Name = "checkBoxProxy";
            this.checkBoxProxy.Size = new System.Drawing.Size(120, 16);
            this.checkBoxProxy.TabIndex = 12;
            this.checkBoxProxy.Text = "使用代理（HTTP）";
            this.checkBoxProxy.UseVisualStyleBackColor = true;
            this.checkBoxProxy.CheckStateChanged += new System.EventHandler(this.checkBoxProxy_CheckStateChanged);
            // 
            // checkBoxInfo
            // 
            this.checkBoxInfo.AutoSize = true;
            this.checkBoxInfo.Location = new System.Drawing.Point(9, 139);
            this.checkBoxInfo.Name = "checkBoxInfo";
            this.checkBoxInfo.Size = new System.Drawing.Size(324, 16);
            this.checkBoxInfo.TabIndex = 8;
            this.checkBoxInfo.Text = StringResource.D_checkBoxInfo;
            this.checkBoxInfo.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoUpdate
            // 
            this.checkBoxAutoUpdate.AutoSize = true;
            this.checkBoxAutoUpdate.Location = new System.Drawing.Point(9, 117);
            this.checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
            this.checkBoxAutoUpdate.Size = new System.Drawing.Size(348, 16);
            this.checkBoxAutoUpdate.TabIndex = 3;
            this.checkBoxAutoUpdate.Text = StringResource.D_checkBoxAutoUpdate;
            this.checkBoxAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // checkBoxRecord
            // 
            this.checkBoxRecord.AutoSize = true;
            this.checkBoxRecord.Location = new System.Drawing.Point(9, 95);
            this.checkBoxRecord.Name = "checkBoxRecord";
            this.checkBoxRecord.Size = new System.Drawing.Size(72, 16);
            this.checkBoxRecord.TabIndex = 2;
            this.checkBoxRecord.Text = StringResource.D_checkBoxRecord;
            this.checkBoxRecord.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoMin
            // 
            this.checkBoxAutoMin.AutoSize = true;
            this.checkBoxAutoMin.Location = new System.Drawing.Point(9, 73);
            this.checkBoxAutoMin.Name = "checkBoxAutoMin";
            this.checkBoxAutoMin.Size = new System.Drawing.Size(120, 16);
            this.checkBoxAutoMin.TabIndex = 1;
            this.checkBoxAutoMin.Text = StringResource.D_checkBoxAutoMin;
            this.checkBoxAutoMin.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoRun
            // 
            this.checkBoxAutoRun.AutoSize = true;
            this.checkBoxAutoRun.Location = new System.Drawing.Point(9, 51);
            this.checkBoxAutoRun.Name = "checkBoxAutoRun";
            this.checkBoxAutoRun.Size = new System.Drawing.Size(72, 16);
            this.checkBoxAutoRun.TabIndex = 0;
            this.checkBoxAutoRun.Text = StringResource.D_checkBoxAutoRun;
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
            this.tabPageFilter.Text = StringResource.D_tabPageFilter;
            this.tabPageFilter.UseVisualStyleBackColor = true;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(298, 66);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 6;
            this.buttonDelete.Text = StringResource.D_buttonDelete;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // labelHead
            // 
            this.labelHead.AutoSize = true;
            this.labelHead.Location = new System.Drawing.Point(6, 34);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new System.Drawing.Size(65, 12);
            this.labelHead.TabIndex = 5;
            this.labelHead.Text = "自定义过滤";
            // 
            // buttonFilterAdd
            // 
            this.buttonFilterAdd.Location = new System.Drawing.Point(298, 34);
            this.buttonFilterAdd.Name = "buttonFilterAdd";
            this.buttonFilterAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonFilterAdd.TabIndex = 4;
            this.buttonFilterAdd.Text = StringResource.D_buttonFilterAdd;
            this.buttonFilterAdd.UseVisualStyleBackColor = true;
            this.buttonFilterAdd.Click += new System.EventHandler(this.buttonFilterAdd_Click);
            // 
            // textBoxFilter
            // 
            this.textBoxFilter.Location = new System.Drawing.Point(80, 34);
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.Size = new System.Drawing.Size(212, 21);
            this.textBoxFilter.TabIndex = 3;
            // 
            // listBoxFilter
            // 
            this.listBoxFilter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBoxFilter.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBoxFilter.ItemHeight = 15;
            this.listBoxFilter.Location = new System.Drawing.Point(80, 66);
            this.listBoxFilter.Margin = new System.Windows.Forms.Padding(9);
            this.listBoxFilter.Name = "listBoxFilter";
            this.listBoxFilter.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxFilter.Size = new System.Drawing.Size(212, 184);
            this.listBoxFilter.TabIndex = 2;
            this.listBoxFilter.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxFilter_DrawItem);
            // 
            // checkBoxFilterChinese
            // 
            this.checkBoxFilterChinese.AutoSize = true;
            this.checkBoxFilterChinese.Location = new System.Drawing.Point(135, 7);
            this.checkBoxFilterChinese.Name = "checkBoxFilterChinese";
            this.checkBoxFilterChinese.Size = new System.Drawing.Size(120, 16);
            this.checkBoxFilterChinese.TabIndex = 1;
            this.checkBoxFilterChinese.Text = StringResource.D_checkBoxFilterChinese;
            this.checkBoxFilterChinese.UseVisualStyleBackColor = true;
            this.checkBoxFilterChinese.CheckedChanged += new System.EventHandler(this.checkBoxFilterChinese_CheckedChanged);
            // 
            // checkBoxFilterEnglish
            // 
            this.checkBoxFilterEnglish.AutoSize = true;
            this.checkBoxFilterEnglish.Location = new System.Drawing.Point(9, 7);
            this.checkBoxFilterEnglish.Name = "checkBoxFilterEnglish";
            this.checkBoxFilterEnglish.Size = new System.Drawing.Size(120, 16);
            this.checkBoxFilterEnglish.TabIndex = 0;
            this.checkBoxFilterEnglish.Text = StringResource.D_checkBoxFilterEnglish;
            this.checkBoxFilterEnglish.UseVisualStyleBackColor = true;
            this.checkBoxFilterEnglish.CheckedChanged += new System.EventHandler(this.checkBoxFilterEnglish_CheckedChanged);
            // 
            // tabPageHotKey
            // 
            this.tabPageHotKey.Controls.Add(this.label9);
            this.tabPageHotKey.Controls.Add(this.textBoxUnFav);
            this.tabPageHotKey.Controls.Add(this.checkBoxDifShortKey);
            this.tabPageHotKey.Controls.Add(this.label7);
            this.tabPageHotKey.Controls.Add(this.label12);
            this.tabPageHotKey.Controls.Add(this.label6);
            this.tabPageHotKey.Controls.Add(this.textBoxShow);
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
            this.tabPageHotKey.Text = StringResource.D_tabPageHotKey;
            this.tabPageHotKey.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 102);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "取消";
            // 
            // textBoxUnFav
            // 
            this.textBoxUnFav.Enabled = false;
            this.textBoxUnFav.Location = new System.Drawing.Point(73, 97);
            this.textBoxUnFav.Name = "textBoxUnFav";
            this.textBoxUnFav.Size = new System.Drawing.Size(200, 21);
            this.textBoxUnFav.TabIndex = 15;
            this.textBoxUnFav.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxUnFav.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // checkBoxDifShortKey
            // 
            this.checkBoxDifShortKey.AutoSize = true;
            this.checkBoxDifShortKey.Location = new System.Drawing.Point(284, 75);
            this.checkBoxDifShortKey.Name = "checkBoxDifShortKey";
            this.checkBoxDifShortKey.Size = new System.Drawing.Size(84, 16);
            this.checkBoxDifShortKey.TabIndex = 14;
            this.checkBoxDifShortKey.Text = "不同快捷键";
            this.checkBoxDifShortKey.UseVisualStyleBackColor = true;
            this.checkBoxDifShortKey.CheckStateChanged += new System.EventHandler(this.checkBoxDifShortKey_CheckStateChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(7, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(216, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "设定快捷键（Delete键清除快捷键）";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 235);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 12;
            this.label12.Text = "显示信息";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 210);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "搜索歌曲";
            // 
            // textBoxShow
            // 
            this.textBoxShow.Location = new System.Drawing.Point(73, 232);
            this.textBoxShow.Name = "textBoxShow";
            this.textBoxShow.Size = new System.Drawing.Size(200, 21);
            this.textBoxShow.TabIndex = 11;
            this.textBoxShow.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxShow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(73, 205);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(200, 21);
            this.textBoxSearch.TabIndex = 11;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 183);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "显示/隐藏";
            // 
            // textBoxDisplay
            // 
            this.textBoxDisplay.Location = new System.Drawing.Point(73, 178);
            this.textBoxDisplay.Name = "textBoxDisplay";
            this.textBoxDisplay.Size = new System.Drawing.Size(200, 21);
            this.textBoxDisplay.TabIndex = 9;
            this.textBoxDisplay.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxDisplay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "下一曲目";
            // 
            // textBoxNext
            // 
            this.textBoxNext.Location = new System.Drawing.Point(73, 151);
            this.textBoxNext.Name = "textBoxNext";
            this.textBoxNext.Size = new System.Drawing.Size(200, 21);
            this.textBoxNext.TabIndex = 7;
            this.textBoxNext.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "不再播放";
            // 
            // textBoxDel
            // 
            this.textBoxDel.Location = new System.Drawing.Point(73, 124);
            this.textBoxDel.Name = "textBoxDel";
            this.textBoxDel.Size = new System.Drawing.Size(200, 21);
            this.textBoxDel.TabIndex = 5;
            this.textBoxDel.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxDel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "喜欢/取消";
            // 
            // textBoxFav
            // 
            this.textBoxFav.Location = new System.Drawing.Point(73, 70);
            this.textBoxFav.Name = "textBoxFav";
            this.textBoxFav.Size = new System.Drawing.Size(200, 21);
            this.textBoxFav.TabIndex = 3;
            this.textBoxFav.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxFav.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "播放/暂停";
            // 
            // textBoxControl
            // 
            this.textBoxControl.Location = new System.Drawing.Point(73, 45);
            this.textBoxControl.Name = "textBoxControl";
            this.textBoxControl.Size = new System.Drawing.Size(200, 21);
            this.textBoxControl.TabIndex = 1;
            this.textBoxControl.TextChanged += new System.EventHandler(this.textBoxHotKey_TextChanged);
            this.textBoxControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHotkey_KeyDown);
            this.textBoxControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHotkey_KeyPress);
            this.textBoxControl.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxHotkey_PreviewKeyDown);
            // 
            // checkBoxHotKey
            // 
            this.checkBoxHotKey.AutoSize = true;
            this.checkBoxHotKey.Location = new System.Drawing.Point(9, 7);
            this.checkBoxHotKey.Name = "checkBoxHotKey";
            this.checkBoxHotKey.Size = new System.Drawing.Size(84, 16);
            this.checkBoxHotKey.TabIndex = 0;
            this.checkBoxHotKey.Text = StringResource.D_checkBoxHotKey;
            this.checkBoxHotKey.UseVisualStyleBackColor = true;
            // 
            // tabPagePrivate
            // 
            this.tabPagePrivate.Controls.Add(this.textBoxDescription);
            this.tabPagePrivate.Controls.Add(this.buttonPluginUpdate);
            this.tabPagePrivate.Controls.Add(this.linkLabelPlugin);
            this.tabPagePrivate.Controls.Add(this.buttonConfig);
            this.tabPagePrivate.Controls.Add(this.listViewPlugins);
            this.tabPagePrivate.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrivate.Name = "tabPagePrivate";
            this.tabPagePrivate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrivate.Size = new System.Drawing.Size(376, 256);
            this.tabPagePrivate.TabIndex = 3;
            this.tabPagePrivate.Text = StringResource.D_tabPagePrivate;
            this.tabPagePrivate.UseVisualStyleBackColor = true;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(3, 154);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.Size = new System.Drawing.Size(370, 70);
            this.textBoxDescription.TabIndex = 6;
            this.textBoxDescription.Text = "";
            this.textBoxDescription.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.textBoxDescription_LinkClicked);
            // 
            // buttonPluginUpdate
            // 
            this.buttonPluginUpdate.Location = new System.Drawing.Point(217, 230);
            this.buttonPluginUpdate.Name = "buttonPluginUpdate";
            this.buttonPluginUpdate.Size = new System.Drawing.Size(75, 23);
            this.buttonPluginUpdate.TabIndex = 5;
            this.buttonPluginUpdate.Text = StringResource.D_buttonPluginUpdate;
            this.buttonPluginUpdate.UseVisualStyleBackColor = true;
            this.buttonPluginUpdate.Visible = false;
            this.buttonPluginUpdate.Click += new System.EventHandler(this.buttonPluginUpdate_Click);
            // 
            // linkLabelPlugin
            // 
            this.linkLabelPlugin.AutoSize = true;
            this.linkLabelPlugin.Location = new System.Drawing.Point(3, 241);
            this.linkLabelPlugin.Name = "linkLabelPlugin";
            this.linkLabelPlugin.Size = new System.Drawing.Size(77, 12);
            this.linkLabelPlugin.TabIndex = 4;
            this.linkLabelPlugin.TabStop = true;
            this.linkLabelPlugin.Text = "获取更多插件";
            this.linkLabelPlugin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPlugin_LinkClicked);
            // 
            // buttonConfig
            // 
            this.buttonConfig.Enabled = false;
            this.buttonConfig.Location = new System.Drawing.Point(298, 230);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Size = new System.Drawing.Size(75, 23);
            this.buttonConfig.TabIndex = 3;
            this.buttonConfig.Text = StringResource.D_buttonConfig;
            this.buttonConfig.UseVisualStyleBackColor = true;
            this.buttonConfig.Visible = false;
            this.buttonConfig.Click += new System.EventHandler(this.buttonConfig_Click);
            // 
            // listViewPlugins
            // 
            this.listViewPlugins.CheckBoxes = true;
            this.listViewPlugins.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.PluginName,
            this.PluginVersion,
            this.PluginAssembly});
            this.listViewPlugins.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewPlugins.FullRowSelect = true;
            this.listViewPlugins.GridLines = true;
            listViewGroup6.Header = StringResource.D_listViewGroup6;
            listViewGroup6.Name = "SearchGroup";
            listViewGroup7.Header = StringResource.D_listViewGroup7;
            listViewGroup7.Name = "FilterGroup";
            listViewGroup8.Header = StringResource.D_listViewGroup8;
            listViewGroup8.Name = "HandlerGroup";
            listViewGroup9.Header = StringResource.D_listViewGroup9;
            listViewGroup9.Name = "TrackerGroup";
            listViewGroup10.Header = StringResource.D_listViewGroup10;
            listViewGroup10.Name = "OtherGroup";
            this.listViewPlugins.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup6,
            listViewGroup7,
            listViewGroup8,
            listViewGroup9,
            listViewGroup10});
            this.listViewPlugins.HideSelection = false;
            this.listViewPlugins.Location = new System.Drawing.Point(3, 3);
            this.listViewPlugins.MultiSelect = false;
            this.listViewPlugins.Name = "listViewPlugins";
            this.listViewPlugins.Size = new System.Drawing.Size(370, 150);
            this.listViewPlugins.TabIndex = 1;
            this.listViewPlugins.UseCompatibleStateImageBehavior = false;
            this.listViewPlugins.View = System.Windows.Forms.View.Details;
            this.listViewPlugins.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listViewPlugins_ItemCheck);
            this.listViewPlugins.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewPlugins_ItemChecked);
            this.listViewPlugins.SelectedIndexChanged += new System.EventHandler(this.listViewPlugins_SelectedIndexChanged);
            // 
            // PluginName
            // 
            this.PluginName.Text = StringResource.D_PluginName;
            this.PluginName.Width = 150;
            // 
            // PluginVersion
            // 
            this.PluginVersion.Text = StringResource.D_PluginVersion;
            // 
            // PluginAssembly
            // 
            this.PluginAssembly.Text = StringResource.D_PluginAssembly;
            this.PluginAssembly.Width = 100;
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.linkLabelIcon);
            this.tabPageAbout.Controls.Add(this.labelAppTitle);
            this.tabPageAbout.Controls.Add(this.pictureBoxLogo);
            this.tabPageAbout.Controls.Add(this.linkLabelInfo);
            this.tabPageAbout.Controls.Add(this.buttonUpdate);
            this.tabPageAbout.Controls.Add(this.linkLabelBug);
            this.tabPageAbout.Controls.Add(this.labelAuthor);
            this.tabPageAbout.Controls.Add(this.labelVersion);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 22);
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAbout.Size = new System.Drawing.Size(376, 256);
            this.tabPageAbout.TabIndex = 4;
            this.tabPageAbout.Text = StringResource.D_tabPageAbout;
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // linkLabelIcon
            // 
            this.linkLabelIcon.AutoSize = true;
            this.linkLabelIcon.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelIcon.Location = new System.Drawing.Point(127, 99);
            this.linkLabelIcon.Name = "linkLabelIcon";
            this.linkLabelIcon.Size = new System.Drawing.Size(105, 14);
            this.linkLabelIcon.TabIndex = 8;
            this.linkLabelIcon.TabStop = true;
            this.linkLabelIcon.Text = "图标作者：示例设计";
            this.linkLabelIcon.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelIcon_LinkClicked);
            // 
            // labelAppTitle
            // 
            this.labelAppTitle.AutoSize = true;
            this.labelAppTitle.Font = new System.Drawing.Font("SimSun", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelAppTitle.Location = new System.Drawing.Point(51, 38);
            this.labelAppTitle.Name = "labelAppTitle";
            this.labelAppTitle.Size = new System.Drawing.Size(208, 27);
            this.labelAppTitle.TabIndex = 7;
            this.labelAppTitle.Text = "豆瓣电台桌面版";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(270, 38);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLogo.TabIndex = 6;
            this.pictureBoxLogo.TabStop = false;
            // 
            // linkLabelInfo
            // 
            this.linkLabelInfo.AutoSize = true;
            this.linkLabelInfo.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelInfo.Location = new System.Drawing.Point(53, 140);
            this.linkLabelInfo.Name = "linkLabelInfo";
            this.linkLabelInfo.Size = new System.Drawing.Size(63, 14);
            this.linkLabelInfo.TabIndex = 5;
            this.linkLabelInfo.TabStop = true;
            this.linkLabelInfo.Text = "使用说明";
            this.linkLabelInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelInfo_LinkClicked);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpdate.AutoSize = true;
            this.buttonUpdate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonUpdate.Location = new System.Drawing.Point(271, 199);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(63, 22);
            this.buttonUpdate.TabIndex = 4;
            this.buttonUpdate.Text = StringResource.Version_UpdateCheck;
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // linkLabelBug
            // 
            this.linkLabelBug.AutoSize = true;
            this.linkLabelBug.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabelBug.Location = new System.Drawing.Point(53, 165);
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
            this.labelAuthor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelAuthor.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelAuthor.Location = new System.Drawing.Point(126, 75);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(133, 14);
            this.labelAuthor.TabIndex = 1;
            this.labelAuthor.Text = "程序作者：示例作者";
            this.labelAuthor.Click += new System.EventHandler(this.labelAuthor_Click);
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelVersion.AutoSize = true;
            this.labelVersion.Font = new System.Drawing.Font("SimSun", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelVersion.Location = new System.Drawing.Point(53, 204);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(77, 14);
            this.labelVersion.TabIndex = 0;
            this.labelVersion.Text = "当前版本：";
            // 
            // buttonReset
            // 
            this.buttonReset.AutoSize = true;
            this.buttonReset.Location = new System.Drawing.Point(4, 284);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(87, 23);
            this.buttonReset.TabIndex = 7;
            this.buttonReset.Text = StringResource.D_buttonReset;
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Location = new System.Drawing.Point(224, 284);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(75, 23);
            this.buttonConfirm.TabIndex = 1;
            this.buttonConfirm.Text = StringResource.D_buttonConfirm;
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(305, 284);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = StringResource.D_buttonCancel;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tabPageDisplay
            // 
            this.tabPageDisplay.Controls.Add(this.labelOpacity);
            this.tabPageDisplay.Controls.Add(this.label8);
            this.tabPageDisplay.Controls.Add(this.trackBarOpacity);
            this.tabPageDisplay.Controls.Add(this.checkBoxShowInTaskBar);
            this.tabPageDisplay.Location = new System.Drawing.Point(4, 22);
            this.tabPageDisplay.Name = "tabPageDisplay";
            this.tabPageDisplay.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDisplay.Size = new System.Drawing.Size(376, 256);
            this.tabPageDisplay.TabIndex = 5;
            this.tabPageDisplay.Text = "显示设置";
            this.tabPageDisplay.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowInTaskBar
            // 
            this.checkBoxShowInTaskBar.AutoSize = true;
            this.checkBoxShowInTaskBar.Location = new System.Drawing.Point(11, 19);
            this.checkBoxShowInTaskBar.Name = "checkBoxShowInTaskBar";
            this.checkBoxShowInTaskBar.Size = new System.Drawing.Size(84, 16);
            this.checkBoxShowInTaskBar.TabIndex = 11;
            this.checkBoxShowInTaskBar.Text = StringResource.D_checkBoxShowInTaskBar;
            this.checkBoxShowInTaskBar.UseVisualStyleBackColor = true;
            // 
            // labelOpacity
            // 
            this.labelOpacity.AutoSize = true;
            this.labelOpacity.Location = new System.Drawing.Point(330, 228);
            this.labelOpacity.Name = "labelOpacity";
            this.labelOpacity.Size = new System.Drawing.Size(29, 12);
            this.labelOpacity.TabIndex = 14;
            this.labelOpacity.Text = "100%";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 228);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "透明度";
            // 
            // trackBarOpacity
            // 
            this.trackBarOpacity.AutoSize = false;
            this.trackBarOpacity.BackColor = System.Drawing.Color.White;
            this.trackBarOpacity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackBarOpacity.LargeChange = 10;
            this.trackBarOpacity.Location = new System.Drawing.Point(56, 225);
            this.trackBarOpacity.Maximum = 100;
            this.trackBarOpacity.Minimum = 50;
            this.trackBarOpacity.Name = "trackBarOpacity";
            this.trackBarOpacity.Size = new System.Drawing.Size(279, 25);
            this.trackBarOpacity.TabIndex = 12;
            this.trackBarOpacity.Value = 100;
            this.trackBarOpacity.ValueChanged += new System.EventHandler(this.trackBarOpacity_ValueChanged);
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            "Auto",
            "简体",
            "繁體（正體）"});
            this.comboBoxLanguage.Location = new System.Drawing.Point(9, 16);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(121, 20);
            this.comboBoxLanguage.TabIndex = 11;
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 312);
            this.Controls.Add(this.tabControlConfig);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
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
            this.tabPageFilter.ResumeLayout(false);
            this.tabPageFilter.PerformLayout();
            this.tabPageHotKey.ResumeLayout(false);
            this.tabPageHotKey.PerformLayout();
            this.tabPagePrivate.ResumeLayout(false);
            this.tabPagePrivate.PerformLayout();
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.tabPageDisplay.ResumeLayout(false);
            this.tabPageDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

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
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.ListView listViewPlugins;
        private System.Windows.Forms.ColumnHeader PluginName;
        private System.Windows.Forms.ColumnHeader PluginAssembly;
        private System.Windows.Forms.Button buttonConfig;
        private System.Windows.Forms.ColumnHeader PluginVersion;
        private System.Windows.Forms.LinkLabel linkLabelPlugin;
        private System.Windows.Forms.LinkLabel linkLabelInfo;
        private System.Windows.Forms.CheckBox checkBoxInfo;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelAppTitle;
        private System.Windows.Forms.Button buttonPluginUpdate;
        private System.Windows.Forms.RichTextBox textBoxDescription;
        private System.Windows.Forms.LinkLabel linkLabelIcon;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxUnFav;
        private System.Windows.Forms.CheckBox checkBoxDifShortKey;
        private System.Windows.Forms.CheckBox checkBoxProxy;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.TextBox textBoxAdd;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxShow;
        private System.Windows.Forms.CheckBox checkBoxCloseConfirm;
        private System.Windows.Forms.TabPage tabPageDisplay;
        private System.Windows.Forms.Label labelOpacity;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TrackBar trackBarOpacity;
        private System.Windows.Forms.CheckBox checkBoxShowInTaskBar;
        private System.Windows.Forms.ComboBox comboBoxLanguage;

    }
}
