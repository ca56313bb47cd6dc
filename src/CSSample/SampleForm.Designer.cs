namespace CSSample
{
	partial class SampleForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public System.Windows.Forms.Button End_button;
		public System.Windows.Forms.Button Start_button;
		public System.Windows.Forms.Button Stop_button;
		public System.Windows.Forms.PictureBox pictureBox;
		public System.Windows.Forms.TextBox Position_X;
		public System.Windows.Forms.TextBox Position_Y;
		public System.Windows.Forms.TextBox Loop;
		public System.Windows.Forms.TextBox Angle;
		public System.Windows.Forms.CheckBox Check1;
		public System.Windows.Forms.CheckBox Check3;
		public System.Windows.Forms.CheckBox Check2;
		public System.Windows.Forms.RadioButton Radio1;
		public System.Windows.Forms.RadioButton Radio2;
		public System.Windows.Forms.RadioButton Radio3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;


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
			this.End_button = new System.Windows.Forms.Button();
			this.Start_button = new System.Windows.Forms.Button();
			this.Stop_button = new System.Windows.Forms.Button();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.Position_X = new System.Windows.Forms.TextBox();
			this.Position_Y = new System.Windows.Forms.TextBox();
			this.Loop = new System.Windows.Forms.TextBox();
			this.Angle = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Check3 = new System.Windows.Forms.CheckBox();
			this.Check2 = new System.Windows.Forms.CheckBox();
			this.Check1 = new System.Windows.Forms.CheckBox();
			this.Radio1 = new System.Windows.Forms.RadioButton();
			this.Radio2 = new System.Windows.Forms.RadioButton();
			this.Radio3 = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// End_button
			// 
			this.End_button.Location = new System.Drawing.Point(356, 220);
			this.End_button.Name = "End_button";
			this.End_button.Size = new System.Drawing.Size(72, 24);
			this.End_button.TabIndex = 0;
			this.End_button.Text = "終了";
			this.End_button.UseVisualStyleBackColor = true;
			this.End_button.Click += new System.EventHandler(this.End_button_Click);
			// 
			// Start_button
			// 
			this.Start_button.Location = new System.Drawing.Point(356, 29);
			this.Start_button.Name = "Start_button";
			this.Start_button.Size = new System.Drawing.Size(72, 24);
			this.Start_button.TabIndex = 0;
			this.Start_button.Text = "テスト開始";
			this.Start_button.UseVisualStyleBackColor = true;
			this.Start_button.Click += new System.EventHandler(this.Start_button_Click);
			// 
			// Stop_button
			// 
			this.Stop_button.Location = new System.Drawing.Point(356, 69);
			this.Stop_button.Name = "Stop_button";
			this.Stop_button.Size = new System.Drawing.Size(72, 24);
			this.Stop_button.TabIndex = 0;
			this.Stop_button.Text = "テスト停止";
			this.Stop_button.UseVisualStyleBackColor = true;
			this.Stop_button.Click += new System.EventHandler(this.Stop_button_Click);
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox.Location = new System.Drawing.Point(14, 12);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(320, 240);
			this.pictureBox.TabIndex = 1;
			this.pictureBox.TabStop = false;
			// 
			// Position_X
			// 
			this.Position_X.Location = new System.Drawing.Point(50, 268);
			this.Position_X.Name = "Position_X";
			this.Position_X.ReadOnly = true;
			this.Position_X.Size = new System.Drawing.Size(52, 19);
			this.Position_X.TabIndex = 2;
			// 
			// Position_Y
			// 
			this.Position_Y.Location = new System.Drawing.Point(152, 268);
			this.Position_Y.Name = "Position_Y";
			this.Position_Y.ReadOnly = true;
			this.Position_Y.Size = new System.Drawing.Size(52, 19);
			this.Position_Y.TabIndex = 2;
			// 
			// Loop
			// 
			this.Loop.Location = new System.Drawing.Point(273, 268);
			this.Loop.Name = "Loop";
			this.Loop.ReadOnly = true;
			this.Loop.Size = new System.Drawing.Size(52, 19);
			this.Loop.TabIndex = 2;
			// 
			// Angle
			// 
			this.Angle.Location = new System.Drawing.Point(373, 268);
			this.Angle.Name = "Angle";
			this.Angle.ReadOnly = true;
			this.Angle.Size = new System.Drawing.Size(52, 19);
			this.Angle.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 273);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(36, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "X座標";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(111, 272);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "Y座標";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(226, 271);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "周回数";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(340, 272);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "角度";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Check3);
			this.groupBox1.Controls.Add(this.Check2);
			this.groupBox1.Controls.Add(this.Check1);
			this.groupBox1.Location = new System.Drawing.Point(28, 293);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(377, 45);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "コントローラ状態";
			// 
			// Check3
			// 
			this.Check3.AutoSize = true;
			this.Check3.Location = new System.Drawing.Point(289, 19);
			this.Check3.Name = "Check3";
			this.Check3.Size = new System.Drawing.Size(60, 16);
			this.Check3.TabIndex = 0;
			this.Check3.Text = "ポイント";
			this.Check3.UseVisualStyleBackColor = true;
			// 
			// Check2
			// 
			this.Check2.AutoSize = true;
			this.Check2.Location = new System.Drawing.Point(145, 19);
			this.Check2.Name = "Check2";
			this.Check2.Size = new System.Drawing.Size(72, 16);
			this.Check2.TabIndex = 0;
			this.Check2.Text = "進行方向";
			this.Check2.UseVisualStyleBackColor = true;
			// 
			// Check1
			// 
			this.Check1.AutoSize = true;
			this.Check1.Location = new System.Drawing.Point(25, 19);
			this.Check1.Name = "Check1";
			this.Check1.Size = new System.Drawing.Size(48, 16);
			this.Check1.TabIndex = 0;
			this.Check1.Text = "運転";
			this.Check1.UseVisualStyleBackColor = true;
			// 
			// Radio1
			// 
			this.Radio1.Location = new System.Drawing.Point(348, 105);
			this.Radio1.Name = "Radio1";
			this.Radio1.Size = new System.Drawing.Size(93, 32);
			this.Radio1.TabIndex = 5;
			this.Radio1.TabStop = true;
			this.Radio1.Text = "ｱﾌﾟﾘｹｰｼｮﾝ側ﾌﾟﾛｸﾞﾗﾑ";
			this.Radio1.UseVisualStyleBackColor = true;
			// 
			// Radio2
			// 
			this.Radio2.Location = new System.Drawing.Point(348, 140);
			this.Radio2.Name = "Radio2";
			this.Radio2.Size = new System.Drawing.Size(93, 32);
			this.Radio2.TabIndex = 5;
			this.Radio2.TabStop = true;
			this.Radio2.Text = "本体側    ﾌﾟﾛｸﾞﾗﾑ";
			this.Radio2.UseVisualStyleBackColor = true;
			// 
			// Radio3
			// 
			this.Radio3.Location = new System.Drawing.Point(348, 175);
			this.Radio3.Name = "Radio3";
			this.Radio3.Size = new System.Drawing.Size(93, 32);
			this.Radio3.TabIndex = 5;
			this.Radio3.TabStop = true;
			this.Radio3.Text = "新規ﾌﾟﾛｸﾞﾗﾑ";
			this.Radio3.UseVisualStyleBackColor = true;
			// 
			// SampleForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(444, 355);
			this.Controls.Add(this.Radio3);
			this.Controls.Add(this.Radio2);
			this.Controls.Add(this.Radio1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Angle);
			this.Controls.Add(this.Loop);
			this.Controls.Add(this.Position_Y);
			this.Controls.Add(this.Position_X);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.Stop_button);
			this.Controls.Add(this.Start_button);
			this.Controls.Add(this.End_button);
			this.Name = "SampleForm";
			this.Text = "NATOC SDK サンプルプログラム";
			this.Load += new System.EventHandler(this.SampleForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
