namespace ExternalQuestTracker
{
    partial class Form_RulingCoordinater
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_RulingCoordinater));
            this.button_loadCP = new System.Windows.Forms.Button();
            this.button_logSelect = new System.Windows.Forms.Button();
            this.button_recentlogSelect = new System.Windows.Forms.Button();
            this.button_startPolling = new System.Windows.Forms.Button();
            this.button_stopPolling = new System.Windows.Forms.Button();
            this.button_settings = new System.Windows.Forms.Button();
            this.button_endApplication = new System.Windows.Forms.Button();
            this.toolTip_LoadCP = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_logSelect = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_recentlogSelect = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_startPolling = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_stopPolling = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_settings = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_endApplication = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_Form = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // button_loadCP
            // 
            this.button_loadCP.BackColor = System.Drawing.Color.DarkRed;
            this.button_loadCP.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_loadCP.Image = ((System.Drawing.Image)(resources.GetObject("button_loadCP.Image")));
            this.button_loadCP.Location = new System.Drawing.Point(-1, -3);
            this.button_loadCP.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.button_loadCP.Name = "button_loadCP";
            this.button_loadCP.Size = new System.Drawing.Size(40, 45);
            this.button_loadCP.TabIndex = 1;
            this.button_loadCP.TabStop = false;
            this.toolTip_LoadCP.SetToolTip(this.button_loadCP, "適用するキャラクタープロファイルを選択します\r\nログファイルを読込中の場合には読込を停止します");
            this.button_loadCP.UseVisualStyleBackColor = false;
            this.button_loadCP.Click += new System.EventHandler(this.button_loadCP_Click);
            // 
            // button_logSelect
            // 
            this.button_logSelect.BackColor = System.Drawing.Color.DarkRed;
            this.button_logSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_logSelect.Image = ((System.Drawing.Image)(resources.GetObject("button_logSelect.Image")));
            this.button_logSelect.Location = new System.Drawing.Point(38, -3);
            this.button_logSelect.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.button_logSelect.Name = "button_logSelect";
            this.button_logSelect.Size = new System.Drawing.Size(40, 45);
            this.button_logSelect.TabIndex = 2;
            this.button_logSelect.TabStop = false;
            this.toolTip_logSelect.SetToolTip(this.button_logSelect, "読込むログファイルを任意で選択します");
            this.button_logSelect.UseVisualStyleBackColor = false;
            this.button_logSelect.Click += new System.EventHandler(this.button_logSelect_Click);
            // 
            // button_recentlogSelect
            // 
            this.button_recentlogSelect.BackColor = System.Drawing.Color.DarkRed;
            this.button_recentlogSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_recentlogSelect.Image = ((System.Drawing.Image)(resources.GetObject("button_recentlogSelect.Image")));
            this.button_recentlogSelect.Location = new System.Drawing.Point(77, -3);
            this.button_recentlogSelect.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.button_recentlogSelect.Name = "button_recentlogSelect";
            this.button_recentlogSelect.Size = new System.Drawing.Size(40, 45);
            this.button_recentlogSelect.TabIndex = 3;
            this.button_recentlogSelect.TabStop = false;
            this.toolTip_recentlogSelect.SetToolTip(this.button_recentlogSelect, "ログを読込みます\r\n左のアイコンでログ選択をしていない場合には\r\n最新のログファイルを自動で選択します");
            this.button_recentlogSelect.UseVisualStyleBackColor = false;
            this.button_recentlogSelect.Click += new System.EventHandler(this.button_recentlogSelect_Click);
            // 
            // button_startPolling
            // 
            this.button_startPolling.BackColor = System.Drawing.Color.DarkRed;
            this.button_startPolling.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_startPolling.Image = ((System.Drawing.Image)(resources.GetObject("button_startPolling.Image")));
            this.button_startPolling.Location = new System.Drawing.Point(116, -3);
            this.button_startPolling.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.button_startPolling.Name = "button_startPolling";
            this.button_startPolling.Size = new System.Drawing.Size(40, 45);
            this.button_startPolling.TabIndex = 4;
            this.button_startPolling.TabStop = false;
            this.toolTip_startPolling.SetToolTip(this.button_startPolling, "ログの監視を開始します\r\n停止中の場合は再開します");
            this.button_startPolling.UseVisualStyleBackColor = false;
            this.button_startPolling.Click += new System.EventHandler(this.button_startPolling_Click);
            // 
            // button_stopPolling
            // 
            this.button_stopPolling.BackColor = System.Drawing.Color.Transparent;
            this.button_stopPolling.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_stopPolling.Image = ((System.Drawing.Image)(resources.GetObject("button_stopPolling.Image")));
            this.button_stopPolling.Location = new System.Drawing.Point(155, -3);
            this.button_stopPolling.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.button_stopPolling.Name = "button_stopPolling";
            this.button_stopPolling.Size = new System.Drawing.Size(40, 45);
            this.button_stopPolling.TabIndex = 5;
            this.button_stopPolling.TabStop = false;
            this.toolTip_stopPolling.SetToolTip(this.button_stopPolling, "ログの監視を停止します\r\n左のアイコンで再開できます");
            this.button_stopPolling.UseVisualStyleBackColor = false;
            this.button_stopPolling.Click += new System.EventHandler(this.button_stopPolling_Click);
            // 
            // button_settings
            // 
            this.button_settings.BackColor = System.Drawing.Color.Transparent;
            this.button_settings.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_settings.Image = ((System.Drawing.Image)(resources.GetObject("button_settings.Image")));
            this.button_settings.Location = new System.Drawing.Point(194, -3);
            this.button_settings.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.button_settings.Name = "button_settings";
            this.button_settings.Size = new System.Drawing.Size(40, 45);
            this.button_settings.TabIndex = 6;
            this.button_settings.TabStop = false;
            this.toolTip_settings.SetToolTip(this.button_settings, "EQTの動作に関する\r\n様々な設定を行います");
            this.button_settings.UseVisualStyleBackColor = false;
            this.button_settings.Click += new System.EventHandler(this.button_settings_Click);
            // 
            // button_endApplication
            // 
            this.button_endApplication.BackColor = System.Drawing.Color.Transparent;
            this.button_endApplication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_endApplication.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_endApplication.ForeColor = System.Drawing.Color.Gold;
            this.button_endApplication.Location = new System.Drawing.Point(282, -3);
            this.button_endApplication.Name = "button_endApplication";
            this.button_endApplication.Size = new System.Drawing.Size(21, 20);
            this.button_endApplication.TabIndex = 7;
            this.button_endApplication.TabStop = false;
            this.button_endApplication.Text = "X";
            this.toolTip_endApplication.SetToolTip(this.button_endApplication, "EQTを終了します");
            this.button_endApplication.UseVisualStyleBackColor = false;
            this.button_endApplication.Click += new System.EventHandler(this.button_endApplication_Click);
            // 
            // toolTip_LoadCP
            // 
            this.toolTip_LoadCP.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip_LoadCP.ForeColor = System.Drawing.Color.Black;
            this.toolTip_LoadCP.ToolTipTitle = "キャラクタープロファイル選択";
            // 
            // toolTip_logSelect
            // 
            this.toolTip_logSelect.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip_logSelect.ForeColor = System.Drawing.Color.Black;
            this.toolTip_logSelect.ToolTipTitle = "ログ選択";
            // 
            // toolTip_recentlogSelect
            // 
            this.toolTip_recentlogSelect.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip_recentlogSelect.ForeColor = System.Drawing.Color.Black;
            this.toolTip_recentlogSelect.ToolTipTitle = "ログ読込";
            // 
            // toolTip_startPolling
            // 
            this.toolTip_startPolling.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip_startPolling.ForeColor = System.Drawing.Color.Black;
            this.toolTip_startPolling.ToolTipTitle = "ログ監視開始";
            // 
            // toolTip_stopPolling
            // 
            this.toolTip_stopPolling.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip_stopPolling.ForeColor = System.Drawing.Color.Black;
            this.toolTip_stopPolling.ToolTipTitle = "ログ監視停止";
            // 
            // toolTip_settings
            // 
            this.toolTip_settings.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip_settings.ForeColor = System.Drawing.Color.Black;
            this.toolTip_settings.ToolTipTitle = "動作設定";
            // 
            // toolTip_endApplication
            // 
            this.toolTip_endApplication.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip_endApplication.ForeColor = System.Drawing.Color.Black;
            this.toolTip_endApplication.ToolTipTitle = "終了";
            // 
            // toolTip_Form
            // 
            this.toolTip_Form.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip_Form.ForeColor = System.Drawing.Color.Black;
            this.toolTip_Form.ToolTipTitle = "EQTツールバー";
            // 
            // Form_RulingCoordinater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Magenta;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(302, 44);
            this.ControlBox = false;
            this.Controls.Add(this.button_endApplication);
            this.Controls.Add(this.button_settings);
            this.Controls.Add(this.button_stopPolling);
            this.Controls.Add(this.button_startPolling);
            this.Controls.Add(this.button_recentlogSelect);
            this.Controls.Add(this.button_logSelect);
            this.Controls.Add(this.button_loadCP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_RulingCoordinater";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EQT - たろう";
            this.toolTip_Form.SetToolTip(this, "EQTのメイン操作を行います\r\n指輪アイコンを右クリックでツールバーを再表示します\r\n指輪アイコンをホイールクリックでUIの表示/非表示を切り替えます");
            this.TransparencyKey = System.Drawing.Color.Magenta;
            this.Load += new System.EventHandler(this.Form_RulingCoordinater_Load);
            this.LocationChanged += new System.EventHandler(this.Form_RulingCoordinater_LocationChanged);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button_loadCP;
        private System.Windows.Forms.Button button_logSelect;
        private System.Windows.Forms.Button button_recentlogSelect;
        private System.Windows.Forms.Button button_startPolling;
        private System.Windows.Forms.Button button_stopPolling;
        private System.Windows.Forms.Button button_settings;
        private System.Windows.Forms.Button button_endApplication;
        private System.Windows.Forms.ToolTip toolTip_LoadCP;
        private System.Windows.Forms.ToolTip toolTip_logSelect;
        private System.Windows.Forms.ToolTip toolTip_recentlogSelect;
        private System.Windows.Forms.ToolTip toolTip_startPolling;
        private System.Windows.Forms.ToolTip toolTip_stopPolling;
        private System.Windows.Forms.ToolTip toolTip_settings;
        private System.Windows.Forms.ToolTip toolTip_endApplication;
        private System.Windows.Forms.ToolTip toolTip_Form;
    }
}
