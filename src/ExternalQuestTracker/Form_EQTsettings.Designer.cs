namespace ExternalQuestTracker
{
    partial class Form_EQTsettings
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_EQTsettings));
            this.tabControl_settings = new System.Windows.Forms.TabControl();
            this.General = new System.Windows.Forms.TabPage();
            this.numericUpDown_transPercent_qcontentForm = new System.Windows.Forms.NumericUpDown();
            this.label_transPercent_qcontentForm = new System.Windows.Forms.Label();
            this.numericUpDown_transPercent_questTrack = new System.Windows.Forms.NumericUpDown();
            this.label_transPercent_questTrack = new System.Windows.Forms.Label();
            this.numericUpDown_transPercent_sayRichText = new System.Windows.Forms.NumericUpDown();
            this.label_transPercent_sayRichText = new System.Windows.Forms.Label();
            this.numericUpDown_recallTimerPeriod = new System.Windows.Forms.NumericUpDown();
            this.label_recallTimerPeriod = new System.Windows.Forms.Label();
            this.label_transparency = new System.Windows.Forms.Label();
            this.label_generalArea = new System.Windows.Forms.Label();
            this.checkBox_repeatableOverwrite = new System.Windows.Forms.CheckBox();
            this.checkBox_hidescreenshot = new System.Windows.Forms.CheckBox();
            this.checkBox_enableSound = new System.Windows.Forms.CheckBox();
            this.Japanese = new System.Windows.Forms.TabPage();
            this.label_QuestArea = new System.Windows.Forms.Label();
            this.label_sayArea = new System.Windows.Forms.Label();
            this.checkBox_questPCreplaceType = new System.Windows.Forms.CheckBox();
            this.checkBox_sayPCreplaceType = new System.Windows.Forms.CheckBox();
            this.radioButton_sayNPCreplaceType1 = new System.Windows.Forms.RadioButton();
            this.radioButton_sayNPCreplaceType2 = new System.Windows.Forms.RadioButton();
            this.label_sayNPCreplaceType = new System.Windows.Forms.Label();
            this.radioButton_sayNPCreplaceType0 = new System.Windows.Forms.RadioButton();
            this.checkBox_showSayForced = new System.Windows.Forms.CheckBox();
            this.checkBox_showSayIflacking = new System.Windows.Forms.CheckBox();
            this.checkBox_showSystemMessage = new System.Windows.Forms.CheckBox();
            this.Info = new System.Windows.Forms.TabPage();
            this.label_AuthorName = new System.Windows.Forms.Label();
            this.label_AuthorTitle = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.label_verTitle = new System.Windows.Forms.Label();
            this.label_ApplicationSubName = new System.Windows.Forms.Label();
            this.label_ApplicationName = new System.Windows.Forms.Label();
            this.linkLabel_verInfo = new System.Windows.Forms.LinkLabel();
            this.pictureBox_verInfo = new System.Windows.Forms.PictureBox();
            this.checkBox_enableDebuglog = new System.Windows.Forms.CheckBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.tabControl_settings.SuspendLayout();
            this.General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_transPercent_qcontentForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_transPercent_questTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_transPercent_sayRichText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_recallTimerPeriod)).BeginInit();
            this.Japanese.SuspendLayout();
            this.Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_verInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_settings
            // 
            this.tabControl_settings.Controls.Add(this.General);
            this.tabControl_settings.Controls.Add(this.Japanese);
            this.tabControl_settings.Controls.Add(this.Info);
            this.tabControl_settings.Location = new System.Drawing.Point(12, 12);
            this.tabControl_settings.Name = "tabControl_settings";
            this.tabControl_settings.SelectedIndex = 0;
            this.tabControl_settings.Size = new System.Drawing.Size(268, 243);
            this.tabControl_settings.TabIndex = 0;
            // 
            // General
            // 
            this.General.BackColor = System.Drawing.SystemColors.Control;
            this.General.Controls.Add(this.numericUpDown_transPercent_qcontentForm);
            this.General.Controls.Add(this.label_transPercent_qcontentForm);
            this.General.Controls.Add(this.numericUpDown_transPercent_questTrack);
            this.General.Controls.Add(this.label_transPercent_questTrack);
            this.General.Controls.Add(this.numericUpDown_transPercent_sayRichText);
            this.General.Controls.Add(this.label_transPercent_sayRichText);
            this.General.Controls.Add(this.numericUpDown_recallTimerPeriod);
            this.General.Controls.Add(this.label_recallTimerPeriod);
            this.General.Controls.Add(this.label_transparency);
            this.General.Controls.Add(this.label_generalArea);
            this.General.Controls.Add(this.checkBox_repeatableOverwrite);
            this.General.Controls.Add(this.checkBox_hidescreenshot);
            this.General.Controls.Add(this.checkBox_enableSound);
            this.General.Location = new System.Drawing.Point(4, 21);
            this.General.Name = "General";
            this.General.Padding = new System.Windows.Forms.Padding(3);
            this.General.Size = new System.Drawing.Size(260, 218);
            this.General.TabIndex = 0;
            this.General.Text = "全般";
            // 
            // numericUpDown_transPercent_qcontentForm
            // 
            this.numericUpDown_transPercent_qcontentForm.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numericUpDown_transPercent_qcontentForm.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_transPercent_qcontentForm.Location = new System.Drawing.Point(169, 176);
            this.numericUpDown_transPercent_qcontentForm.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.numericUpDown_transPercent_qcontentForm.Name = "numericUpDown_transPercent_qcontentForm";
            this.numericUpDown_transPercent_qcontentForm.Size = new System.Drawing.Size(50, 19);
            this.numericUpDown_transPercent_qcontentForm.TabIndex = 19;
            this.numericUpDown_transPercent_qcontentForm.TabStop = false;
            this.numericUpDown_transPercent_qcontentForm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_transPercent_qcontentForm.ValueChanged += new System.EventHandler(this.numericUpDown_transPercent_qcontentForm_ValueChanged);
            // 
            // label_transPercent_qcontentForm
            // 
            this.label_transPercent_qcontentForm.AutoSize = true;
            this.label_transPercent_qcontentForm.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_transPercent_qcontentForm.Location = new System.Drawing.Point(20, 181);
            this.label_transPercent_qcontentForm.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.label_transPercent_qcontentForm.Name = "label_transPercent_qcontentForm";
            this.label_transPercent_qcontentForm.Size = new System.Drawing.Size(126, 12);
            this.label_transPercent_qcontentForm.TabIndex = 18;
            this.label_transPercent_qcontentForm.Text = "Questウィンドウ不透明度";
            // 
            // numericUpDown_transPercent_questTrack
            // 
            this.numericUpDown_transPercent_questTrack.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numericUpDown_transPercent_questTrack.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_transPercent_questTrack.Location = new System.Drawing.Point(169, 155);
            this.numericUpDown_transPercent_questTrack.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.numericUpDown_transPercent_questTrack.Name = "numericUpDown_transPercent_questTrack";
            this.numericUpDown_transPercent_questTrack.Size = new System.Drawing.Size(50, 19);
            this.numericUpDown_transPercent_questTrack.TabIndex = 17;
            this.numericUpDown_transPercent_questTrack.TabStop = false;
            this.numericUpDown_transPercent_questTrack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_transPercent_questTrack.ValueChanged += new System.EventHandler(this.numericUpDown_transPercent_questTrack_ValueChanged);
            // 
            // label_transPercent_questTrack
            // 
            this.label_transPercent_questTrack.AutoSize = true;
            this.label_transPercent_questTrack.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_transPercent_questTrack.Location = new System.Drawing.Point(18, 160);
            this.label_transPercent_questTrack.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.label_transPercent_questTrack.Name = "label_transPercent_questTrack";
            this.label_transPercent_questTrack.Size = new System.Drawing.Size(149, 12);
            this.label_transPercent_questTrack.TabIndex = 16;
            this.label_transPercent_questTrack.Text = "QuestTreeウィンドウ不透明度";
            // 
            // numericUpDown_transPercent_sayRichText
            // 
            this.numericUpDown_transPercent_sayRichText.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numericUpDown_transPercent_sayRichText.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_transPercent_sayRichText.Location = new System.Drawing.Point(169, 133);
            this.numericUpDown_transPercent_sayRichText.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.numericUpDown_transPercent_sayRichText.Name = "numericUpDown_transPercent_sayRichText";
            this.numericUpDown_transPercent_sayRichText.Size = new System.Drawing.Size(50, 19);
            this.numericUpDown_transPercent_sayRichText.TabIndex = 15;
            this.numericUpDown_transPercent_sayRichText.TabStop = false;
            this.numericUpDown_transPercent_sayRichText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_transPercent_sayRichText.ValueChanged += new System.EventHandler(this.numericUpDown_transPercent_sayRichText_ValueChanged);
            // 
            // label_transPercent_sayRichText
            // 
            this.label_transPercent_sayRichText.AutoSize = true;
            this.label_transPercent_sayRichText.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_transPercent_sayRichText.Location = new System.Drawing.Point(20, 138);
            this.label_transPercent_sayRichText.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.label_transPercent_sayRichText.Name = "label_transPercent_sayRichText";
            this.label_transPercent_sayRichText.Size = new System.Drawing.Size(115, 12);
            this.label_transPercent_sayRichText.TabIndex = 14;
            this.label_transPercent_sayRichText.Text = "Sayウィンドウ不透明度";
            // 
            // numericUpDown_recallTimerPeriod
            // 
            this.numericUpDown_recallTimerPeriod.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_recallTimerPeriod.Location = new System.Drawing.Point(151, 73);
            this.numericUpDown_recallTimerPeriod.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.numericUpDown_recallTimerPeriod.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDown_recallTimerPeriod.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_recallTimerPeriod.Name = "numericUpDown_recallTimerPeriod";
            this.numericUpDown_recallTimerPeriod.Size = new System.Drawing.Size(60, 19);
            this.numericUpDown_recallTimerPeriod.TabIndex = 13;
            this.numericUpDown_recallTimerPeriod.TabStop = false;
            this.numericUpDown_recallTimerPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_recallTimerPeriod.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_recallTimerPeriod.ValueChanged += new System.EventHandler(this.numericUpDown_recallTimerPeriod_ValueChanged);
            // 
            // label_recallTimerPeriod
            // 
            this.label_recallTimerPeriod.AutoSize = true;
            this.label_recallTimerPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_recallTimerPeriod.Location = new System.Drawing.Point(20, 77);
            this.label_recallTimerPeriod.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.label_recallTimerPeriod.Name = "label_recallTimerPeriod";
            this.label_recallTimerPeriod.Size = new System.Drawing.Size(128, 12);
            this.label_recallTimerPeriod.TabIndex = 12;
            this.label_recallTimerPeriod.Text = "ログファイル監視間隔(ms)";
            // 
            // label_transparency
            // 
            this.label_transparency.AutoSize = true;
            this.label_transparency.Font = new System.Drawing.Font("MS UI Gothic", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_transparency.Location = new System.Drawing.Point(13, 118);
            this.label_transparency.Name = "label_transparency";
            this.label_transparency.Size = new System.Drawing.Size(122, 12);
            this.label_transparency.TabIndex = 11;
            this.label_transparency.Text = "ウィンドウ不透明度(%)";
            // 
            // label_generalArea
            // 
            this.label_generalArea.AutoSize = true;
            this.label_generalArea.Font = new System.Drawing.Font("MS UI Gothic", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_generalArea.Location = new System.Drawing.Point(13, 11);
            this.label_generalArea.Name = "label_generalArea";
            this.label_generalArea.Size = new System.Drawing.Size(57, 12);
            this.label_generalArea.TabIndex = 10;
            this.label_generalArea.Text = "全般関連";
            // 
            // checkBox_repeatableOverwrite
            // 
            this.checkBox_repeatableOverwrite.AutoSize = true;
            this.checkBox_repeatableOverwrite.Location = new System.Drawing.Point(15, 55);
            this.checkBox_repeatableOverwrite.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkBox_repeatableOverwrite.Name = "checkBox_repeatableOverwrite";
            this.checkBox_repeatableOverwrite.Size = new System.Drawing.Size(182, 16);
            this.checkBox_repeatableOverwrite.TabIndex = 3;
            this.checkBox_repeatableOverwrite.TabStop = false;
            this.checkBox_repeatableOverwrite.Text = "繰り返しクエストを毎回トラックする";
            this.checkBox_repeatableOverwrite.UseVisualStyleBackColor = true;
            this.checkBox_repeatableOverwrite.CheckedChanged += new System.EventHandler(this.checkBox_repeatableOverwrite_CheckedChanged);
            // 
            // checkBox_hidescreenshot
            // 
            this.checkBox_hidescreenshot.AutoSize = true;
            this.checkBox_hidescreenshot.Location = new System.Drawing.Point(15, 94);
            this.checkBox_hidescreenshot.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkBox_hidescreenshot.Name = "checkBox_hidescreenshot";
            this.checkBox_hidescreenshot.Size = new System.Drawing.Size(179, 16);
            this.checkBox_hidescreenshot.TabIndex = 2;
            this.checkBox_hidescreenshot.TabStop = false;
            this.checkBox_hidescreenshot.Text = "PrintScreenキーで自動で隠れる";
            this.checkBox_hidescreenshot.UseVisualStyleBackColor = true;
            this.checkBox_hidescreenshot.Visible = false;
            this.checkBox_hidescreenshot.CheckedChanged += new System.EventHandler(this.checkBox_hidescreenshot_CheckedChanged);
            // 
            // checkBox_enableSound
            // 
            this.checkBox_enableSound.AutoSize = true;
            this.checkBox_enableSound.Location = new System.Drawing.Point(15, 34);
            this.checkBox_enableSound.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkBox_enableSound.Name = "checkBox_enableSound";
            this.checkBox_enableSound.Size = new System.Drawing.Size(140, 16);
            this.checkBox_enableSound.TabIndex = 1;
            this.checkBox_enableSound.TabStop = false;
            this.checkBox_enableSound.Text = "クエストトラック音を鳴らす";
            this.checkBox_enableSound.UseVisualStyleBackColor = true;
            this.checkBox_enableSound.CheckedChanged += new System.EventHandler(this.checkBox_enableSound_CheckedChanged);
            // 
            // Japanese
            // 
            this.Japanese.Controls.Add(this.label_QuestArea);
            this.Japanese.Controls.Add(this.label_sayArea);
            this.Japanese.Controls.Add(this.checkBox_questPCreplaceType);
            this.Japanese.Controls.Add(this.checkBox_sayPCreplaceType);
            this.Japanese.Controls.Add(this.radioButton_sayNPCreplaceType1);
            this.Japanese.Controls.Add(this.radioButton_sayNPCreplaceType2);
            this.Japanese.Controls.Add(this.label_sayNPCreplaceType);
            this.Japanese.Controls.Add(this.radioButton_sayNPCreplaceType0);
            this.Japanese.Controls.Add(this.checkBox_showSayForced);
            this.Japanese.Controls.Add(this.checkBox_showSayIflacking);
            this.Japanese.Controls.Add(this.checkBox_showSystemMessage);
            this.Japanese.Location = new System.Drawing.Point(4, 21);
            this.Japanese.Name = "Japanese";
            this.Japanese.Padding = new System.Windows.Forms.Padding(3);
            this.Japanese.Size = new System.Drawing.Size(260, 218);
            this.Japanese.TabIndex = 1;
            this.Japanese.Text = "日本語表示";
            this.Japanese.UseVisualStyleBackColor = true;
            // 
            // label_QuestArea
            // 
            this.label_QuestArea.AutoSize = true;
            this.label_QuestArea.Font = new System.Drawing.Font("MS UI Gothic", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_QuestArea.Location = new System.Drawing.Point(13, 180);
            this.label_QuestArea.Name = "label_QuestArea";
            this.label_QuestArea.Size = new System.Drawing.Size(114, 12);
            this.label_QuestArea.TabIndex = 10;
            this.label_QuestArea.Text = "Questウィンドウ関連";
            // 
            // label_sayArea
            // 
            this.label_sayArea.AutoSize = true;
            this.label_sayArea.Font = new System.Drawing.Font("MS UI Gothic", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_sayArea.Location = new System.Drawing.Point(13, 11);
            this.label_sayArea.Name = "label_sayArea";
            this.label_sayArea.Size = new System.Drawing.Size(101, 12);
            this.label_sayArea.TabIndex = 9;
            this.label_sayArea.Text = "Sayウィンドウ関連";
            // 
            // checkBox_questPCreplaceType
            // 
            this.checkBox_questPCreplaceType.AutoSize = true;
            this.checkBox_questPCreplaceType.Location = new System.Drawing.Point(15, 195);
            this.checkBox_questPCreplaceType.Name = "checkBox_questPCreplaceType";
            this.checkBox_questPCreplaceType.Size = new System.Drawing.Size(204, 16);
            this.checkBox_questPCreplaceType.TabIndex = 8;
            this.checkBox_questPCreplaceType.TabStop = false;
            this.checkBox_questPCreplaceType.Text = "クエスト本文内のPC名を日本語にする";
            this.checkBox_questPCreplaceType.UseVisualStyleBackColor = true;
            this.checkBox_questPCreplaceType.CheckedChanged += new System.EventHandler(this.checkBox_questPCreplaceType_CheckedChanged);
            // 
            // checkBox_sayPCreplaceType
            // 
            this.checkBox_sayPCreplaceType.AutoSize = true;
            this.checkBox_sayPCreplaceType.Location = new System.Drawing.Point(15, 83);
            this.checkBox_sayPCreplaceType.Name = "checkBox_sayPCreplaceType";
            this.checkBox_sayPCreplaceType.Size = new System.Drawing.Size(170, 16);
            this.checkBox_sayPCreplaceType.TabIndex = 7;
            this.checkBox_sayPCreplaceType.TabStop = false;
            this.checkBox_sayPCreplaceType.Text = "発言内のPC名を日本語にする";
            this.checkBox_sayPCreplaceType.UseVisualStyleBackColor = true;
            this.checkBox_sayPCreplaceType.CheckedChanged += new System.EventHandler(this.checkBox_sayPCreplaceType_CheckedChanged);
            // 
            // radioButton_sayNPCreplaceType1
            // 
            this.radioButton_sayNPCreplaceType1.AutoSize = true;
            this.radioButton_sayNPCreplaceType1.Location = new System.Drawing.Point(15, 138);
            this.radioButton_sayNPCreplaceType1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.radioButton_sayNPCreplaceType1.Name = "radioButton_sayNPCreplaceType1";
            this.radioButton_sayNPCreplaceType1.Size = new System.Drawing.Size(163, 16);
            this.radioButton_sayNPCreplaceType1.TabIndex = 6;
            this.radioButton_sayNPCreplaceType1.Text = "Langlas says, \'\'ついてきい！\'\'";
            this.radioButton_sayNPCreplaceType1.UseVisualStyleBackColor = true;
            this.radioButton_sayNPCreplaceType1.CheckedChanged += new System.EventHandler(this.radioButton_sayNPCreplaceType_CheckedChanged);
            // 
            // radioButton_sayNPCreplaceType2
            // 
            this.radioButton_sayNPCreplaceType2.AutoSize = true;
            this.radioButton_sayNPCreplaceType2.Location = new System.Drawing.Point(15, 156);
            this.radioButton_sayNPCreplaceType2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.radioButton_sayNPCreplaceType2.Name = "radioButton_sayNPCreplaceType2";
            this.radioButton_sayNPCreplaceType2.Size = new System.Drawing.Size(224, 16);
            this.radioButton_sayNPCreplaceType2.TabIndex = 5;
            this.radioButton_sayNPCreplaceType2.Text = "ラングラス(Langlas)の発言：「ついてきい！」";
            this.radioButton_sayNPCreplaceType2.UseVisualStyleBackColor = true;
            this.radioButton_sayNPCreplaceType2.CheckedChanged += new System.EventHandler(this.radioButton_sayNPCreplaceType_CheckedChanged);
            // 
            // label_sayNPCreplaceType
            // 
            this.label_sayNPCreplaceType.AutoSize = true;
            this.label_sayNPCreplaceType.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_sayNPCreplaceType.Location = new System.Drawing.Point(18, 106);
            this.label_sayNPCreplaceType.Name = "label_sayNPCreplaceType";
            this.label_sayNPCreplaceType.Size = new System.Drawing.Size(98, 12);
            this.label_sayNPCreplaceType.TabIndex = 4;
            this.label_sayNPCreplaceType.Text = "NPC名の表示形式";
            // 
            // radioButton_sayNPCreplaceType0
            // 
            this.radioButton_sayNPCreplaceType0.AutoSize = true;
            this.radioButton_sayNPCreplaceType0.Location = new System.Drawing.Point(15, 120);
            this.radioButton_sayNPCreplaceType0.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.radioButton_sayNPCreplaceType0.Name = "radioButton_sayNPCreplaceType0";
            this.radioButton_sayNPCreplaceType0.Size = new System.Drawing.Size(173, 16);
            this.radioButton_sayNPCreplaceType0.TabIndex = 3;
            this.radioButton_sayNPCreplaceType0.Text = "ラングラスの発言:「ついてきい！」";
            this.radioButton_sayNPCreplaceType0.UseVisualStyleBackColor = true;
            this.radioButton_sayNPCreplaceType0.CheckedChanged += new System.EventHandler(this.radioButton_sayNPCreplaceType_CheckedChanged);
            // 
            // checkBox_showSayForced
            // 
            this.checkBox_showSayForced.AutoSize = true;
            this.checkBox_showSayForced.Location = new System.Drawing.Point(33, 63);
            this.checkBox_showSayForced.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkBox_showSayForced.Name = "checkBox_showSayForced";
            this.checkBox_showSayForced.Size = new System.Drawing.Size(128, 16);
            this.checkBox_showSayForced.TabIndex = 2;
            this.checkBox_showSayForced.TabStop = false;
            this.checkBox_showSayForced.Text = "変換されても表示する";
            this.checkBox_showSayForced.UseVisualStyleBackColor = true;
            this.checkBox_showSayForced.CheckedChanged += new System.EventHandler(this.checkBox_showSayForced_CheckedChanged);
            // 
            // checkBox_showSayIflacking
            // 
            this.checkBox_showSayIflacking.AutoSize = true;
            this.checkBox_showSayIflacking.Location = new System.Drawing.Point(15, 45);
            this.checkBox_showSayIflacking.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkBox_showSayIflacking.Name = "checkBox_showSayIflacking";
            this.checkBox_showSayIflacking.Size = new System.Drawing.Size(192, 16);
            this.checkBox_showSayIflacking.TabIndex = 1;
            this.checkBox_showSayIflacking.TabStop = false;
            this.checkBox_showSayIflacking.Text = "変換されなかった元発言を表示する";
            this.checkBox_showSayIflacking.UseVisualStyleBackColor = true;
            this.checkBox_showSayIflacking.CheckedChanged += new System.EventHandler(this.checkBox_showSayIflacking_CheckedChanged);
            // 
            // checkBox_showSystemMessage
            // 
            this.checkBox_showSystemMessage.AutoSize = true;
            this.checkBox_showSystemMessage.Location = new System.Drawing.Point(15, 27);
            this.checkBox_showSystemMessage.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkBox_showSystemMessage.Name = "checkBox_showSystemMessage";
            this.checkBox_showSystemMessage.Size = new System.Drawing.Size(198, 16);
            this.checkBox_showSystemMessage.TabIndex = 0;
            this.checkBox_showSystemMessage.TabStop = false;
            this.checkBox_showSystemMessage.Text = "ツールのシステムメッセージを表示する";
            this.checkBox_showSystemMessage.UseVisualStyleBackColor = true;
            this.checkBox_showSystemMessage.CheckedChanged += new System.EventHandler(this.checkBox_showSystemMessage_CheckedChanged);
            // 
            // Info
            // 
            this.Info.Controls.Add(this.label_AuthorName);
            this.Info.Controls.Add(this.label_AuthorTitle);
            this.Info.Controls.Add(this.label_version);
            this.Info.Controls.Add(this.label_verTitle);
            this.Info.Controls.Add(this.label_ApplicationSubName);
            this.Info.Controls.Add(this.label_ApplicationName);
            this.Info.Controls.Add(this.linkLabel_verInfo);
            this.Info.Controls.Add(this.pictureBox_verInfo);
            this.Info.Controls.Add(this.checkBox_enableDebuglog);
            this.Info.Location = new System.Drawing.Point(4, 21);
            this.Info.Name = "Info";
            this.Info.Size = new System.Drawing.Size(260, 218);
            this.Info.TabIndex = 2;
            this.Info.Text = "バージョン情報";
            this.Info.UseVisualStyleBackColor = true;
            // 
            // label_AuthorName
            // 
            this.label_AuthorName.AutoSize = true;
            this.label_AuthorName.Location = new System.Drawing.Point(197, 80);
            this.label_AuthorName.Name = "label_AuthorName";
            this.label_AuthorName.Size = new System.Drawing.Size(41, 12);
            this.label_AuthorName.TabIndex = 13;
            this.label_AuthorName.Text = "Sample Author";
            // 
            // label_AuthorTitle
            // 
            this.label_AuthorTitle.AutoSize = true;
            this.label_AuthorTitle.Location = new System.Drawing.Point(144, 80);
            this.label_AuthorTitle.Name = "label_AuthorTitle";
            this.label_AuthorTitle.Size = new System.Drawing.Size(29, 12);
            this.label_AuthorTitle.TabIndex = 12;
            this.label_AuthorTitle.Text = "製作";
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Location = new System.Drawing.Point(200, 59);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(35, 12);
            this.label_version.TabIndex = 11;
            this.label_version.Text = "0.0.0.0";
            // 
            // label_verTitle
            // 
            this.label_verTitle.AutoSize = true;
            this.label_verTitle.Location = new System.Drawing.Point(144, 59);
            this.label_verTitle.Name = "label_verTitle";
            this.label_verTitle.Size = new System.Drawing.Size(50, 12);
            this.label_verTitle.TabIndex = 10;
            this.label_verTitle.Text = "バージョン";
            // 
            // label_ApplicationSubName
            // 
            this.label_ApplicationSubName.AutoSize = true;
            this.label_ApplicationSubName.Location = new System.Drawing.Point(71, 28);
            this.label_ApplicationSubName.Name = "label_ApplicationSubName";
            this.label_ApplicationSubName.Size = new System.Drawing.Size(176, 12);
            this.label_ApplicationSubName.TabIndex = 9;
            this.label_ApplicationSubName.Text = "(まったく、怖いものなしだな、兄弟！)";
            // 
            // label_ApplicationName
            // 
            this.label_ApplicationName.AutoSize = true;
            this.label_ApplicationName.Font = new System.Drawing.Font("MS UI Gothic", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_ApplicationName.Location = new System.Drawing.Point(15, 10);
            this.label_ApplicationName.Name = "label_ApplicationName";
            this.label_ApplicationName.Size = new System.Drawing.Size(195, 12);
            this.label_ApplicationName.TabIndex = 8;
            this.label_ApplicationName.Text = "External Quest Tracker - まこ兄";
            // 
            // linkLabel_verInfo
            // 
            this.linkLabel_verInfo.AutoSize = true;
            this.linkLabel_verInfo.Location = new System.Drawing.Point(54, 171);
            this.linkLabel_verInfo.Name = "linkLabel_verInfo";
            this.linkLabel_verInfo.Size = new System.Drawing.Size(150, 12);
            this.linkLabel_verInfo.TabIndex = 7;
            this.linkLabel_verInfo.TabStop = true;
            this.linkLabel_verInfo.Text = "http://eqt-info.example/";
            this.linkLabel_verInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_verInfo_LinkClicked);
            // 
            // pictureBox_verInfo
            // 
            this.pictureBox_verInfo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_verInfo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_verInfo.Image")));
            this.pictureBox_verInfo.InitialImage = null;
            this.pictureBox_verInfo.Location = new System.Drawing.Point(17, 47);
            this.pictureBox_verInfo.Name = "pictureBox_verInfo";
            this.pictureBox_verInfo.Size = new System.Drawing.Size(110, 110);
            this.pictureBox_verInfo.TabIndex = 6;
            this.pictureBox_verInfo.TabStop = false;
            // 
            // checkBox_enableDebuglog
            // 
            this.checkBox_enableDebuglog.AutoSize = true;
            this.checkBox_enableDebuglog.Location = new System.Drawing.Point(146, 201);
            this.checkBox_enableDebuglog.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkBox_enableDebuglog.Name = "checkBox_enableDebuglog";
            this.checkBox_enableDebuglog.Size = new System.Drawing.Size(111, 16);
            this.checkBox_enableDebuglog.TabIndex = 5;
            this.checkBox_enableDebuglog.TabStop = false;
            this.checkBox_enableDebuglog.Text = "デバッグログを保存";
            this.checkBox_enableDebuglog.UseVisualStyleBackColor = true;
            this.checkBox_enableDebuglog.CheckedChanged += new System.EventHandler(this.checkBox_enableDebuglog_CheckedChanged);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(201, 265);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 20;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // Form_EQTsettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(292, 300);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.tabControl_settings);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_EQTsettings";
            this.ShowInTaskbar = false;
            this.Text = "動作設定";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_EQTsettings_FormClosing);
            this.Load += new System.EventHandler(this.Form_EQTsettings_Load);
            this.tabControl_settings.ResumeLayout(false);
            this.General.ResumeLayout(false);
            this.General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_transPercent_qcontentForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_transPercent_questTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_transPercent_sayRichText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_recallTimerPeriod)).EndInit();
            this.Japanese.ResumeLayout(false);
            this.Japanese.PerformLayout();
            this.Info.ResumeLayout(false);
            this.Info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_verInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_settings;
        private System.Windows.Forms.TabPage General;
        private System.Windows.Forms.TabPage Japanese;
        private System.Windows.Forms.Label label_sayNPCreplaceType;
        private System.Windows.Forms.RadioButton radioButton_sayNPCreplaceType0;
        private System.Windows.Forms.CheckBox checkBox_showSayForced;
        private System.Windows.Forms.CheckBox checkBox_showSayIflacking;
        private System.Windows.Forms.CheckBox checkBox_showSystemMessage;
        private System.Windows.Forms.RadioButton radioButton_sayNPCreplaceType2;
        private System.Windows.Forms.RadioButton radioButton_sayNPCreplaceType1;
        private System.Windows.Forms.CheckBox checkBox_sayPCreplaceType;
        private System.Windows.Forms.Label label_sayArea;
        private System.Windows.Forms.CheckBox checkBox_questPCreplaceType;
        private System.Windows.Forms.Label label_QuestArea;
        private System.Windows.Forms.CheckBox checkBox_repeatableOverwrite;
        private System.Windows.Forms.CheckBox checkBox_hidescreenshot;
        private System.Windows.Forms.CheckBox checkBox_enableSound;
        private System.Windows.Forms.TabPage Info;
        private System.Windows.Forms.Label label_transparency;
        private System.Windows.Forms.Label label_generalArea;
        private System.Windows.Forms.CheckBox checkBox_enableDebuglog;
        private System.Windows.Forms.NumericUpDown numericUpDown_transPercent_qcontentForm;
        private System.Windows.Forms.Label label_transPercent_qcontentForm;
        private System.Windows.Forms.NumericUpDown numericUpDown_transPercent_questTrack;
        private System.Windows.Forms.Label label_transPercent_questTrack;
        private System.Windows.Forms.NumericUpDown numericUpDown_transPercent_sayRichText;
        private System.Windows.Forms.Label label_transPercent_sayRichText;
        private System.Windows.Forms.NumericUpDown numericUpDown_recallTimerPeriod;
        private System.Windows.Forms.Label label_recallTimerPeriod;
        private System.Windows.Forms.PictureBox pictureBox_verInfo;
        private System.Windows.Forms.Label label_ApplicationSubName;
        private System.Windows.Forms.Label label_ApplicationName;
        private System.Windows.Forms.LinkLabel linkLabel_verInfo;
        private System.Windows.Forms.Label label_AuthorName;
        private System.Windows.Forms.Label label_AuthorTitle;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label_verTitle;
        private System.Windows.Forms.Button button_OK;
    }
}
