namespace DecoStamper
{
    partial class BrushForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.leftBottomColorButton = new System.Windows.Forms.Button();
            this.rightTopColorButton = new System.Windows.Forms.Button();
            this.leftTopColorButton = new System.Windows.Forms.Button();
            this.centerColorButton = new System.Windows.Forms.Button();
            this.colorPointGroupBox = new System.Windows.Forms.GroupBox();
            this.radialRadioButton = new System.Windows.Forms.RadioButton();
            this.centerRadioButton = new System.Windows.Forms.RadioButton();
            this.pt3RadioButton = new System.Windows.Forms.RadioButton();
            this.bothRadioButton = new System.Windows.Forms.RadioButton();
            this.brushTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.brushColorPictureBox = new System.Windows.Forms.PictureBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.colorPointGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.brushColorPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // leftBottomColorButton
            // 
            this.leftBottomColorButton.Location = new System.Drawing.Point(244, 116);
            this.leftBottomColorButton.Name = "leftBottomColorButton";
            this.leftBottomColorButton.Size = new System.Drawing.Size(24, 24);
            this.leftBottomColorButton.TabIndex = 42;
            this.leftBottomColorButton.UseVisualStyleBackColor = true;
            this.leftBottomColorButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // rightTopColorButton
            // 
            this.rightTopColorButton.Location = new System.Drawing.Point(348, 12);
            this.rightTopColorButton.Name = "rightTopColorButton";
            this.rightTopColorButton.Size = new System.Drawing.Size(24, 24);
            this.rightTopColorButton.TabIndex = 41;
            this.rightTopColorButton.UseVisualStyleBackColor = true;
            this.rightTopColorButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // leftTopColorButton
            // 
            this.leftTopColorButton.Location = new System.Drawing.Point(244, 11);
            this.leftTopColorButton.Name = "leftTopColorButton";
            this.leftTopColorButton.Size = new System.Drawing.Size(24, 24);
            this.leftTopColorButton.TabIndex = 38;
            this.leftTopColorButton.UseVisualStyleBackColor = false;
            this.leftTopColorButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // centerColorButton
            // 
            this.centerColorButton.Location = new System.Drawing.Point(299, 62);
            this.centerColorButton.Name = "centerColorButton";
            this.centerColorButton.Size = new System.Drawing.Size(24, 24);
            this.centerColorButton.TabIndex = 39;
            this.centerColorButton.UseVisualStyleBackColor = false;
            this.centerColorButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // colorPointGroupBox
            // 
            this.colorPointGroupBox.Controls.Add(this.radialRadioButton);
            this.colorPointGroupBox.Controls.Add(this.centerRadioButton);
            this.colorPointGroupBox.Controls.Add(this.pt3RadioButton);
            this.colorPointGroupBox.Controls.Add(this.bothRadioButton);
            this.colorPointGroupBox.Location = new System.Drawing.Point(17, 45);
            this.colorPointGroupBox.Name = "colorPointGroupBox";
            this.colorPointGroupBox.Size = new System.Drawing.Size(130, 97);
            this.colorPointGroupBox.TabIndex = 43;
            this.colorPointGroupBox.TabStop = false;
            this.colorPointGroupBox.Text = "色の指定位置";
            // 
            // radialRadioButton
            // 
            this.radialRadioButton.AutoSize = true;
            this.radialRadioButton.Enabled = false;
            this.radialRadioButton.Location = new System.Drawing.Point(27, 75);
            this.radialRadioButton.Name = "radialRadioButton";
            this.radialRadioButton.Size = new System.Drawing.Size(67, 16);
            this.radialRadioButton.TabIndex = 3;
            this.radialRadioButton.TabStop = true;
            this.radialRadioButton.Text = "角と中心";
            this.radialRadioButton.UseVisualStyleBackColor = true;
            // 
            // centerRadioButton
            // 
            this.centerRadioButton.AutoSize = true;
            this.centerRadioButton.Checked = true;
            this.centerRadioButton.Location = new System.Drawing.Point(27, 17);
            this.centerRadioButton.Name = "centerRadioButton";
            this.centerRadioButton.Size = new System.Drawing.Size(47, 16);
            this.centerRadioButton.TabIndex = 2;
            this.centerRadioButton.TabStop = true;
            this.centerRadioButton.Text = "中心";
            this.centerRadioButton.UseVisualStyleBackColor = true;
            // 
            // pt3RadioButton
            // 
            this.pt3RadioButton.AutoSize = true;
            this.pt3RadioButton.Enabled = false;
            this.pt3RadioButton.Location = new System.Drawing.Point(27, 56);
            this.pt3RadioButton.Name = "pt3RadioButton";
            this.pt3RadioButton.Size = new System.Drawing.Size(79, 16);
            this.pt3RadioButton.TabIndex = 1;
            this.pt3RadioButton.Text = "両端と中心";
            this.pt3RadioButton.UseVisualStyleBackColor = true;
            this.pt3RadioButton.CheckedChanged += new System.EventHandler(this.colorPointRadioButton_CheckedChanged);
            // 
            // bothRadioButton
            // 
            this.bothRadioButton.AutoSize = true;
            this.bothRadioButton.Enabled = false;
            this.bothRadioButton.Location = new System.Drawing.Point(27, 36);
            this.bothRadioButton.Name = "bothRadioButton";
            this.bothRadioButton.Size = new System.Drawing.Size(47, 16);
            this.bothRadioButton.TabIndex = 0;
            this.bothRadioButton.Text = "両端";
            this.bothRadioButton.UseVisualStyleBackColor = true;
            this.bothRadioButton.CheckedChanged += new System.EventHandler(this.colorPointRadioButton_CheckedChanged);
            // 
            // brushTypeComboBox
            // 
            this.brushTypeComboBox.DisplayMember = "0";
            this.brushTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.brushTypeComboBox.FormattingEnabled = true;
            this.brushTypeComboBox.Items.AddRange(new object[] {
            "なし (透明)",
            "単色",
            "グラデーション - 横",
            "グラデーション - 縦",
            "グラデーション - ラジアル"});
            this.brushTypeComboBox.Location = new System.Drawing.Point(88, 14);
            this.brushTypeComboBox.Name = "brushTypeComboBox";
            this.brushTypeComboBox.Size = new System.Drawing.Size(145, 20);
            this.brushTypeComboBox.TabIndex = 37;
            this.brushTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.brushComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 12);
            this.label3.TabIndex = 36;
            this.label3.Text = "ブラシの種類";
            // 
            // brushColorPictureBox
            // 
            this.brushColorPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.brushColorPictureBox.Location = new System.Drawing.Point(244, 12);
            this.brushColorPictureBox.Name = "brushColorPictureBox";
            this.brushColorPictureBox.Size = new System.Drawing.Size(128, 128);
            this.brushColorPictureBox.TabIndex = 40;
            this.brushColorPictureBox.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(120, 167);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 44;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(217, 167);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 45;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // BrushForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 202);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.leftBottomColorButton);
            this.Controls.Add(this.rightTopColorButton);
            this.Controls.Add(this.leftTopColorButton);
            this.Controls.Add(this.centerColorButton);
            this.Controls.Add(this.colorPointGroupBox);
            this.Controls.Add(this.brushTypeComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.brushColorPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrushForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "色の設定";
            this.colorPointGroupBox.ResumeLayout(false);
            this.colorPointGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.brushColorPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button leftBottomColorButton;
        private System.Windows.Forms.Button rightTopColorButton;
        private System.Windows.Forms.Button leftTopColorButton;
        private System.Windows.Forms.Button centerColorButton;
        private System.Windows.Forms.GroupBox colorPointGroupBox;
        private System.Windows.Forms.RadioButton radialRadioButton;
        private System.Windows.Forms.RadioButton centerRadioButton;
        private System.Windows.Forms.RadioButton pt3RadioButton;
        private System.Windows.Forms.RadioButton bothRadioButton;
        private System.Windows.Forms.ComboBox brushTypeComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox brushColorPictureBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
