namespace CSMDown {
    partial class CSMDown {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox URLTextBox;
		private System.Windows.Forms.MenuStrip MainMenu;
		private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 閉じるToolStripMenuItem;
        private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button StartButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox DownloadPathTextBox;
		private System.Windows.Forms.Button DownloadPathReferButton;
		private System.Windows.Forms.TextBox statusTextBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton overwriteConflictFileNameRadioButton;
		private System.Windows.Forms.RadioButton ignoreConflictFileNameRadioButton;
		private System.Windows.Forms.RadioButton renameConflictNameRadioButton;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox ignoreSmallPictureCheckBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox minimumSizeHeight;
		private System.Windows.Forms.TextBox minimumSizeWidth;
		private System.Windows.Forms.PictureBox previewPicture;
		private System.Windows.Forms.CheckBox previewCheckBox;
		private System.Windows.Forms.CheckBox DLWaitCheckBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox DLIntervalTextBox;
		private System.Windows.Forms.RadioButton bataDirectoryRadioButton;
		private System.Windows.Forms.RadioButton createDirectoryRadioButton;
		private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox recursiveLevelTextBox;
		private System.Windows.Forms.Label recursiveLL;
		private System.Windows.Forms.Label recursiveLevelLabel;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox highPriorityPathTextBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox startLinkTextBox;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.Button canselButton;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.CheckBox priorityOnlyCheckBox;
		private System.Windows.Forms.CheckBox onlyLinkCheckBox;
		private System.Windows.Forms.CheckBox needExtensionCheckBox;
		private System.Windows.Forms.ToolStripMenuItem 設定読込ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 設定保存ToolStripMenuItem;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem 閉じるToolStripMenuItem1;
		private System.Windows.Forms.Button InterruptDLButton;
		private System.Windows.Forms.Button ViewBrowser;
		private System.Windows.Forms.CheckBox InterruptCheck;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox SiteTimeoutTextBox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label SiteTimeoutCountLabel;
		private System.Windows.Forms.Label accessedURLCount;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox endLinkTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton createFlatDirectoryRadioButton;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSMDown));
            this.URLTextBox = new System.Windows.Forms.TextBox();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定読込ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.閉じるToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.StartButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.DownloadPathTextBox = new System.Windows.Forms.TextBox();
            this.DownloadPathReferButton = new System.Windows.Forms.Button();
            this.statusTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.overwriteConflictFileNameRadioButton = new System.Windows.Forms.RadioButton();
            this.ignoreConflictFileNameRadioButton = new System.Windows.Forms.RadioButton();
            this.renameConflictNameRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.needExtensionCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.DLIntervalTextBox = new System.Windows.Forms.TextBox();
            this.DLWaitCheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.minimumSizeHeight = new System.Windows.Forms.TextBox();
            this.minimumSizeWidth = new System.Windows.Forms.TextBox();
            this.ignoreSmallPictureCheckBox = new System.Windows.Forms.CheckBox();
            this.previewPicture = new System.Windows.Forms.PictureBox();
            this.previewCheckBox = new System.Windows.Forms.CheckBox();
            this.bataDirectoryRadioButton = new System.Windows.Forms.RadioButton();
            this.createDirectoryRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.createFlatDirectoryRadioButton = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.recursiveLevelTextBox = new System.Windows.Forms.TextBox();
            this.recursiveLL = new System.Windows.Forms.Label();
            this.recursiveLevelLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.highPriorityPathTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.startLinkTextBox = new System.Windows.Forms.TextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.canselButton = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.priorityOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.onlyLinkCheckBox = new System.Windows.Forms.CheckBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.閉じるToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.InterruptDLButton = new System.Windows.Forms.Button();
            this.ViewBrowser = new System.Windows.Forms.Button();
            this.InterruptCheck = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SiteTimeoutTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.SiteTimeoutCountLabel = new System.Windows.Forms.Label();
            this.accessedURLCount = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.endLinkTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.MainMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPicture)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // URLTextBox
            // 
            this.URLTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.URLTextBox.Location = new System.Drawing.Point(90, 29);
            this.URLTextBox.Name = "URLTextBox";
            this.URLTextBox.Size = new System.Drawing.Size(436, 19);
            this.URLTextBox.TabIndex = 1;
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(619, 26);
            this.MainMenu.TabIndex = 1;
            this.MainMenu.Text = "MainMenu";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.設定読込ToolStripMenuItem,
            this.設定保存ToolStripMenuItem,
            this.閉じるToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 設定読込ToolStripMenuItem
            // 
            this.設定読込ToolStripMenuItem.Name = "設定読込ToolStripMenuItem";
            this.設定読込ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.設定読込ToolStripMenuItem.Text = "設定読込";
            this.設定読込ToolStripMenuItem.Click += new System.EventHandler(this.設定読込ToolStripMenuItem_Click);
            // 
            // 設定保存ToolStripMenuItem
            // 
            this.設定保存ToolStripMenuItem.Name = "設定保存ToolStripMenuItem";
            this.設定保存ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.設定保存ToolStripMenuItem.Text = "設定保存";
            this.設定保存ToolStripMenuItem.Click += new System.EventHandler(this.設定保存ToolStripMenuItem_Click);
            // 
            // 閉じるToolStripMenuItem
            // 
            this.閉じるToolStripMenuItem.Name = "閉じるToolStripMenuItem";
            this.閉じるToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.閉じるToolStripMenuItem.Text = "閉じる";
            this.閉じるToolStripMenuItem.Click += new System.EventHandler(this.閉じるToolStripMenuItem_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.Location = new System.Drawing.Point(538, 513);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 35;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "URL";
            // 
            // StartButton
            // 
            this.StartButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.StartButton.Location = new System.Drawing.Point(457, 513);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(75, 23);
            this.StartButton.TabIndex = 34;
            this.StartButton.Text = "開始";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "ダウンロード先";
            // 
            // DownloadPathTextBox
            // 
            this.DownloadPathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DownloadPathTextBox.Location = new System.Drawing.Point(90, 54);
            this.DownloadPathTextBox.Name = "DownloadPathTextBox";
            this.DownloadPathTextBox.Size = new System.Drawing.Size(436, 19);
            this.DownloadPathTextBox.TabIndex = 4;
            // 
            // DownloadPathReferButton
            // 
            this.DownloadPathReferButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DownloadPathReferButton.Location = new System.Drawing.Point(532, 52);
            this.DownloadPathReferButton.Name = "DownloadPathReferButton";
            this.DownloadPathReferButton.Size = new System.Drawing.Size(75, 23);
            this.DownloadPathReferButton.TabIndex = 5;
            this.DownloadPathReferButton.Text = "参照";
            this.DownloadPathReferButton.UseVisualStyleBackColor = true;
            this.DownloadPathReferButton.Click += new System.EventHandler(this.DownloadPathReferButton_Click);
            // 
            // statusTextBox
            // 
            this.statusTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusTextBox.Location = new System.Drawing.Point(0, 3);
            this.statusTextBox.Multiline = true;
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.ReadOnly = true;
            this.statusTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.statusTextBox.Size = new System.Drawing.Size(407, 213);
            this.statusTextBox.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.overwriteConflictFileNameRadioButton);
            this.groupBox1.Controls.Add(this.ignoreConflictFileNameRadioButton);
            this.groupBox1.Controls.Add(this.renameConflictNameRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(14, 154);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(211, 87);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ファイルが既存の場合の処理";
            // 
            // overwriteConflictFileNameRadioButton
            // 
            this.overwriteConflictFileNameRadioButton.AutoSize = true;
            this.overwriteConflictFileNameRadioButton.Location = new System.Drawing.Point(6, 62);
            this.overwriteConflictFileNameRadioButton.Name = "overwriteConflictFileNameRadioButton";
            this.overwriteConflictFileNameRadioButton.Size = new System.Drawing.Size(140, 16);
            this.overwriteConflictFileNameRadioButton.TabIndex = 2;
            this.overwriteConflictFileNameRadioButton.Text = "上書きでダウンロードする";
            this.overwriteConflictFileNameRadioButton.UseVisualStyleBackColor = true;
            // 
            // ignoreConflictFileNameRadioButton
            // 
            this.ignoreConflictFileNameRadioButton.AutoSize = true;
            this.ignoreConflictFileNameRadioButton.Location = new System.Drawing.Point(6, 18);
            this.ignoreConflictFileNameRadioButton.Name = "ignoreConflictFileNameRadioButton";
            this.ignoreConflictFileNameRadioButton.Size = new System.Drawing.Size(107, 16);
            this.ignoreConflictFileNameRadioButton.TabIndex = 0;
            this.ignoreConflictFileNameRadioButton.Text = "ダウンロードしない";
            this.ignoreConflictFileNameRadioButton.UseVisualStyleBackColor = true;
            // 
            // renameConflictNameRadioButton
            // 
            this.renameConflictNameRadioButton.AutoSize = true;
            this.renameConflictNameRadioButton.Checked = true;
            this.renameConflictNameRadioButton.Location = new System.Drawing.Point(6, 40);
            this.renameConflictNameRadioButton.Name = "renameConflictNameRadioButton";
            this.renameConflictNameRadioButton.Size = new System.Drawing.Size(194, 16);
            this.renameConflictNameRadioButton.TabIndex = 1;
            this.renameConflictNameRadioButton.TabStop = true;
            this.renameConflictNameRadioButton.Text = "ファイル名を変更してダウンロードする";
            this.renameConflictNameRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.needExtensionCheckBox);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.DLIntervalTextBox);
            this.groupBox3.Controls.Add(this.DLWaitCheckBox);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.minimumSizeHeight);
            this.groupBox3.Controls.Add(this.minimumSizeWidth);
            this.groupBox3.Controls.Add(this.ignoreSmallPictureCheckBox);
            this.groupBox3.Location = new System.Drawing.Point(425, 154);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(182, 87);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ダウンロード";
            // 
            // needExtensionCheckBox
            // 
            this.needExtensionCheckBox.AutoSize = true;
            this.needExtensionCheckBox.Checked = true;
            this.needExtensionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.needExtensionCheckBox.Location = new System.Drawing.Point(114, 18);
            this.needExtensionCheckBox.Name = "needExtensionCheckBox";
            this.needExtensionCheckBox.Size = new System.Drawing.Size(68, 16);
            this.needExtensionCheckBox.TabIndex = 1;
            this.needExtensionCheckBox.Text = ".付きのみ";
            this.needExtensionCheckBox.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(159, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "秒";
            // 
            // DLIntervalTextBox
            // 
            this.DLIntervalTextBox.Enabled = false;
            this.DLIntervalTextBox.Location = new System.Drawing.Point(90, 62);
            this.DLIntervalTextBox.Name = "DLIntervalTextBox";
            this.DLIntervalTextBox.Size = new System.Drawing.Size(63, 19);
            this.DLIntervalTextBox.TabIndex = 6;
            this.DLIntervalTextBox.Text = "1";
            this.DLIntervalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DLIntervalTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged_OnlyNumerics);
            this.DLIntervalTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress_OnlyNumerics);
            // 
            // DLWaitCheckBox
            // 
            this.DLWaitCheckBox.AutoSize = true;
            this.DLWaitCheckBox.Location = new System.Drawing.Point(6, 65);
            this.DLWaitCheckBox.Name = "DLWaitCheckBox";
            this.DLWaitCheckBox.Size = new System.Drawing.Size(78, 16);
            this.DLWaitCheckBox.TabIndex = 5;
            this.DLWaitCheckBox.Text = "見ながらDL";
            this.DLWaitCheckBox.UseVisualStyleBackColor = true;
            this.DLWaitCheckBox.CheckedChanged += new System.EventHandler(this.DLWaitCheckBox_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(84, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "×";
            // 
            // minimumSizeHeight
            // 
            this.minimumSizeHeight.Enabled = false;
            this.minimumSizeHeight.Location = new System.Drawing.Point(103, 40);
            this.minimumSizeHeight.Name = "minimumSizeHeight";
            this.minimumSizeHeight.Size = new System.Drawing.Size(73, 19);
            this.minimumSizeHeight.TabIndex = 4;
            this.minimumSizeHeight.Text = "240";
            this.minimumSizeHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.minimumSizeHeight.TextChanged += new System.EventHandler(this.TextBox_TextChanged_OnlyNumerics);
            this.minimumSizeHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress_OnlyNumerics);
            // 
            // minimumSizeWidth
            // 
            this.minimumSizeWidth.Enabled = false;
            this.minimumSizeWidth.Location = new System.Drawing.Point(6, 40);
            this.minimumSizeWidth.Name = "minimumSizeWidth";
            this.minimumSizeWidth.Size = new System.Drawing.Size(73, 19);
            this.minimumSizeWidth.TabIndex = 2;
            this.minimumSizeWidth.Text = "320";
            this.minimumSizeWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.minimumSizeWidth.TextChanged += new System.EventHandler(this.TextBox_TextChanged_OnlyNumerics);
            this.minimumSizeWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress_OnlyNumerics);
            // 
            // ignoreSmallPictureCheckBox
            // 
            this.ignoreSmallPictureCheckBox.AutoSize = true;
            this.ignoreSmallPictureCheckBox.Checked = true;
            this.ignoreSmallPictureCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ignoreSmallPictureCheckBox.Location = new System.Drawing.Point(6, 18);
            this.ignoreSmallPictureCheckBox.Name = "ignoreSmallPictureCheckBox";
            this.ignoreSmallPictureCheckBox.Size = new System.Drawing.Size(112, 16);
            this.ignoreSmallPictureCheckBox.TabIndex = 0;
            this.ignoreSmallPictureCheckBox.Text = "小さい画像は削除";
            this.ignoreSmallPictureCheckBox.UseVisualStyleBackColor = true;
            this.ignoreSmallPictureCheckBox.CheckedChanged += new System.EventHandler(this.ignoreSmallPictureCheckBox_CheckedChanged);
            // 
            // previewPicture
            // 
            this.previewPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewPicture.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.previewPicture.ImageLocation = "";
            this.previewPicture.Location = new System.Drawing.Point(1, 3);
            this.previewPicture.Name = "previewPicture";
            this.previewPicture.Size = new System.Drawing.Size(182, 213);
            this.previewPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.previewPicture.TabIndex = 16;
            this.previewPicture.TabStop = false;
            // 
            // previewCheckBox
            // 
            this.previewCheckBox.AutoSize = true;
            this.previewCheckBox.Checked = true;
            this.previewCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.previewCheckBox.Location = new System.Drawing.Point(425, 266);
            this.previewCheckBox.Name = "previewCheckBox";
            this.previewCheckBox.Size = new System.Drawing.Size(68, 16);
            this.previewCheckBox.TabIndex = 25;
            this.previewCheckBox.Text = "プレビュー";
            this.previewCheckBox.UseVisualStyleBackColor = true;
            this.previewCheckBox.CheckedChanged += new System.EventHandler(this.previewCheckBox_CheckedChanged);
            // 
            // bataDirectoryRadioButton
            // 
            this.bataDirectoryRadioButton.AutoSize = true;
            this.bataDirectoryRadioButton.Checked = true;
            this.bataDirectoryRadioButton.Location = new System.Drawing.Point(6, 62);
            this.bataDirectoryRadioButton.Name = "bataDirectoryRadioButton";
            this.bataDirectoryRadioButton.Size = new System.Drawing.Size(147, 16);
            this.bataDirectoryRadioButton.TabIndex = 2;
            this.bataDirectoryRadioButton.TabStop = true;
            this.bataDirectoryRadioButton.Text = "ダウンロード先に直接配置";
            this.bataDirectoryRadioButton.UseVisualStyleBackColor = true;
            // 
            // createDirectoryRadioButton
            // 
            this.createDirectoryRadioButton.AutoSize = true;
            this.createDirectoryRadioButton.Location = new System.Drawing.Point(6, 18);
            this.createDirectoryRadioButton.Name = "createDirectoryRadioButton";
            this.createDirectoryRadioButton.Size = new System.Drawing.Size(171, 16);
            this.createDirectoryRadioButton.TabIndex = 0;
            this.createDirectoryRadioButton.Text = "ディレクトリ構造を再現して配置";
            this.createDirectoryRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.createFlatDirectoryRadioButton);
            this.groupBox2.Controls.Add(this.createDirectoryRadioButton);
            this.groupBox2.Controls.Add(this.bataDirectoryRadioButton);
            this.groupBox2.Location = new System.Drawing.Point(231, 154);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(188, 87);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ダウンロード先フォルダ";
            // 
            // createFlatDirectoryRadioButton
            // 
            this.createFlatDirectoryRadioButton.AutoSize = true;
            this.createFlatDirectoryRadioButton.Location = new System.Drawing.Point(6, 40);
            this.createFlatDirectoryRadioButton.Name = "createFlatDirectoryRadioButton";
            this.createFlatDirectoryRadioButton.Size = new System.Drawing.Size(176, 16);
            this.createFlatDirectoryRadioButton.TabIndex = 1;
            this.createFlatDirectoryRadioButton.TabStop = true;
            this.createFlatDirectoryRadioButton.Text = "URLパス名のDirを作成して配置";
            this.createFlatDirectoryRadioButton.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 247);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "読込階層";
            // 
            // recursiveLevelTextBox
            // 
            this.recursiveLevelTextBox.Location = new System.Drawing.Point(69, 244);
            this.recursiveLevelTextBox.Name = "recursiveLevelTextBox";
            this.recursiveLevelTextBox.Size = new System.Drawing.Size(100, 19);
            this.recursiveLevelTextBox.TabIndex = 17;
            this.recursiveLevelTextBox.Text = "0";
            this.recursiveLevelTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.recursiveLevelTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged_OnlyNumerics);
            this.recursiveLevelTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress_OnlyNumerics);
            // 
            // recursiveLL
            // 
            this.recursiveLL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.recursiveLL.AutoSize = true;
            this.recursiveLL.Location = new System.Drawing.Point(12, 518);
            this.recursiveLL.Name = "recursiveLL";
            this.recursiveLL.Size = new System.Drawing.Size(29, 12);
            this.recursiveLL.TabIndex = 28;
            this.recursiveLL.Text = "階層";
            // 
            // recursiveLevelLabel
            // 
            this.recursiveLevelLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.recursiveLevelLabel.Location = new System.Drawing.Point(47, 516);
            this.recursiveLevelLabel.Name = "recursiveLevelLabel";
            this.recursiveLevelLabel.Size = new System.Drawing.Size(51, 17);
            this.recursiveLevelLabel.TabIndex = 29;
            this.recursiveLevelLabel.Text = "0";
            this.recursiveLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "優先Path";
            // 
            // highPriorityPathTextBox
            // 
            this.highPriorityPathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.highPriorityPathTextBox.Location = new System.Drawing.Point(90, 79);
            this.highPriorityPathTextBox.Name = "highPriorityPathTextBox";
            this.highPriorityPathTextBox.Size = new System.Drawing.Size(436, 19);
            this.highPriorityPathTextBox.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(33, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 12);
            this.label8.TabIndex = 9;
            this.label8.Text = "StartLink";
            // 
            // startLinkTextBox
            // 
            this.startLinkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startLinkTextBox.Location = new System.Drawing.Point(90, 104);
            this.startLinkTextBox.Name = "startLinkTextBox";
            this.startLinkTextBox.Size = new System.Drawing.Size(436, 19);
            this.startLinkTextBox.TabIndex = 10;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 539);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(619, 22);
            this.statusStrip.TabIndex = 36;
            this.statusStrip.DoubleClick += new System.EventHandler(this.statusStrip_DoubleClick);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // canselButton
            // 
            this.canselButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.canselButton.Enabled = false;
            this.canselButton.Location = new System.Drawing.Point(376, 513);
            this.canselButton.Name = "canselButton";
            this.canselButton.Size = new System.Drawing.Size(75, 23);
            this.canselButton.TabIndex = 33;
            this.canselButton.Text = "キャンセル";
            this.canselButton.UseVisualStyleBackColor = true;
            this.canselButton.Click += new System.EventHandler(this.canselButton_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(12, 288);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.statusTextBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.previewPicture);
            this.splitContainer1.Size = new System.Drawing.Size(595, 219);
            this.splitContainer1.SplitterDistance = 408;
            this.splitContainer1.TabIndex = 27;
            // 
            // priorityOnlyCheckBox
            // 
            this.priorityOnlyCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.priorityOnlyCheckBox.AutoSize = true;
            this.priorityOnlyCheckBox.Checked = true;
            this.priorityOnlyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.priorityOnlyCheckBox.Location = new System.Drawing.Point(532, 81);
            this.priorityOnlyCheckBox.Name = "priorityOnlyCheckBox";
            this.priorityOnlyCheckBox.Size = new System.Drawing.Size(69, 16);
            this.priorityOnlyCheckBox.TabIndex = 8;
            this.priorityOnlyCheckBox.Text = "優先のみ";
            this.priorityOnlyCheckBox.UseVisualStyleBackColor = true;
            // 
            // onlyLinkCheckBox
            // 
            this.onlyLinkCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.onlyLinkCheckBox.AutoSize = true;
            this.onlyLinkCheckBox.Checked = true;
            this.onlyLinkCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.onlyLinkCheckBox.Location = new System.Drawing.Point(532, 31);
            this.onlyLinkCheckBox.Name = "onlyLinkCheckBox";
            this.onlyLinkCheckBox.Size = new System.Drawing.Size(69, 16);
            this.onlyLinkCheckBox.TabIndex = 2;
            this.onlyLinkCheckBox.Text = "リンクのみ";
            this.onlyLinkCheckBox.UseVisualStyleBackColor = true;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "CSMDown";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.閉じるToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(113, 26);
            // 
            // 閉じるToolStripMenuItem1
            // 
            this.閉じるToolStripMenuItem1.Name = "閉じるToolStripMenuItem1";
            this.閉じるToolStripMenuItem1.Size = new System.Drawing.Size(112, 22);
            this.閉じるToolStripMenuItem1.Text = "閉じる";
            this.閉じるToolStripMenuItem1.Click += new System.EventHandler(this.閉じるToolStripMenuItem1_Click);
            // 
            // InterruptDLButton
            // 
            this.InterruptDLButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.InterruptDLButton.Location = new System.Drawing.Point(185, 513);
            this.InterruptDLButton.Name = "InterruptDLButton";
            this.InterruptDLButton.Size = new System.Drawing.Size(75, 23);
            this.InterruptDLButton.TabIndex = 31;
            this.InterruptDLButton.Text = "サイト中断";
            this.InterruptDLButton.UseVisualStyleBackColor = true;
            this.InterruptDLButton.Click += new System.EventHandler(this.InterruptDLButton_Click);
            // 
            // ViewBrowser
            // 
            this.ViewBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ViewBrowser.Location = new System.Drawing.Point(104, 513);
            this.ViewBrowser.Name = "ViewBrowser";
            this.ViewBrowser.Size = new System.Drawing.Size(75, 23);
            this.ViewBrowser.TabIndex = 30;
            this.ViewBrowser.Text = "ブラウザ";
            this.ViewBrowser.UseVisualStyleBackColor = true;
            this.ViewBrowser.Click += new System.EventHandler(this.ViewBrowser_Click);
            // 
            // InterruptCheck
            // 
            this.InterruptCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.InterruptCheck.AutoSize = true;
            this.InterruptCheck.Location = new System.Drawing.Point(266, 517);
            this.InterruptCheck.Name = "InterruptCheck";
            this.InterruptCheck.Size = new System.Drawing.Size(72, 16);
            this.InterruptCheck.TabIndex = 32;
            this.InterruptCheck.Text = "中断確認";
            this.InterruptCheck.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(215, 247);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(73, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "サイトTimeout";
            // 
            // SiteTimeoutTextBox
            // 
            this.SiteTimeoutTextBox.Location = new System.Drawing.Point(294, 241);
            this.SiteTimeoutTextBox.Name = "SiteTimeoutTextBox";
            this.SiteTimeoutTextBox.Size = new System.Drawing.Size(100, 19);
            this.SiteTimeoutTextBox.TabIndex = 19;
            this.SiteTimeoutTextBox.Text = "60";
            this.SiteTimeoutTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SiteTimeoutTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged_OnlyNumerics);
            this.SiteTimeoutTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress_OnlyNumerics);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(400, 247);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "秒";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(429, 244);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(108, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "サイトTimeoutカウント";
            // 
            // SiteTimeoutCountLabel
            // 
            this.SiteTimeoutCountLabel.Location = new System.Drawing.Point(543, 244);
            this.SiteTimeoutCountLabel.Name = "SiteTimeoutCountLabel";
            this.SiteTimeoutCountLabel.Size = new System.Drawing.Size(70, 12);
            this.SiteTimeoutCountLabel.TabIndex = 22;
            this.SiteTimeoutCountLabel.Text = "0";
            this.SiteTimeoutCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // accessedURLCount
            // 
            this.accessedURLCount.Location = new System.Drawing.Point(120, 266);
            this.accessedURLCount.Name = "accessedURLCount";
            this.accessedURLCount.Size = new System.Drawing.Size(76, 16);
            this.accessedURLCount.TabIndex = 24;
            this.accessedURLCount.Text = "0";
            this.accessedURLCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 267);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 12);
            this.label13.TabIndex = 23;
            this.label13.Text = "アクセス済みURL数：";
            // 
            // endLinkTextBox
            // 
            this.endLinkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.endLinkTextBox.Location = new System.Drawing.Point(90, 129);
            this.endLinkTextBox.Name = "endLinkTextBox";
            this.endLinkTextBox.Size = new System.Drawing.Size(436, 19);
            this.endLinkTextBox.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "EndLink";
            // 
            // CSMDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 561);
            this.Controls.Add(this.endLinkTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.InterruptCheck);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.accessedURLCount);
            this.Controls.Add(this.ViewBrowser);
            this.Controls.Add(this.SiteTimeoutCountLabel);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.SiteTimeoutTextBox);
            this.Controls.Add(this.InterruptDLButton);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.onlyLinkCheckBox);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.canselButton);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.priorityOnlyCheckBox);
            this.Controls.Add(this.startLinkTextBox);
            this.Controls.Add(this.highPriorityPathTextBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.recursiveLevelLabel);
            this.Controls.Add(this.recursiveLL);
            this.Controls.Add(this.DownloadPathReferButton);
            this.Controls.Add(this.DownloadPathTextBox);
            this.Controls.Add(this.recursiveLevelTextBox);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.previewCheckBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.URLTextBox);
            this.Controls.Add(this.MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.Name = "CSMDown";
            this.Text = "CSMDown";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CSMDown_FormClosing);
            this.Load += new System.EventHandler(this.CSMDown_Load);
            this.ClientSizeChanged += new System.EventHandler(this.CSMDown_ClientSizeChanged);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPicture)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
