namespace APSettingTool
{
	partial class Form_Main
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.button_Allset = new System.Windows.Forms.Button();
			this.button_CSVRead = new System.Windows.Forms.Button();
			this.button_CSVSave = new System.Windows.Forms.Button();
			this.dataGridView_List = new System.Windows.Forms.DataGridView();
			this.check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MACAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.APName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SettingFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SettingFileSelect = new System.Windows.Forms.DataGridViewButtonColumn();
			this.user = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.password = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox_Special = new System.Windows.Forms.GroupBox();
			this.button_Special_FileRestore = new System.Windows.Forms.Button();
			this.textBox_SpecialModeRestore = new System.Windows.Forms.TextBox();
			this.button_Special_FileSel = new System.Windows.Forms.Button();
			this.textBox_SpecialModeFile = new System.Windows.Forms.TextBox();
			this.label_SpecialModeRestore = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label_SpecialModeFile = new System.Windows.Forms.Label();
			this.button_Special_ModeRestore = new System.Windows.Forms.Button();
			this.button_Special_Mode = new System.Windows.Forms.Button();
			this.label_Count = new System.Windows.Forms.Label();
			this.checkBox_Sel = new System.Windows.Forms.CheckBox();
			this.label_SettingFile = new System.Windows.Forms.Label();
			this.textBox_SettingFileName = new System.Windows.Forms.TextBox();
			this.panel_Main = new System.Windows.Forms.Panel();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.ResultToggle = new System.Windows.Forms.Button();
			this.SettingFileToggle = new System.Windows.Forms.Button();
			this.groupBox_APInfo = new System.Windows.Forms.GroupBox();
			this.button_SettingSave = new System.Windows.Forms.Button();
			this.groupBox_FW = new System.Windows.Forms.GroupBox();
			this.button_FWsend = new System.Windows.Forms.Button();
			this.button_FWSelect = new System.Windows.Forms.Button();
			this.textBox_FWfile = new System.Windows.Forms.TextBox();
			this.label_FWfile = new System.Windows.Forms.Label();
			this.button_SetFile_AllSet = new System.Windows.Forms.Button();
			this.button_ConfigGet = new System.Windows.Forms.Button();
			this.progressBar_Setting = new System.Windows.Forms.ProgressBar();
			this.panel_SettingState = new System.Windows.Forms.Panel();
			this.label_SettingCount = new System.Windows.Forms.Label();
			this.label_SettingState = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).BeginInit();
			this.groupBox_Special.SuspendLayout();
			this.panel_Main.SuspendLayout();
			this.groupBox_APInfo.SuspendLayout();
			this.groupBox_FW.SuspendLayout();
			this.panel_SettingState.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Allset
			// 
			this.button_Allset.Location = new System.Drawing.Point(1041, 6);
			this.button_Allset.Name = "button_Allset";
			this.button_Allset.Size = new System.Drawing.Size(100, 45);
			this.button_Allset.TabIndex = 0;
			this.button_Allset.TabStop = false;
			this.button_Allset.Text = "一括設定";
			this.button_Allset.UseVisualStyleBackColor = true;
			this.button_Allset.Click += new System.EventHandler(this.button_Allset_Click);
			// 
			// button_CSVRead
			// 
			this.button_CSVRead.Location = new System.Drawing.Point(11, 18);
			this.button_CSVRead.Name = "button_CSVRead";
			this.button_CSVRead.Size = new System.Drawing.Size(77, 30);
			this.button_CSVRead.TabIndex = 2;
			this.button_CSVRead.TabStop = false;
			this.button_CSVRead.Text = "CSV読込";
			this.button_CSVRead.UseVisualStyleBackColor = true;
			this.button_CSVRead.Click += new System.EventHandler(this.button_CSVRead_Click);
			// 
			// button_CSVSave
			// 
			this.button_CSVSave.Location = new System.Drawing.Point(12, 54);
			this.button_CSVSave.Name = "button_CSVSave";
			this.button_CSVSave.Size = new System.Drawing.Size(76, 30);
			this.button_CSVSave.TabIndex = 3;
			this.button_CSVSave.TabStop = false;
			this.button_CSVSave.Text = "CSV保存";
			this.button_CSVSave.UseVisualStyleBackColor = true;
			this.button_CSVSave.Click += new System.EventHandler(this.button_CSVSave_Click);
			// 
			// dataGridView_List
			// 
			this.dataGridView_List.AllowUserToAddRows = false;
			this.dataGridView_List.AllowUserToDeleteRows = false;
			this.dataGridView_List.AllowUserToResizeColumns = false;
			this.dataGridView_List.AllowUserToResizeRows = false;
			this.dataGridView_List.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_List.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.IPAddress,
            this.MACAddress,
            this.APName,
            this.SettingFile,
            this.Result,
            this.SettingFileSelect,
            this.user,
            this.password,
            this.GroupName});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView_List.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView_List.EnableHeadersVisualStyles = false;
			this.dataGridView_List.Location = new System.Drawing.Point(3, 42);
			this.dataGridView_List.MultiSelect = false;
			this.dataGridView_List.Name = "dataGridView_List";
			this.dataGridView_List.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_List.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridView_List.RowHeadersVisible = false;
			this.dataGridView_List.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridView_List.RowTemplate.Height = 21;
			this.dataGridView_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView_List.ShowCellErrors = false;
			this.dataGridView_List.ShowCellToolTips = false;
			this.dataGridView_List.ShowEditingIcon = false;
			this.dataGridView_List.ShowRowErrors = false;
			this.dataGridView_List.Size = new System.Drawing.Size(1031, 423);
			this.dataGridView_List.TabIndex = 4;
			this.dataGridView_List.TabStop = false;
			this.dataGridView_List.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_List_CellContentClick);
			this.dataGridView_List.SelectionChanged += new System.EventHandler(this.dataGridView_List_SelectionChanged);
			// 
			// check
			// 
			this.check.HeaderText = "";
			this.check.Name = "check";
			this.check.ReadOnly = true;
			this.check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.check.Width = 20;
			// 
			// IPAddress
			// 
			this.IPAddress.HeaderText = "IPアドレス";
			this.IPAddress.Name = "IPAddress";
			this.IPAddress.ReadOnly = true;
			this.IPAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.IPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// MACAddress
			// 
			this.MACAddress.HeaderText = "MACアドレス";
			this.MACAddress.Name = "MACAddress";
			this.MACAddress.ReadOnly = true;
			this.MACAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.MACAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.MACAddress.Width = 120;
			// 
			// APName
			// 
			this.APName.HeaderText = "AP機種・名前";
			this.APName.MinimumWidth = 300;
			this.APName.Name = "APName";
			this.APName.ReadOnly = true;
			this.APName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.APName.Width = 300;
			// 
			// SettingFile
			// 
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
			this.SettingFile.DefaultCellStyle = dataGridViewCellStyle4;
			this.SettingFile.HeaderText = "設定ファイル(表示切替)                                            ";
			this.SettingFile.MinimumWidth = 300;
			this.SettingFile.Name = "SettingFile";
			this.SettingFile.ReadOnly = true;
			this.SettingFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.SettingFile.Width = 300;
			// 
			// Result
			// 
			this.Result.HeaderText = "転送結果";
			this.Result.Name = "Result";
			this.Result.ReadOnly = true;
			this.Result.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Result.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.Result.Width = 69;
			// 
			// SettingFileSelect
			// 
			this.SettingFileSelect.HeaderText = "設定ファイル選択";
			this.SettingFileSelect.Name = "SettingFileSelect";
			this.SettingFileSelect.ReadOnly = true;
			this.SettingFileSelect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.SettingFileSelect.Text = "選択";
			// 
			// user
			// 
			this.user.HeaderText = "Column1";
			this.user.Name = "user";
			this.user.ReadOnly = true;
			this.user.Visible = false;
			// 
			// password
			// 
			this.password.HeaderText = "Column1";
			this.password.Name = "password";
			this.password.ReadOnly = true;
			this.password.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.password.Visible = false;
			// 
			// GroupName
			// 
			this.GroupName.HeaderText = "Column1";
			this.GroupName.Name = "GroupName";
			this.GroupName.ReadOnly = true;
			this.GroupName.Visible = false;
			// 
			// groupBox_Special
			// 
			this.groupBox_Special.Controls.Add(this.button_Special_FileRestore);
			this.groupBox_Special.Controls.Add(this.textBox_SpecialModeRestore);
			this.groupBox_Special.Controls.Add(this.button_Special_FileSel);
			this.groupBox_Special.Controls.Add(this.textBox_SpecialModeFile);
			this.groupBox_Special.Controls.Add(this.label_SpecialModeRestore);
			this.groupBox_Special.Controls.Add(this.label1);
			this.groupBox_Special.Controls.Add(this.label_SpecialModeFile);
			this.groupBox_Special.Location = new System.Drawing.Point(3, 471);
			this.groupBox_Special.Name = "groupBox_Special";
			this.groupBox_Special.Size = new System.Drawing.Size(1138, 95);
			this.groupBox_Special.TabIndex = 5;
			this.groupBox_Special.TabStop = false;
			this.groupBox_Special.Text = "臨時モード";
			// 
			// button_Special_FileRestore
			// 
			this.button_Special_FileRestore.Location = new System.Drawing.Point(1051, 54);
			this.button_Special_FileRestore.Name = "button_Special_FileRestore";
			this.button_Special_FileRestore.Size = new System.Drawing.Size(77, 35);
			this.button_Special_FileRestore.TabIndex = 3;
			this.button_Special_FileRestore.TabStop = false;
			this.button_Special_FileRestore.Text = "    復帰     ファイル選択";
			this.button_Special_FileRestore.UseVisualStyleBackColor = true;
			this.button_Special_FileRestore.Click += new System.EventHandler(this.button_Special_FileRestore_Click);
			// 
			// textBox_SpecialModeRestore
			// 
			this.textBox_SpecialModeRestore.Location = new System.Drawing.Point(100, 62);
			this.textBox_SpecialModeRestore.Name = "textBox_SpecialModeRestore";
			this.textBox_SpecialModeRestore.ReadOnly = true;
			this.textBox_SpecialModeRestore.ShortcutsEnabled = false;
			this.textBox_SpecialModeRestore.Size = new System.Drawing.Size(931, 19);
			this.textBox_SpecialModeRestore.TabIndex = 11;
			this.textBox_SpecialModeRestore.TabStop = false;
			// 
			// button_Special_FileSel
			// 
			this.button_Special_FileSel.Location = new System.Drawing.Point(1051, 13);
			this.button_Special_FileSel.Name = "button_Special_FileSel";
			this.button_Special_FileSel.Size = new System.Drawing.Size(77, 35);
			this.button_Special_FileSel.TabIndex = 2;
			this.button_Special_FileSel.TabStop = false;
			this.button_Special_FileSel.Text = " 臨時モード ファイル選択";
			this.button_Special_FileSel.UseVisualStyleBackColor = true;
			this.button_Special_FileSel.Click += new System.EventHandler(this.button_Special_FileSel_Click);
			// 
			// textBox_SpecialModeFile
			// 
			this.textBox_SpecialModeFile.Location = new System.Drawing.Point(100, 21);
			this.textBox_SpecialModeFile.Name = "textBox_SpecialModeFile";
			this.textBox_SpecialModeFile.ReadOnly = true;
			this.textBox_SpecialModeFile.ShortcutsEnabled = false;
			this.textBox_SpecialModeFile.Size = new System.Drawing.Size(931, 19);
			this.textBox_SpecialModeFile.TabIndex = 11;
			this.textBox_SpecialModeFile.TabStop = false;
			// 
			// label_SpecialModeRestore
			// 
			this.label_SpecialModeRestore.AutoSize = true;
			this.label_SpecialModeRestore.Location = new System.Drawing.Point(667, 69);
			this.label_SpecialModeRestore.Name = "label_SpecialModeRestore";
			this.label_SpecialModeRestore.Size = new System.Drawing.Size(61, 12);
			this.label_SpecialModeRestore.TabIndex = 10;
			this.label_SpecialModeRestore.Text = "戻すファイル";
			this.label_SpecialModeRestore.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(32, 65);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 12);
			this.label1.TabIndex = 9;
			this.label1.Text = "復帰ファイル";
			// 
			// label_SpecialModeFile
			// 
			this.label_SpecialModeFile.AutoSize = true;
			this.label_SpecialModeFile.Location = new System.Drawing.Point(2, 24);
			this.label_SpecialModeFile.Name = "label_SpecialModeFile";
			this.label_SpecialModeFile.Size = new System.Drawing.Size(91, 12);
			this.label_SpecialModeFile.TabIndex = 9;
			this.label_SpecialModeFile.Text = "臨時モードファイル";
			// 
			// button_Special_ModeRestore
			// 
			this.button_Special_ModeRestore.BackgroundImage = global::APSettingTool.Properties.Resources.NomalMode;
			this.button_Special_ModeRestore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.button_Special_ModeRestore.Location = new System.Drawing.Point(1041, 255);
			this.button_Special_ModeRestore.Name = "button_Special_ModeRestore";
			this.button_Special_ModeRestore.Size = new System.Drawing.Size(100, 45);
			this.button_Special_ModeRestore.TabIndex = 1;
			this.button_Special_ModeRestore.TabStop = false;
			this.button_Special_ModeRestore.Text = "     臨時モード       （復帰）";
			this.button_Special_ModeRestore.UseVisualStyleBackColor = true;
			this.button_Special_ModeRestore.Visible = false;
			this.button_Special_ModeRestore.Click += new System.EventHandler(this.button_Special_ModeRestore_Click);
			// 
			// button_Special_Mode
			// 
			this.button_Special_Mode.BackgroundImage = global::APSettingTool.Properties.Resources.NomalMode;
			this.button_Special_Mode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.button_Special_Mode.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button_Special_Mode.Location = new System.Drawing.Point(1041, 204);
			this.button_Special_Mode.Name = "button_Special_Mode";
			this.button_Special_Mode.Size = new System.Drawing.Size(100, 45);
			this.button_Special_Mode.TabIndex = 0;
			this.button_Special_Mode.TabStop = false;
			this.button_Special_Mode.Text = "     臨時モード       （一括変更）";
			this.button_Special_Mode.UseVisualStyleBackColor = true;
			this.button_Special_Mode.Click += new System.EventHandler(this.button_Special_Mode_Click);
			// 
			// label_Count
			// 
			this.label_Count.AutoSize = true;
			this.label_Count.Location = new System.Drawing.Point(1049, 66);
			this.label_Count.Name = "label_Count";
			this.label_Count.Size = new System.Drawing.Size(86, 12);
			this.label_Count.TabIndex = 6;
			this.label_Count.Text = "AP情報：1000件";
			// 
			// checkBox_Sel
			// 
			this.checkBox_Sel.AutoSize = true;
			this.checkBox_Sel.Checked = true;
			this.checkBox_Sel.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_Sel.Location = new System.Drawing.Point(7, 47);
			this.checkBox_Sel.Name = "checkBox_Sel";
			this.checkBox_Sel.Size = new System.Drawing.Size(15, 14);
			this.checkBox_Sel.TabIndex = 8;
			this.checkBox_Sel.UseVisualStyleBackColor = true;
			this.checkBox_Sel.CheckStateChanged += new System.EventHandler(this.checkBox_Sel_CheckStateChanged);
			// 
			// label_SettingFile
			// 
			this.label_SettingFile.AutoSize = true;
			this.label_SettingFile.Location = new System.Drawing.Point(161, 13);
			this.label_SettingFile.Name = "label_SettingFile";
			this.label_SettingFile.Size = new System.Drawing.Size(63, 12);
			this.label_SettingFile.TabIndex = 12;
			this.label_SettingFile.Text = "設定ファイル";
			// 
			// textBox_SettingFileName
			// 
			this.textBox_SettingFileName.Location = new System.Drawing.Point(232, 10);
			this.textBox_SettingFileName.Name = "textBox_SettingFileName";
			this.textBox_SettingFileName.ReadOnly = true;
			this.textBox_SettingFileName.ShortcutsEnabled = false;
			this.textBox_SettingFileName.Size = new System.Drawing.Size(802, 19);
			this.textBox_SettingFileName.TabIndex = 11;
			this.textBox_SettingFileName.TabStop = false;
			// 
			// panel_Main
			// 
			this.panel_Main.Controls.Add(this.label_Count);
			this.panel_Main.Controls.Add(this.radioButton2);
			this.panel_Main.Controls.Add(this.radioButton1);
			this.panel_Main.Controls.Add(this.ResultToggle);
			this.panel_Main.Controls.Add(this.SettingFileToggle);
			this.panel_Main.Controls.Add(this.groupBox_APInfo);
			this.panel_Main.Controls.Add(this.button_Special_ModeRestore);
			this.panel_Main.Controls.Add(this.button_SettingSave);
			this.panel_Main.Controls.Add(this.groupBox_FW);
			this.panel_Main.Controls.Add(this.button_SetFile_AllSet);
			this.panel_Main.Controls.Add(this.checkBox_Sel);
			this.panel_Main.Controls.Add(this.label_SettingFile);
			this.panel_Main.Controls.Add(this.button_Special_Mode);
			this.panel_Main.Controls.Add(this.textBox_SettingFileName);
			this.panel_Main.Controls.Add(this.groupBox_Special);
			this.panel_Main.Controls.Add(this.dataGridView_List);
			this.panel_Main.Controls.Add(this.button_ConfigGet);
			this.panel_Main.Controls.Add(this.button_Allset);
			this.panel_Main.Location = new System.Drawing.Point(6, 6);
			this.panel_Main.Name = "panel_Main";
			this.panel_Main.Size = new System.Drawing.Size(1144, 677);
			this.panel_Main.TabIndex = 14;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(1093, 253);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(47, 16);
			this.radioButton2.TabIndex = 0;
			this.radioButton2.Text = "復帰";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(1046, 253);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(47, 16);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.Text = "臨時";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// ResultToggle
			// 
			this.ResultToggle.Location = new System.Drawing.Point(845, 44);
			this.ResultToggle.Name = "ResultToggle";
			this.ResultToggle.Size = new System.Drawing.Size(68, 21);
			this.ResultToggle.TabIndex = 20;
			this.ResultToggle.TabStop = false;
			this.ResultToggle.Text = "転送結果";
			this.ResultToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ResultToggle.UseVisualStyleBackColor = false;
			this.ResultToggle.Click += new System.EventHandler(this.ResultToggle_Click);
			// 
			// SettingFileToggle
			// 
			this.SettingFileToggle.Location = new System.Drawing.Point(545, 44);
			this.SettingFileToggle.Name = "SettingFileToggle";
			this.SettingFileToggle.Size = new System.Drawing.Size(299, 21);
			this.SettingFileToggle.TabIndex = 19;
			this.SettingFileToggle.TabStop = false;
			this.SettingFileToggle.Text = "設定ファイル(表示切替)";
			this.SettingFileToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.SettingFileToggle.UseVisualStyleBackColor = false;
			this.SettingFileToggle.Click += new System.EventHandler(this.SettingFileToggle_Click);
			// 
			// groupBox_APInfo
			// 
			this.groupBox_APInfo.Controls.Add(this.button_CSVRead);
			this.groupBox_APInfo.Controls.Add(this.button_CSVSave);
			this.groupBox_APInfo.Location = new System.Drawing.Point(1041, 97);
			this.groupBox_APInfo.Name = "groupBox_APInfo";
			this.groupBox_APInfo.Size = new System.Drawing.Size(100, 92);
			this.groupBox_APInfo.TabIndex = 18;
			this.groupBox_APInfo.TabStop = false;
			this.groupBox_APInfo.Text = "AP情報";
			// 
			// button_SettingSave
			// 
			this.button_SettingSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.button_SettingSave.Location = new System.Drawing.Point(1041, 435);
			this.button_SettingSave.Name = "button_SettingSave";
			this.button_SettingSave.Size = new System.Drawing.Size(100, 30);
			this.button_SettingSave.TabIndex = 17;
			this.button_SettingSave.TabStop = false;
			this.button_SettingSave.Text = "設定ファイル保存";
			this.button_SettingSave.UseVisualStyleBackColor = true;
			this.button_SettingSave.Click += new System.EventHandler(this.button_SettingSave_Click);
			// 
			// groupBox_FW
			// 
			this.groupBox_FW.Controls.Add(this.button_FWsend);
			this.groupBox_FW.Controls.Add(this.button_FWSelect);
			this.groupBox_FW.Controls.Add(this.textBox_FWfile);
			this.groupBox_FW.Controls.Add(this.label_FWfile);
			this.groupBox_FW.Location = new System.Drawing.Point(3, 575);
			this.groupBox_FW.Name = "groupBox_FW";
			this.groupBox_FW.Size = new System.Drawing.Size(1138, 98);
			this.groupBox_FW.TabIndex = 16;
			this.groupBox_FW.TabStop = false;
			this.groupBox_FW.Text = "FW一括設定";
			// 
			// button_FWsend
			// 
			this.button_FWsend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.button_FWsend.Location = new System.Drawing.Point(1051, 54);
			this.button_FWsend.Name = "button_FWsend";
			this.button_FWsend.Size = new System.Drawing.Size(77, 35);
			this.button_FWsend.TabIndex = 15;
			this.button_FWsend.TabStop = false;
			this.button_FWsend.Text = "FW転送";
			this.button_FWsend.UseVisualStyleBackColor = true;
			this.button_FWsend.Click += new System.EventHandler(this.button_FWsend_Click);
			// 
			// button_FWSelect
			// 
			this.button_FWSelect.Location = new System.Drawing.Point(1051, 13);
			this.button_FWSelect.Name = "button_FWSelect";
			this.button_FWSelect.Size = new System.Drawing.Size(77, 35);
			this.button_FWSelect.TabIndex = 14;
			this.button_FWSelect.TabStop = false;
			this.button_FWSelect.Text = "FW選択";
			this.button_FWSelect.UseVisualStyleBackColor = true;
			this.button_FWSelect.Click += new System.EventHandler(this.button_FWSelect_Click);
			// 
			// textBox_FWfile
			// 
			this.textBox_FWfile.Location = new System.Drawing.Point(100, 21);
			this.textBox_FWfile.Name = "textBox_FWfile";
			this.textBox_FWfile.ReadOnly = true;
			this.textBox_FWfile.ShortcutsEnabled = false;
			this.textBox_FWfile.Size = new System.Drawing.Size(931, 19);
			this.textBox_FWfile.TabIndex = 13;
			this.textBox_FWfile.TabStop = false;
			// 
			// label_FWfile
			// 
			this.label_FWfile.AutoSize = true;
			this.label_FWfile.Location = new System.Drawing.Point(38, 24);
			this.label_FWfile.Name = "label_FWfile";
			this.label_FWfile.Size = new System.Drawing.Size(55, 12);
			this.label_FWfile.TabIndex = 12;
			this.label_FWfile.Text = "FWファイル";
			// 
			// button_SetFile_AllSet
			// 
			this.button_SetFile_AllSet.Location = new System.Drawing.Point(14, 0);
			this.button_SetFile_AllSet.Name = "button_SetFile_AllSet";
			this.button_SetFile_AllSet.Size = new System.Drawing.Size(88, 40);
			this.button_SetFile_AllSet.TabIndex = 15;
			this.button_SetFile_AllSet.TabStop = false;
			this.button_SetFile_AllSet.Text = "　設定ファイル　一括選択";
			this.button_SetFile_AllSet.UseVisualStyleBackColor = true;
			this.button_SetFile_AllSet.Click += new System.EventHandler(this.button_SetFile_AllSet_Click);
			// 
			// button_ConfigGet
			// 
			this.button_ConfigGet.Location = new System.Drawing.Point(915, 399);
			this.button_ConfigGet.Name = "button_ConfigGet";
			this.button_ConfigGet.Size = new System.Drawing.Size(100, 30);
			this.button_ConfigGet.TabIndex = 3;
			this.button_ConfigGet.TabStop = false;
			this.button_ConfigGet.Text = "雛形ｺﾝﾌｨｸﾞ取得";
			this.button_ConfigGet.UseVisualStyleBackColor = true;
			this.button_ConfigGet.Visible = false;
			this.button_ConfigGet.Click += new System.EventHandler(this.button_BaseSettingSave_Click);
			// 
			// progressBar_Setting
			// 
			this.progressBar_Setting.Location = new System.Drawing.Point(17, 36);
			this.progressBar_Setting.Name = "progressBar_Setting";
			this.progressBar_Setting.Size = new System.Drawing.Size(420, 23);
			this.progressBar_Setting.TabIndex = 13;
			// 
			// panel_SettingState
			// 
			this.panel_SettingState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel_SettingState.Controls.Add(this.label_SettingCount);
			this.panel_SettingState.Controls.Add(this.label_SettingState);
			this.panel_SettingState.Controls.Add(this.progressBar_Setting);
			this.panel_SettingState.Location = new System.Drawing.Point(267, 183);
			this.panel_SettingState.Name = "panel_SettingState";
			this.panel_SettingState.Size = new System.Drawing.Size(512, 86);
			this.panel_SettingState.TabIndex = 14;
			this.panel_SettingState.Visible = false;
			// 
			// label_SettingCount
			// 
			this.label_SettingCount.Location = new System.Drawing.Point(438, 40);
			this.label_SettingCount.Name = "label_SettingCount";
			this.label_SettingCount.Size = new System.Drawing.Size(73, 17);
			this.label_SettingCount.TabIndex = 15;
			this.label_SettingCount.Text = "10000/10000";
			this.label_SettingCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_SettingState
			// 
			this.label_SettingState.AutoSize = true;
			this.label_SettingState.Location = new System.Drawing.Point(15, 9);
			this.label_SettingState.Name = "label_SettingState";
			this.label_SettingState.Size = new System.Drawing.Size(123, 12);
			this.label_SettingState.TabIndex = 14;
			this.label_SettingState.Text = "設定ファイル転送中・・・・";
			// 
			// Form_Main
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1154, 685);
			this.Controls.Add(this.panel_SettingState);
			this.Controls.Add(this.panel_Main);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1647, 723);
			this.MinimizeBox = false;
			this.Name = "Form_Main";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "APSettingTool";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Main_FormClosed);
			this.Load += new System.EventHandler(this.Form_Main_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).EndInit();
			this.groupBox_Special.ResumeLayout(false);
			this.groupBox_Special.PerformLayout();
			this.panel_Main.ResumeLayout(false);
			this.panel_Main.PerformLayout();
			this.groupBox_APInfo.ResumeLayout(false);
			this.groupBox_FW.ResumeLayout(false);
			this.groupBox_FW.PerformLayout();
			this.panel_SettingState.ResumeLayout(false);
			this.panel_SettingState.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button button_Allset;
		private System.Windows.Forms.Button button_CSVRead;
		private System.Windows.Forms.Button button_CSVSave;
		private System.Windows.Forms.DataGridView dataGridView_List;
		private System.Windows.Forms.GroupBox groupBox_Special;
		private System.Windows.Forms.Button button_Special_ModeRestore;
		private System.Windows.Forms.Button button_Special_Mode;
		private System.Windows.Forms.Label label_Count;
		private System.Windows.Forms.Button button_Special_FileRestore;
		private System.Windows.Forms.Button button_Special_FileSel;
		private System.Windows.Forms.CheckBox checkBox_Sel;
		private System.Windows.Forms.Label label_SpecialModeFile;
		private System.Windows.Forms.Label label_SpecialModeRestore;
		private System.Windows.Forms.TextBox textBox_SpecialModeFile;
		private System.Windows.Forms.TextBox textBox_SpecialModeRestore;
		private System.Windows.Forms.Label label_SettingFile;
		private System.Windows.Forms.TextBox textBox_SettingFileName;
		private System.Windows.Forms.Panel panel_Main;
		private System.Windows.Forms.Panel panel_SettingState;
		private System.Windows.Forms.Label label_SettingState;
		private System.Windows.Forms.ProgressBar progressBar_Setting;
		private System.Windows.Forms.Label label_SettingCount;
		private System.Windows.Forms.Button button_SetFile_AllSet;
		private System.Windows.Forms.Button button_ConfigGet;
		private System.Windows.Forms.Button button_SettingSave;
		private System.Windows.Forms.GroupBox groupBox_FW;
		private System.Windows.Forms.Button button_FWsend;
		private System.Windows.Forms.Button button_FWSelect;
		private System.Windows.Forms.TextBox textBox_FWfile;
		private System.Windows.Forms.Label label_FWfile;
		private System.Windows.Forms.DataGridViewCheckBoxColumn check;
		private System.Windows.Forms.DataGridViewTextBoxColumn IPAddress;
		private System.Windows.Forms.DataGridViewTextBoxColumn MACAddress;
		private System.Windows.Forms.DataGridViewTextBoxColumn APName;
		private System.Windows.Forms.DataGridViewTextBoxColumn SettingFile;
		private System.Windows.Forms.DataGridViewTextBoxColumn Result;
		private System.Windows.Forms.DataGridViewButtonColumn SettingFileSelect;
		private System.Windows.Forms.DataGridViewTextBoxColumn user;
		private System.Windows.Forms.DataGridViewTextBoxColumn password;
		private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
		private System.Windows.Forms.GroupBox groupBox_APInfo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button ResultToggle;
        private System.Windows.Forms.Button SettingFileToggle;
	}
}
