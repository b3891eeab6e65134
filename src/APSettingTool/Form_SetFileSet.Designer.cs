namespace APSettingTool
{
	partial class Form_SetFileSet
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
			this.label_Message = new System.Windows.Forms.Label();
			this.button_Folder = new System.Windows.Forms.Button();
			this.button_File = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_Message
			// 
			this.label_Message.AutoSize = true;
			this.label_Message.Location = new System.Drawing.Point(12, 15);
			this.label_Message.Name = "label_Message";
			this.label_Message.Size = new System.Drawing.Size(200, 12);
			this.label_Message.TabIndex = 0;
			this.label_Message.Text = "設定ファイルの選択方法を選んでください。";
			// 
			// button_Folder
			// 
			this.button_Folder.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.button_Folder.Location = new System.Drawing.Point(12, 45);
			this.button_Folder.Name = "button_Folder";
			this.button_Folder.Size = new System.Drawing.Size(100, 30);
			this.button_Folder.TabIndex = 1;
			this.button_Folder.Text = "フォルダ選択";
			this.button_Folder.UseVisualStyleBackColor = true;
			// 
			// button_File
			// 
			this.button_File.DialogResult = System.Windows.Forms.DialogResult.No;
			this.button_File.Location = new System.Drawing.Point(118, 45);
			this.button_File.Name = "button_File";
			this.button_File.Size = new System.Drawing.Size(100, 30);
			this.button_File.TabIndex = 2;
			this.button_File.Text = "ファイル選択";
			this.button_File.UseVisualStyleBackColor = true;
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(224, 45);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(100, 30);
			this.button_Cancel.TabIndex = 3;
			this.button_Cancel.Text = "キャンセル";
			this.button_Cancel.UseVisualStyleBackColor = true;
			// 
			// Form_SetFileSet
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(336, 87);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_File);
			this.Controls.Add(this.button_Folder);
			this.Controls.Add(this.label_Message);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_SetFileSet";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "設定ファイル一括選択";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label_Message;
		private System.Windows.Forms.Button button_Folder;
		private System.Windows.Forms.Button button_File;
		private System.Windows.Forms.Button button_Cancel;
	}
}
