namespace APSettingTool
{
	partial class Form_SetFileSave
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
			this.button_IPAddress = new System.Windows.Forms.Button();
			this.button_APName = new System.Windows.Forms.Button();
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
			this.label_Message.Text = "保存するファイル名を選んでください。";
			// 
			// button_IPAddress
			// 
			this.button_IPAddress.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.button_IPAddress.Location = new System.Drawing.Point(12, 45);
			this.button_IPAddress.Name = "button_IPAddress";
			this.button_IPAddress.Size = new System.Drawing.Size(100, 30);
			this.button_IPAddress.TabIndex = 1;
			this.button_IPAddress.Text = "IPアドレス";
			this.button_IPAddress.UseVisualStyleBackColor = true;
			// 
			// button_APName
			// 
			this.button_APName.DialogResult = System.Windows.Forms.DialogResult.No;
			this.button_APName.Location = new System.Drawing.Point(118, 45);
			this.button_APName.Name = "button_APName";
			this.button_APName.Size = new System.Drawing.Size(100, 30);
			this.button_APName.TabIndex = 2;
			this.button_APName.Text = "AP機種・名前";
			this.button_APName.UseVisualStyleBackColor = true;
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
			// Form_SetFileSave
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(336, 87);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_APName);
			this.Controls.Add(this.button_IPAddress);
			this.Controls.Add(this.label_Message);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_SetFileSave";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "設定ファイル保存";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label_Message;
		private System.Windows.Forms.Button button_IPAddress;
		private System.Windows.Forms.Button button_APName;
		private System.Windows.Forms.Button button_Cancel;
	}
}
