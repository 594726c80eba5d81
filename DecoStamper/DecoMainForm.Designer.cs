namespace DecoStamper
{
    partial class DecoMainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecoMainForm));
            this.backButton = new System.Windows.Forms.Button();
            this.buttomImageList = new System.Windows.Forms.ImageList(this.components);
            this.nextButton = new System.Windows.Forms.Button();
            this.textPanel = new System.Windows.Forms.Panel();
            this.fontComboBox = new System.Windows.Forms.ComboBox();
            this.emojiCheckBox = new System.Windows.Forms.CheckBox();
            this.entireSizeRadioButton = new System.Windows.Forms.RadioButton();
            this.actualSizeRadioButton = new System.Windows.Forms.RadioButton();
            this.decorationPictureBox = new System.Windows.Forms.PictureBox();
            this.transformGroupBox = new System.Windows.Forms.GroupBox();
            this.transformComboBox = new System.Windows.Forms.ComboBox();
            this.wavePanel = new System.Windows.Forms.Panel();
            this.waveHeightComboBox = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.waveLengthComboBox = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.waveVertRadioButton = new System.Windows.Forms.RadioButton();
            this.waveHorzRadioButton = new System.Windows.Forms.RadioButton();
            this.slopePanel = new System.Windows.Forms.Panel();
            this.projectionVertComboBox = new System.Windows.Forms.ComboBox();
            this.projectionHorzComboBox = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.pitchPanel = new System.Windows.Forms.Panel();
            this.pitchYComboBox = new System.Windows.Forms.ComboBox();
            this.pitchXComboBox = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.circlePanel = new System.Windows.Forms.Panel();
            this.circleCenterComboBox = new System.Windows.Forms.ComboBox();
            this.circleIntervalComboBox = new System.Windows.Forms.ComboBox();
            this.circleRadiusComboBox = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.scalePanel = new System.Windows.Forms.Panel();
            this.scaleVComboBox = new System.Windows.Forms.ComboBox();
            this.scaleHComboBox = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.effectGroupBox = new System.Windows.Forms.GroupBox();
            this.effectComboBox = new System.Windows.Forms.ComboBox();
            this.framePanel = new System.Windows.Forms.Panel();
            this.balloonArrowLengthComboBox = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.balloonArrowPictureBox = new System.Windows.Forms.PictureBox();
            this.label50 = new System.Windows.Forms.Label();
            this.balloonMarginComboBox = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.frameBrushPictureBox = new System.Windows.Forms.PictureBox();
            this.balloonPenRoundComboBox = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.balloonPenThicknessComboBox = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.framePenPictureBox = new System.Windows.Forms.PictureBox();
            this.label47 = new System.Windows.Forms.Label();
            this.blurPanel = new System.Windows.Forms.Panel();
            this.blurRadiusComboBox = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.reliefPanel = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.reliefConcaveRadioButton = new System.Windows.Forms.RadioButton();
            this.reliefConvexRadioButton = new System.Windows.Forms.RadioButton();
            this.reliefSmoothnessComboBox = new System.Windows.Forms.ComboBox();
            this.reliefThicknessComboBox = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.reflectPanel = new System.Windows.Forms.Panel();
            this.reflectionDistanceComboBox = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.reflectionDirectionComboBox = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.reflectionHeightComboBox = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.reflectionRatioComboBox = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.brilliantPanel = new System.Windows.Forms.Panel();
            this.brilliantIntensityComboBox = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.brilliantColorButton = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.brilliantThicknessComboBox = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.shadowPanel = new System.Windows.Forms.Panel();
            this.shadowColorButton = new System.Windows.Forms.Button();
            this.shadowOpacityComboBox = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.shadowDirectionPictureBox = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.shadowRadiusComboBox = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.shadowDepthComboBox = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fontWeightComboBox = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.edgeColorButton = new System.Windows.Forms.PictureBox();
            this.textColorButton = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.italicDepthComboBox = new System.Windows.Forms.ComboBox();
            this.edgeWidthComboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.decorationTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.fontSizeComboBox = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.layoutPanel = new System.Windows.Forms.Panel();
            this.cancelStampButton = new System.Windows.Forms.Button();
            this.stampButton = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.previewButton = new System.Windows.Forms.Button();
            this.wallLayoutPanel = new System.Windows.Forms.Panel();
            this.moveButton = new System.Windows.Forms.PictureBox();
            this.rotateUpDown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.yPosUpDown = new System.Windows.Forms.NumericUpDown();
            this.xPosUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.sourcePanel = new System.Windows.Forms.Panel();
            this.rotateRightButton = new System.Windows.Forms.Button();
            this.rotateLeftButton = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.sourceButton = new System.Windows.Forms.Button();
            this.savePanel = new System.Windows.Forms.Panel();
            this.photoDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.saveTextBox = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decorationPictureBox)).BeginInit();
            this.transformGroupBox.SuspendLayout();
            this.wavePanel.SuspendLayout();
            this.slopePanel.SuspendLayout();
            this.pitchPanel.SuspendLayout();
            this.circlePanel.SuspendLayout();
            this.scalePanel.SuspendLayout();
            this.effectGroupBox.SuspendLayout();
            this.framePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.balloonArrowPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frameBrushPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.framePenPictureBox)).BeginInit();
            this.blurPanel.SuspendLayout();
            this.reliefPanel.SuspendLayout();
            this.reflectPanel.SuspendLayout();
            this.brilliantPanel.SuspendLayout();
            this.shadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowDirectionPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgeColorButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorButton)).BeginInit();
            this.layoutPanel.SuspendLayout();
            this.wallLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotateUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yPosUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPosUpDown)).BeginInit();
            this.sourcePanel.SuspendLayout();
            this.savePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // backButton
            // 
            this.backButton.Enabled = false;
            this.backButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.backButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.backButton.ImageIndex = 0;
            this.backButton.ImageList = this.buttomImageList;
            this.backButton.Location = new System.Drawing.Point(190, 456);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(148, 38);
            this.backButton.TabIndex = 4;
            this.backButton.Text = "　戻る";
            this.backButton.UseVisualStyleBackColor = false;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // buttomImageList
            // 
            this.buttomImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttomImageList.ImageStream")));
            this.buttomImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttomImageList.Images.SetKeyName(0, "back.png");
            this.buttomImageList.Images.SetKeyName(1, "next.png");
            // 
            // nextButton
            // 
            this.nextButton.Enabled = false;
            this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nextButton.ImageIndex = 1;
            this.nextButton.ImageList = this.buttomImageList;
            this.nextButton.Location = new System.Drawing.Point(356, 456);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(148, 38);
            this.nextButton.TabIndex = 5;
            this.nextButton.Text = "次へ　";
            this.nextButton.UseVisualStyleBackColor = false;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // textPanel
            // 
            this.textPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textPanel.BackColor = System.Drawing.SystemColors.Control;
            this.textPanel.Controls.Add(this.fontComboBox);
            this.textPanel.Controls.Add(this.emojiCheckBox);
            this.textPanel.Controls.Add(this.entireSizeRadioButton);
            this.textPanel.Controls.Add(this.actualSizeRadioButton);
            this.textPanel.Controls.Add(this.decorationPictureBox);
            this.textPanel.Controls.Add(this.transformGroupBox);
            this.textPanel.Controls.Add(this.effectGroupBox);
            this.textPanel.Controls.Add(this.label23);
            this.textPanel.Controls.Add(this.label1);
            this.textPanel.Controls.Add(this.fontWeightComboBox);
            this.textPanel.Controls.Add(this.label19);
            this.textPanel.Controls.Add(this.label18);
            this.textPanel.Controls.Add(this.edgeColorButton);
            this.textPanel.Controls.Add(this.textColorButton);
            this.textPanel.Controls.Add(this.label7);
            this.textPanel.Controls.Add(this.label8);
            this.textPanel.Controls.Add(this.italicDepthComboBox);
            this.textPanel.Controls.Add(this.edgeWidthComboBox);
            this.textPanel.Controls.Add(this.label9);
            this.textPanel.Controls.Add(this.decorationTextBox);
            this.textPanel.Controls.Add(this.label10);
            this.textPanel.Controls.Add(this.fontSizeComboBox);
            this.textPanel.Controls.Add(this.label11);
            this.textPanel.Controls.Add(this.label12);
            this.textPanel.Location = new System.Drawing.Point(0, 0);
            this.textPanel.Name = "textPanel";
            this.textPanel.Size = new System.Drawing.Size(660, 448);
            this.textPanel.TabIndex = 1;
            this.textPanel.Visible = false;
            // 
            // fontComboBox
            // 
            this.fontComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontComboBox.FormattingEnabled = true;
            this.fontComboBox.ItemHeight = 16;
            this.fontComboBox.Location = new System.Drawing.Point(50, 68);
            this.fontComboBox.MaxDropDownItems = 24;
            this.fontComboBox.Name = "fontComboBox";
            this.fontComboBox.Size = new System.Drawing.Size(210, 22);
            this.fontComboBox.TabIndex = 5;
            this.fontComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.fontComboBox_DrawItem);
            this.fontComboBox.SelectedIndexChanged += new System.EventHandler(this.fontComboBox_SelectedIndexChanged);
            // 
            // emojiCheckBox
            // 
            this.emojiCheckBox.Image = global::DecoStamper.Properties.Resources.smile;
            this.emojiCheckBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.emojiCheckBox.Location = new System.Drawing.Point(10, 182);
            this.emojiCheckBox.Name = "emojiCheckBox";
            this.emojiCheckBox.Size = new System.Drawing.Size(136, 34);
            this.emojiCheckBox.TabIndex = 16;
            this.emojiCheckBox.Text = "絵文字カラー優先";
            this.emojiCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.emojiCheckBox.UseVisualStyleBackColor = true;
            this.emojiCheckBox.CheckedChanged += new System.EventHandler(this.emojiCheckBox_CheckedChanged);
            // 
            // entireSizeRadioButton
            // 
            this.entireSizeRadioButton.AutoSize = true;
            this.entireSizeRadioButton.Location = new System.Drawing.Point(93, 224);
            this.entireSizeRadioButton.Name = "entireSizeRadioButton";
            this.entireSizeRadioButton.Size = new System.Drawing.Size(71, 16);
            this.entireSizeRadioButton.TabIndex = 20;
            this.entireSizeRadioButton.TabStop = true;
            this.entireSizeRadioButton.Text = "全体表示";
            this.entireSizeRadioButton.UseVisualStyleBackColor = true;
            this.entireSizeRadioButton.CheckedChanged += new System.EventHandler(this.entireSizeRadioButton_CheckedChanged);
            // 
            // actualSizeRadioButton
            // 
            this.actualSizeRadioButton.AutoSize = true;
            this.actualSizeRadioButton.Checked = true;
            this.actualSizeRadioButton.Location = new System.Drawing.Point(11, 224);
            this.actualSizeRadioButton.Name = "actualSizeRadioButton";
            this.actualSizeRadioButton.Size = new System.Drawing.Size(71, 16);
            this.actualSizeRadioButton.TabIndex = 19;
            this.actualSizeRadioButton.TabStop = true;
            this.actualSizeRadioButton.Text = "実寸表示";
            this.actualSizeRadioButton.UseVisualStyleBackColor = true;
            this.actualSizeRadioButton.CheckedChanged += new System.EventHandler(this.actualSizeRadioButton_CheckedChanged);
            // 
            // decorationPictureBox
            // 
            this.decorationPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decorationPictureBox.BackColor = System.Drawing.Color.Gray;
            this.decorationPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.decorationPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.decorationPictureBox.Location = new System.Drawing.Point(11, 244);
            this.decorationPictureBox.Name = "decorationPictureBox";
            this.decorationPictureBox.Size = new System.Drawing.Size(638, 198);
            this.decorationPictureBox.TabIndex = 70;
            this.decorationPictureBox.TabStop = false;
            // 
            // transformGroupBox
            // 
            this.transformGroupBox.Controls.Add(this.transformComboBox);
            this.transformGroupBox.Controls.Add(this.wavePanel);
            this.transformGroupBox.Controls.Add(this.slopePanel);
            this.transformGroupBox.Controls.Add(this.pitchPanel);
            this.transformGroupBox.Controls.Add(this.circlePanel);
            this.transformGroupBox.Controls.Add(this.scalePanel);
            this.transformGroupBox.Location = new System.Drawing.Point(512, 102);
            this.transformGroupBox.Name = "transformGroupBox";
            this.transformGroupBox.Size = new System.Drawing.Size(140, 132);
            this.transformGroupBox.TabIndex = 18;
            this.transformGroupBox.TabStop = false;
            this.transformGroupBox.Text = "変形";
            // 
            // transformComboBox
            // 
            this.transformComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.transformComboBox.FormattingEnabled = true;
            this.transformComboBox.Items.AddRange(new object[] {
            "なし",
            "文字並び",
            "円周",
            "拡大縮小",
            "斜面投影",
            "波"});
            this.transformComboBox.Location = new System.Drawing.Point(38, 10);
            this.transformComboBox.Name = "transformComboBox";
            this.transformComboBox.Size = new System.Drawing.Size(98, 20);
            this.transformComboBox.TabIndex = 0;
            this.transformComboBox.SelectedIndexChanged += new System.EventHandler(this.transformComboBox_SelectedIndexChanged);
            // 
            // wavePanel
            // 
            this.wavePanel.Controls.Add(this.waveHeightComboBox);
            this.wavePanel.Controls.Add(this.label39);
            this.wavePanel.Controls.Add(this.waveLengthComboBox);
            this.wavePanel.Controls.Add(this.label38);
            this.wavePanel.Controls.Add(this.waveVertRadioButton);
            this.wavePanel.Controls.Add(this.waveHorzRadioButton);
            this.wavePanel.Location = new System.Drawing.Point(2, 32);
            this.wavePanel.Name = "wavePanel";
            this.wavePanel.Size = new System.Drawing.Size(136, 96);
            this.wavePanel.TabIndex = 1;
            this.wavePanel.Visible = false;
            // 
            // waveHeightComboBox
            // 
            this.waveHeightComboBox.FormattingEnabled = true;
            this.waveHeightComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.waveHeightComboBox.Items.AddRange(new object[] {
            "0.05",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0"});
            this.waveHeightComboBox.Location = new System.Drawing.Point(50, 64);
            this.waveHeightComboBox.Name = "waveHeightComboBox";
            this.waveHeightComboBox.Size = new System.Drawing.Size(60, 20);
            this.waveHeightComboBox.TabIndex = 5;
            this.waveHeightComboBox.TextChanged += new System.EventHandler(this.waveHeightComboBox_TextChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(7, 68);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(29, 12);
            this.label39.TabIndex = 4;
            this.label39.Text = "波高";
            // 
            // waveLengthComboBox
            // 
            this.waveLengthComboBox.FormattingEnabled = true;
            this.waveLengthComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.waveLengthComboBox.Items.AddRange(new object[] {
            "0.01",
            "0.02",
            "0.05",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0",
            "1.5",
            "2.0"});
            this.waveLengthComboBox.Location = new System.Drawing.Point(50, 35);
            this.waveLengthComboBox.Name = "waveLengthComboBox";
            this.waveLengthComboBox.Size = new System.Drawing.Size(60, 20);
            this.waveLengthComboBox.TabIndex = 3;
            this.waveLengthComboBox.TextChanged += new System.EventHandler(this.waveLengthComboBox_TextChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(7, 38);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(29, 12);
            this.label38.TabIndex = 2;
            this.label38.Text = "波長";
            // 
            // waveVertRadioButton
            // 
            this.waveVertRadioButton.AutoSize = true;
            this.waveVertRadioButton.Location = new System.Drawing.Point(66, 8);
            this.waveVertRadioButton.Name = "waveVertRadioButton";
            this.waveVertRadioButton.Size = new System.Drawing.Size(35, 16);
            this.waveVertRadioButton.TabIndex = 1;
            this.waveVertRadioButton.Text = "縦";
            this.waveVertRadioButton.UseVisualStyleBackColor = true;
            // 
            // waveHorzRadioButton
            // 
            this.waveHorzRadioButton.AutoSize = true;
            this.waveHorzRadioButton.Checked = true;
            this.waveHorzRadioButton.Location = new System.Drawing.Point(9, 8);
            this.waveHorzRadioButton.Name = "waveHorzRadioButton";
            this.waveHorzRadioButton.Size = new System.Drawing.Size(35, 16);
            this.waveHorzRadioButton.TabIndex = 0;
            this.waveHorzRadioButton.TabStop = true;
            this.waveHorzRadioButton.Text = "横";
            this.waveHorzRadioButton.UseVisualStyleBackColor = true;
            this.waveHorzRadioButton.CheckedChanged += new System.EventHandler(this.waveHorzRadioButton_CheckedChanged);
            // 
            // slopePanel
            // 
            this.slopePanel.Controls.Add(this.projectionVertComboBox);
            this.slopePanel.Controls.Add(this.projectionHorzComboBox);
            this.slopePanel.Controls.Add(this.label36);
            this.slopePanel.Controls.Add(this.label26);
            this.slopePanel.Location = new System.Drawing.Point(2, 32);
            this.slopePanel.Name = "slopePanel";
            this.slopePanel.Size = new System.Drawing.Size(136, 96);
            this.slopePanel.TabIndex = 3;
            this.slopePanel.Visible = false;
            // 
            // projectionVertComboBox
            // 
            this.projectionVertComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.projectionVertComboBox.FormattingEnabled = true;
            this.projectionVertComboBox.Items.AddRange(new object[] {
            "1.0",
            "0.8",
            "0.6",
            "0.4",
            "0.2",
            "0",
            "-0.2",
            "-0.4",
            "-0.6",
            "-0.8",
            "-1.0"});
            this.projectionVertComboBox.Location = new System.Drawing.Point(66, 27);
            this.projectionVertComboBox.Name = "projectionVertComboBox";
            this.projectionVertComboBox.Size = new System.Drawing.Size(64, 20);
            this.projectionVertComboBox.TabIndex = 3;
            this.projectionVertComboBox.SelectedIndexChanged += new System.EventHandler(this.projectionVertComboBox_SelectedIndexChanged);
            // 
            // projectionHorzComboBox
            // 
            this.projectionHorzComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.projectionHorzComboBox.FormattingEnabled = true;
            this.projectionHorzComboBox.Items.AddRange(new object[] {
            "1.0",
            "0.8",
            "0.6",
            "0.4",
            "0.2",
            "0",
            "-0.2",
            "-0.4",
            "-0.6",
            "-0.8",
            "-1.0"});
            this.projectionHorzComboBox.Location = new System.Drawing.Point(66, 4);
            this.projectionHorzComboBox.Name = "projectionHorzComboBox";
            this.projectionHorzComboBox.Size = new System.Drawing.Size(64, 20);
            this.projectionHorzComboBox.TabIndex = 1;
            this.projectionHorzComboBox.SelectedIndexChanged += new System.EventHandler(this.projectionHorzComboBox_SelectedIndexChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(7, 30);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(50, 12);
            this.label36.TabIndex = 2;
            this.label36.Text = "上下傾き";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(7, 7);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(50, 12);
            this.label26.TabIndex = 0;
            this.label26.Text = "左右傾き";
            // 
            // pitchPanel
            // 
            this.pitchPanel.Controls.Add(this.pitchYComboBox);
            this.pitchPanel.Controls.Add(this.pitchXComboBox);
            this.pitchPanel.Controls.Add(this.label46);
            this.pitchPanel.Controls.Add(this.label45);
            this.pitchPanel.Location = new System.Drawing.Point(2, 32);
            this.pitchPanel.Name = "pitchPanel";
            this.pitchPanel.Size = new System.Drawing.Size(136, 96);
            this.pitchPanel.TabIndex = 4;
            this.pitchPanel.Visible = false;
            // 
            // pitchYComboBox
            // 
            this.pitchYComboBox.FormattingEnabled = true;
            this.pitchYComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.pitchYComboBox.Items.AddRange(new object[] {
            "-2.0",
            "-1.5",
            "-1.0",
            "-0.5",
            "0.0",
            "0.5",
            "1.0",
            "1.5",
            "2.0"});
            this.pitchYComboBox.Location = new System.Drawing.Point(61, 27);
            this.pitchYComboBox.Name = "pitchYComboBox";
            this.pitchYComboBox.Size = new System.Drawing.Size(64, 20);
            this.pitchYComboBox.TabIndex = 3;
            this.pitchYComboBox.TextChanged += new System.EventHandler(this.pitchYComboBox_TextChanged);
            // 
            // pitchXComboBox
            // 
            this.pitchXComboBox.FormattingEnabled = true;
            this.pitchXComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.pitchXComboBox.Items.AddRange(new object[] {
            "0.0",
            "0.5",
            "1.0",
            "1.5",
            "2.0"});
            this.pitchXComboBox.Location = new System.Drawing.Point(61, 4);
            this.pitchXComboBox.Name = "pitchXComboBox";
            this.pitchXComboBox.Size = new System.Drawing.Size(64, 20);
            this.pitchXComboBox.TabIndex = 1;
            this.pitchXComboBox.TextChanged += new System.EventHandler(this.pitchXComboBox_TextChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(7, 30);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(42, 12);
            this.label46.TabIndex = 2;
            this.label46.Text = "縦ピッチ";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(7, 7);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(42, 12);
            this.label45.TabIndex = 0;
            this.label45.Text = "横ピッチ";
            // 
            // circlePanel
            // 
            this.circlePanel.Controls.Add(this.circleCenterComboBox);
            this.circlePanel.Controls.Add(this.circleIntervalComboBox);
            this.circlePanel.Controls.Add(this.circleRadiusComboBox);
            this.circlePanel.Controls.Add(this.label44);
            this.circlePanel.Controls.Add(this.label43);
            this.circlePanel.Controls.Add(this.label42);
            this.circlePanel.Location = new System.Drawing.Point(2, 32);
            this.circlePanel.Name = "circlePanel";
            this.circlePanel.Size = new System.Drawing.Size(136, 96);
            this.circlePanel.TabIndex = 0;
            this.circlePanel.Visible = false;
            // 
            // circleCenterComboBox
            // 
            this.circleCenterComboBox.FormattingEnabled = true;
            this.circleCenterComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.circleCenterComboBox.Items.AddRange(new object[] {
            "-90",
            "0",
            "90",
            "180"});
            this.circleCenterComboBox.Location = new System.Drawing.Point(61, 50);
            this.circleCenterComboBox.Name = "circleCenterComboBox";
            this.circleCenterComboBox.Size = new System.Drawing.Size(64, 20);
            this.circleCenterComboBox.TabIndex = 5;
            this.circleCenterComboBox.TextChanged += new System.EventHandler(this.circleCenterComboBox_TextChanged);
            // 
            // circleIntervalComboBox
            // 
            this.circleIntervalComboBox.FormattingEnabled = true;
            this.circleIntervalComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.circleIntervalComboBox.Items.AddRange(new object[] {
            "5",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90"});
            this.circleIntervalComboBox.Location = new System.Drawing.Point(61, 27);
            this.circleIntervalComboBox.Name = "circleIntervalComboBox";
            this.circleIntervalComboBox.Size = new System.Drawing.Size(64, 20);
            this.circleIntervalComboBox.TabIndex = 3;
            this.circleIntervalComboBox.TextChanged += new System.EventHandler(this.circleIntervalComboBox_TextChanged);
            // 
            // circleRadiusComboBox
            // 
            this.circleRadiusComboBox.FormattingEnabled = true;
            this.circleRadiusComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.circleRadiusComboBox.Items.AddRange(new object[] {
            "25",
            "50",
            "75",
            "100",
            "150",
            "200",
            "300",
            "400",
            "500"});
            this.circleRadiusComboBox.Location = new System.Drawing.Point(61, 4);
            this.circleRadiusComboBox.Name = "circleRadiusComboBox";
            this.circleRadiusComboBox.Size = new System.Drawing.Size(64, 20);
            this.circleRadiusComboBox.TabIndex = 1;
            this.circleRadiusComboBox.TextChanged += new System.EventHandler(this.circleRadiusComboBox_TextChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(7, 53);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 4;
            this.label44.Text = "中心位置";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(7, 30);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(53, 12);
            this.label43.TabIndex = 2;
            this.label43.Text = "文字間隔";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(7, 7);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(29, 12);
            this.label42.TabIndex = 0;
            this.label42.Text = "半径";
            // 
            // scalePanel
            // 
            this.scalePanel.Controls.Add(this.scaleVComboBox);
            this.scalePanel.Controls.Add(this.scaleHComboBox);
            this.scalePanel.Controls.Add(this.label41);
            this.scalePanel.Controls.Add(this.label40);
            this.scalePanel.Location = new System.Drawing.Point(2, 32);
            this.scalePanel.Name = "scalePanel";
            this.scalePanel.Size = new System.Drawing.Size(136, 96);
            this.scalePanel.TabIndex = 2;
            this.scalePanel.Visible = false;
            // 
            // scaleVComboBox
            // 
            this.scaleVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scaleVComboBox.FormattingEnabled = true;
            this.scaleVComboBox.Items.AddRange(new object[] {
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0",
            "1.1",
            "1.2",
            "1.3",
            "1.4",
            "1.5"});
            this.scaleVComboBox.Location = new System.Drawing.Point(60, 27);
            this.scaleVComboBox.Name = "scaleVComboBox";
            this.scaleVComboBox.Size = new System.Drawing.Size(64, 20);
            this.scaleVComboBox.TabIndex = 3;
            this.scaleVComboBox.SelectedIndexChanged += new System.EventHandler(this.scaleVComboBox_SelectedIndexChanged);
            // 
            // scaleHComboBox
            // 
            this.scaleHComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scaleHComboBox.FormattingEnabled = true;
            this.scaleHComboBox.Items.AddRange(new object[] {
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0",
            "1.1",
            "1.2",
            "1.3",
            "1.4",
            "1.5"});
            this.scaleHComboBox.Location = new System.Drawing.Point(60, 4);
            this.scaleHComboBox.Name = "scaleHComboBox";
            this.scaleHComboBox.Size = new System.Drawing.Size(64, 20);
            this.scaleHComboBox.TabIndex = 1;
            this.scaleHComboBox.SelectedIndexChanged += new System.EventHandler(this.scaleHComboBox_SelectedIndexChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(7, 30);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(41, 12);
            this.label41.TabIndex = 2;
            this.label41.Text = "縦方向";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(7, 7);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(41, 12);
            this.label40.TabIndex = 0;
            this.label40.Text = "横方向";
            // 
            // effectGroupBox
            // 
            this.effectGroupBox.Controls.Add(this.effectComboBox);
            this.effectGroupBox.Controls.Add(this.framePanel);
            this.effectGroupBox.Controls.Add(this.blurPanel);
            this.effectGroupBox.Controls.Add(this.reliefPanel);
            this.effectGroupBox.Controls.Add(this.reflectPanel);
            this.effectGroupBox.Controls.Add(this.brilliantPanel);
            this.effectGroupBox.Controls.Add(this.shadowPanel);
            this.effectGroupBox.Location = new System.Drawing.Point(272, 102);
            this.effectGroupBox.Name = "effectGroupBox";
            this.effectGroupBox.Size = new System.Drawing.Size(222, 132);
            this.effectGroupBox.TabIndex = 17;
            this.effectGroupBox.TabStop = false;
            this.effectGroupBox.Text = "効果";
            // 
            // effectComboBox
            // 
            this.effectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.effectComboBox.FormattingEnabled = true;
            this.effectComboBox.Items.AddRange(new object[] {
            "なし",
            "吹き出し",
            "ぼかし",
            "シャドウ",
            "映り込み",
            "光彩",
            "浮き彫り",
            "浮き彫り (半透明マスク)"});
            this.effectComboBox.Location = new System.Drawing.Point(38, 10);
            this.effectComboBox.Name = "effectComboBox";
            this.effectComboBox.Size = new System.Drawing.Size(180, 20);
            this.effectComboBox.TabIndex = 0;
            this.effectComboBox.SelectedIndexChanged += new System.EventHandler(this.effectComboBox_SelectedIndexChanged);
            // 
            // framePanel
            // 
            this.framePanel.Controls.Add(this.balloonArrowLengthComboBox);
            this.framePanel.Controls.Add(this.label52);
            this.framePanel.Controls.Add(this.balloonArrowPictureBox);
            this.framePanel.Controls.Add(this.label50);
            this.framePanel.Controls.Add(this.balloonMarginComboBox);
            this.framePanel.Controls.Add(this.label51);
            this.framePanel.Controls.Add(this.frameBrushPictureBox);
            this.framePanel.Controls.Add(this.balloonPenRoundComboBox);
            this.framePanel.Controls.Add(this.label49);
            this.framePanel.Controls.Add(this.balloonPenThicknessComboBox);
            this.framePanel.Controls.Add(this.label48);
            this.framePanel.Controls.Add(this.framePenPictureBox);
            this.framePanel.Controls.Add(this.label47);
            this.framePanel.Location = new System.Drawing.Point(2, 32);
            this.framePanel.Name = "framePanel";
            this.framePanel.Size = new System.Drawing.Size(218, 96);
            this.framePanel.TabIndex = 1;
            // 
            // balloonArrowLengthComboBox
            // 
            this.balloonArrowLengthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.balloonArrowLengthComboBox.FormattingEnabled = true;
            this.balloonArrowLengthComboBox.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "50",
            "75",
            "100"});
            this.balloonArrowLengthComboBox.Location = new System.Drawing.Point(161, 59);
            this.balloonArrowLengthComboBox.Name = "balloonArrowLengthComboBox";
            this.balloonArrowLengthComboBox.Size = new System.Drawing.Size(52, 20);
            this.balloonArrowLengthComboBox.TabIndex = 9;
            this.balloonArrowLengthComboBox.SelectedIndexChanged += new System.EventHandler(this.balloonArrowLengthComboBox_SelectedIndexChanged);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(131, 62);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(25, 12);
            this.label52.TabIndex = 8;
            this.label52.Text = "長さ";
            // 
            // balloonArrowPictureBox
            // 
            this.balloonArrowPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.balloonArrowPictureBox.Location = new System.Drawing.Point(161, 5);
            this.balloonArrowPictureBox.Name = "balloonArrowPictureBox";
            this.balloonArrowPictureBox.Size = new System.Drawing.Size(52, 52);
            this.balloonArrowPictureBox.TabIndex = 30;
            this.balloonArrowPictureBox.TabStop = false;
            this.balloonArrowPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.balloonArrowPictureBox_MouseDown);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(131, 5);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(29, 12);
            this.label50.TabIndex = 7;
            this.label50.Text = "方向";
            // 
            // balloonMarginComboBox
            // 
            this.balloonMarginComboBox.FormattingEnabled = true;
            this.balloonMarginComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.balloonMarginComboBox.Items.AddRange(new object[] {
            "5",
            "10",
            "15",
            "20",
            "25",
            "50"});
            this.balloonMarginComboBox.Location = new System.Drawing.Point(78, 3);
            this.balloonMarginComboBox.Name = "balloonMarginComboBox";
            this.balloonMarginComboBox.Size = new System.Drawing.Size(49, 20);
            this.balloonMarginComboBox.TabIndex = 1;
            this.balloonMarginComboBox.TextChanged += new System.EventHandler(this.balloonMarginComboBox_TextChanged);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(7, 7);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(41, 12);
            this.label51.TabIndex = 0;
            this.label51.Text = "余白幅";
            // 
            // frameBrushPictureBox
            // 
            this.frameBrushPictureBox.BackColor = System.Drawing.Color.HotPink;
            this.frameBrushPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.frameBrushPictureBox.Location = new System.Drawing.Point(103, 25);
            this.frameBrushPictureBox.Name = "frameBrushPictureBox";
            this.frameBrushPictureBox.Size = new System.Drawing.Size(24, 24);
            this.frameBrushPictureBox.TabIndex = 7;
            this.frameBrushPictureBox.TabStop = false;
            this.frameBrushPictureBox.Click += new System.EventHandler(this.balloonBrushPictureBox_Click);
            // 
            // balloonPenRoundComboBox
            // 
            this.balloonPenRoundComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.balloonPenRoundComboBox.FormattingEnabled = true;
            this.balloonPenRoundComboBox.Items.AddRange(new object[] {
            "0",
            "5",
            "10",
            "15",
            "20",
            "25",
            "50"});
            this.balloonPenRoundComboBox.Location = new System.Drawing.Point(78, 51);
            this.balloonPenRoundComboBox.Name = "balloonPenRoundComboBox";
            this.balloonPenRoundComboBox.Size = new System.Drawing.Size(49, 20);
            this.balloonPenRoundComboBox.TabIndex = 4;
            this.balloonPenRoundComboBox.SelectedIndexChanged += new System.EventHandler(this.balloonPenRoundComboBox_SelectedIndexChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(7, 54);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(50, 12);
            this.label49.TabIndex = 3;
            this.label49.Text = "角の丸み";
            // 
            // balloonPenThicknessComboBox
            // 
            this.balloonPenThicknessComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.balloonPenThicknessComboBox.FormattingEnabled = true;
            this.balloonPenThicknessComboBox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "10"});
            this.balloonPenThicknessComboBox.Location = new System.Drawing.Point(78, 73);
            this.balloonPenThicknessComboBox.Name = "balloonPenThicknessComboBox";
            this.balloonPenThicknessComboBox.Size = new System.Drawing.Size(49, 20);
            this.balloonPenThicknessComboBox.TabIndex = 6;
            this.balloonPenThicknessComboBox.SelectedIndexChanged += new System.EventHandler(this.balloonPenThicknessComboBox_SelectedIndexChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(7, 76);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(25, 12);
            this.label48.TabIndex = 5;
            this.label48.Text = "太さ";
            // 
            // framePenPictureBox
            // 
            this.framePenPictureBox.BackColor = System.Drawing.Color.White;
            this.framePenPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.framePenPictureBox.Location = new System.Drawing.Point(78, 25);
            this.framePenPictureBox.Name = "framePenPictureBox";
            this.framePenPictureBox.Size = new System.Drawing.Size(24, 24);
            this.framePenPictureBox.TabIndex = 1;
            this.framePenPictureBox.TabStop = false;
            this.framePenPictureBox.Click += new System.EventHandler(this.balloonPenPictureBox_Click);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(7, 31);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(69, 12);
            this.label47.TabIndex = 2;
            this.label47.Text = "ペン/ブラシ色";
            // 
            // blurPanel
            // 
            this.blurPanel.Controls.Add(this.blurRadiusComboBox);
            this.blurPanel.Controls.Add(this.label25);
            this.blurPanel.Location = new System.Drawing.Point(2, 32);
            this.blurPanel.Name = "blurPanel";
            this.blurPanel.Size = new System.Drawing.Size(218, 96);
            this.blurPanel.TabIndex = 3;
            this.blurPanel.Visible = false;
            // 
            // blurRadiusComboBox
            // 
            this.blurRadiusComboBox.FormattingEnabled = true;
            this.blurRadiusComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.blurRadiusComboBox.Items.AddRange(new object[] {
            "0",
            "5",
            "10",
            "15",
            "20"});
            this.blurRadiusComboBox.Location = new System.Drawing.Point(54, 8);
            this.blurRadiusComboBox.Name = "blurRadiusComboBox";
            this.blurRadiusComboBox.Size = new System.Drawing.Size(66, 20);
            this.blurRadiusComboBox.TabIndex = 1;
            this.blurRadiusComboBox.TextChanged += new System.EventHandler(this.blurRadiusComboBox_TextChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(7, 12);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(25, 12);
            this.label25.TabIndex = 0;
            this.label25.Text = "強さ";
            // 
            // reliefPanel
            // 
            this.reliefPanel.Controls.Add(this.label29);
            this.reliefPanel.Controls.Add(this.reliefConcaveRadioButton);
            this.reliefPanel.Controls.Add(this.reliefConvexRadioButton);
            this.reliefPanel.Controls.Add(this.reliefSmoothnessComboBox);
            this.reliefPanel.Controls.Add(this.reliefThicknessComboBox);
            this.reliefPanel.Controls.Add(this.label28);
            this.reliefPanel.Controls.Add(this.label27);
            this.reliefPanel.Location = new System.Drawing.Point(2, 32);
            this.reliefPanel.Name = "reliefPanel";
            this.reliefPanel.Size = new System.Drawing.Size(218, 96);
            this.reliefPanel.TabIndex = 4;
            this.reliefPanel.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 14);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(63, 12);
            this.label29.TabIndex = 0;
            this.label29.Text = "光源の方向";
            // 
            // reliefConcaveRadioButton
            // 
            this.reliefConcaveRadioButton.AutoSize = true;
            this.reliefConcaveRadioButton.Location = new System.Drawing.Point(140, 12);
            this.reliefConcaveRadioButton.Name = "reliefConcaveRadioButton";
            this.reliefConcaveRadioButton.Size = new System.Drawing.Size(47, 16);
            this.reliefConcaveRadioButton.TabIndex = 2;
            this.reliefConcaveRadioButton.Text = "右下";
            this.reliefConcaveRadioButton.UseVisualStyleBackColor = true;
            // 
            // reliefConvexRadioButton
            // 
            this.reliefConvexRadioButton.AutoSize = true;
            this.reliefConvexRadioButton.Checked = true;
            this.reliefConvexRadioButton.Location = new System.Drawing.Point(80, 12);
            this.reliefConvexRadioButton.Name = "reliefConvexRadioButton";
            this.reliefConvexRadioButton.Size = new System.Drawing.Size(47, 16);
            this.reliefConvexRadioButton.TabIndex = 1;
            this.reliefConvexRadioButton.TabStop = true;
            this.reliefConvexRadioButton.Text = "左上";
            this.reliefConvexRadioButton.UseVisualStyleBackColor = true;
            this.reliefConvexRadioButton.CheckedChanged += new System.EventHandler(this.reliefConvexRadioButton_CheckedChanged);
            // 
            // reliefSmoothnessComboBox
            // 
            this.reliefSmoothnessComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.reliefSmoothnessComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reliefSmoothnessComboBox.FormattingEnabled = true;
            this.reliefSmoothnessComboBox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.reliefSmoothnessComboBox.Location = new System.Drawing.Point(80, 66);
            this.reliefSmoothnessComboBox.Name = "reliefSmoothnessComboBox";
            this.reliefSmoothnessComboBox.Size = new System.Drawing.Size(46, 20);
            this.reliefSmoothnessComboBox.TabIndex = 6;
            this.reliefSmoothnessComboBox.SelectedIndexChanged += new System.EventHandler(this.reliefSmoothnessComboBox_SelectedIndexChanged);
            // 
            // reliefThicknessComboBox
            // 
            this.reliefThicknessComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "3",
            "5",
            "7"});
            this.reliefThicknessComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reliefThicknessComboBox.FormattingEnabled = true;
            this.reliefThicknessComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.reliefThicknessComboBox.Location = new System.Drawing.Point(80, 38);
            this.reliefThicknessComboBox.Name = "reliefThicknessComboBox";
            this.reliefThicknessComboBox.Size = new System.Drawing.Size(46, 20);
            this.reliefThicknessComboBox.TabIndex = 4;
            this.reliefThicknessComboBox.SelectedIndexChanged += new System.EventHandler(this.reliefThicknessComboBox_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 69);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(51, 12);
            this.label28.TabIndex = 5;
            this.label28.Text = "なめらかさ";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 41);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(28, 12);
            this.label27.TabIndex = 3;
            this.label27.Text = "厚み";
            // 
            // reflectPanel
            // 
            this.reflectPanel.Controls.Add(this.reflectionDistanceComboBox);
            this.reflectPanel.Controls.Add(this.label35);
            this.reflectPanel.Controls.Add(this.reflectionDirectionComboBox);
            this.reflectPanel.Controls.Add(this.label34);
            this.reflectPanel.Controls.Add(this.reflectionHeightComboBox);
            this.reflectPanel.Controls.Add(this.label33);
            this.reflectPanel.Controls.Add(this.reflectionRatioComboBox);
            this.reflectPanel.Controls.Add(this.label30);
            this.reflectPanel.Location = new System.Drawing.Point(2, 32);
            this.reflectPanel.Name = "reflectPanel";
            this.reflectPanel.Size = new System.Drawing.Size(218, 96);
            this.reflectPanel.TabIndex = 5;
            this.reflectPanel.Visible = false;
            // 
            // reflectionDistanceComboBox
            // 
            this.reflectionDistanceComboBox.FormattingEnabled = true;
            this.reflectionDistanceComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.reflectionDistanceComboBox.Items.AddRange(new object[] {
            "0.0",
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5"});
            this.reflectionDistanceComboBox.Location = new System.Drawing.Point(80, 73);
            this.reflectionDistanceComboBox.Name = "reflectionDistanceComboBox";
            this.reflectionDistanceComboBox.Size = new System.Drawing.Size(58, 20);
            this.reflectionDistanceComboBox.TabIndex = 7;
            this.reflectionDistanceComboBox.TextChanged += new System.EventHandler(this.reflectionDistanceComboBox_TextChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(7, 76);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(29, 12);
            this.label35.TabIndex = 6;
            this.label35.Text = "距離";
            // 
            // reflectionDirectionComboBox
            // 
            this.reflectionDirectionComboBox.FormattingEnabled = true;
            this.reflectionDirectionComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.reflectionDirectionComboBox.Items.AddRange(new object[] {
            "-45",
            "-20",
            "-10",
            "0",
            "10",
            "20",
            "45"});
            this.reflectionDirectionComboBox.Location = new System.Drawing.Point(80, 50);
            this.reflectionDirectionComboBox.Name = "reflectionDirectionComboBox";
            this.reflectionDirectionComboBox.Size = new System.Drawing.Size(58, 20);
            this.reflectionDirectionComboBox.TabIndex = 5;
            this.reflectionDirectionComboBox.TextChanged += new System.EventHandler(this.reflectionDirectionComboBox_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(7, 53);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(29, 12);
            this.label34.TabIndex = 4;
            this.label34.Text = "方向";
            // 
            // reflectionHeightComboBox
            // 
            this.reflectionHeightComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reflectionHeightComboBox.FormattingEnabled = true;
            this.reflectionHeightComboBox.Items.AddRange(new object[] {
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0"});
            this.reflectionHeightComboBox.Location = new System.Drawing.Point(80, 27);
            this.reflectionHeightComboBox.Name = "reflectionHeightComboBox";
            this.reflectionHeightComboBox.Size = new System.Drawing.Size(58, 20);
            this.reflectionHeightComboBox.TabIndex = 3;
            this.reflectionHeightComboBox.SelectedIndexChanged += new System.EventHandler(this.reflectionHeightComboBox_SelectedIndexChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(7, 30);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(25, 12);
            this.label33.TabIndex = 2;
            this.label33.Text = "高さ";
            // 
            // reflectionRatioComboBox
            // 
            this.reflectionRatioComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reflectionRatioComboBox.FormattingEnabled = true;
            this.reflectionRatioComboBox.Items.AddRange(new object[] {
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0"});
            this.reflectionRatioComboBox.Location = new System.Drawing.Point(80, 4);
            this.reflectionRatioComboBox.Name = "reflectionRatioComboBox";
            this.reflectionRatioComboBox.Size = new System.Drawing.Size(58, 20);
            this.reflectionRatioComboBox.TabIndex = 1;
            this.reflectionRatioComboBox.SelectedIndexChanged += new System.EventHandler(this.reflectionRatioComboBox_SelectedIndexChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(7, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 12);
            this.label30.TabIndex = 0;
            this.label30.Text = "反射率";
            // 
            // brilliantPanel
            // 
            this.brilliantPanel.Controls.Add(this.brilliantIntensityComboBox);
            this.brilliantPanel.Controls.Add(this.label37);
            this.brilliantPanel.Controls.Add(this.brilliantColorButton);
            this.brilliantPanel.Controls.Add(this.label31);
            this.brilliantPanel.Controls.Add(this.brilliantThicknessComboBox);
            this.brilliantPanel.Controls.Add(this.label32);
            this.brilliantPanel.Location = new System.Drawing.Point(2, 32);
            this.brilliantPanel.Name = "brilliantPanel";
            this.brilliantPanel.Size = new System.Drawing.Size(218, 96);
            this.brilliantPanel.TabIndex = 2;
            this.brilliantPanel.Visible = false;
            // 
            // brilliantIntensityComboBox
            // 
            this.brilliantIntensityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.brilliantIntensityComboBox.FormattingEnabled = true;
            this.brilliantIntensityComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.brilliantIntensityComboBox.Location = new System.Drawing.Point(55, 62);
            this.brilliantIntensityComboBox.Name = "brilliantIntensityComboBox";
            this.brilliantIntensityComboBox.Size = new System.Drawing.Size(66, 20);
            this.brilliantIntensityComboBox.TabIndex = 5;
            this.brilliantIntensityComboBox.SelectedIndexChanged += new System.EventHandler(this.brilliantIntensityComboBox_SelectedIndexChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 65);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(25, 12);
            this.label37.TabIndex = 4;
            this.label37.Text = "強さ";
            // 
            // brilliantColorButton
            // 
            this.brilliantColorButton.BackColor = System.Drawing.Color.Aqua;
            this.brilliantColorButton.Location = new System.Drawing.Point(55, 8);
            this.brilliantColorButton.Name = "brilliantColorButton";
            this.brilliantColorButton.Size = new System.Drawing.Size(24, 24);
            this.brilliantColorButton.TabIndex = 1;
            this.brilliantColorButton.UseVisualStyleBackColor = false;
            this.brilliantColorButton.Click += new System.EventHandler(this.brilliantColorButton_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 13);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(17, 12);
            this.label31.TabIndex = 0;
            this.label31.Text = "色";
            // 
            // brilliantThicknessComboBox
            // 
            this.brilliantThicknessComboBox.FormattingEnabled = true;
            this.brilliantThicknessComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.brilliantThicknessComboBox.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50"});
            this.brilliantThicknessComboBox.Location = new System.Drawing.Point(55, 36);
            this.brilliantThicknessComboBox.Name = "brilliantThicknessComboBox";
            this.brilliantThicknessComboBox.Size = new System.Drawing.Size(66, 20);
            this.brilliantThicknessComboBox.TabIndex = 3;
            this.brilliantThicknessComboBox.TextChanged += new System.EventHandler(this.brilliantThicknessComboBox_TextChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 40);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(25, 12);
            this.label32.TabIndex = 2;
            this.label32.Text = "太さ";
            // 
            // shadowPanel
            // 
            this.shadowPanel.Controls.Add(this.shadowColorButton);
            this.shadowPanel.Controls.Add(this.shadowOpacityComboBox);
            this.shadowPanel.Controls.Add(this.label17);
            this.shadowPanel.Controls.Add(this.label16);
            this.shadowPanel.Controls.Add(this.shadowDirectionPictureBox);
            this.shadowPanel.Controls.Add(this.label15);
            this.shadowPanel.Controls.Add(this.shadowRadiusComboBox);
            this.shadowPanel.Controls.Add(this.label14);
            this.shadowPanel.Controls.Add(this.shadowDepthComboBox);
            this.shadowPanel.Controls.Add(this.label13);
            this.shadowPanel.Location = new System.Drawing.Point(2, 32);
            this.shadowPanel.Name = "shadowPanel";
            this.shadowPanel.Size = new System.Drawing.Size(218, 96);
            this.shadowPanel.TabIndex = 1;
            this.shadowPanel.Visible = false;
            // 
            // shadowColorButton
            // 
            this.shadowColorButton.BackColor = System.Drawing.Color.Black;
            this.shadowColorButton.Location = new System.Drawing.Point(55, 3);
            this.shadowColorButton.Name = "shadowColorButton";
            this.shadowColorButton.Size = new System.Drawing.Size(24, 24);
            this.shadowColorButton.TabIndex = 1;
            this.shadowColorButton.UseVisualStyleBackColor = false;
            this.shadowColorButton.Click += new System.EventHandler(this.shadowColorButton_Click);
            // 
            // shadowOpacityComboBox
            // 
            this.shadowOpacityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shadowOpacityComboBox.FormattingEnabled = true;
            this.shadowOpacityComboBox.Items.AddRange(new object[] {
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1.0"});
            this.shadowOpacityComboBox.Location = new System.Drawing.Point(55, 74);
            this.shadowOpacityComboBox.Name = "shadowOpacityComboBox";
            this.shadowOpacityComboBox.Size = new System.Drawing.Size(66, 20);
            this.shadowOpacityComboBox.TabIndex = 7;
            this.shadowOpacityComboBox.SelectedIndexChanged += new System.EventHandler(this.shadowOpacityComboBox_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 77);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 6;
            this.label17.Text = "透明度";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "色";
            // 
            // shadowDirectionPictureBox
            // 
            this.shadowDirectionPictureBox.Location = new System.Drawing.Point(147, 25);
            this.shadowDirectionPictureBox.Name = "shadowDirectionPictureBox";
            this.shadowDirectionPictureBox.Size = new System.Drawing.Size(52, 52);
            this.shadowDirectionPictureBox.TabIndex = 28;
            this.shadowDirectionPictureBox.TabStop = false;
            this.shadowDirectionPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.shadowDirectionPictureBox_MouseDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(147, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 8;
            this.label15.Text = "方向";
            // 
            // shadowRadiusComboBox
            // 
            this.shadowRadiusComboBox.FormattingEnabled = true;
            this.shadowRadiusComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.shadowRadiusComboBox.Items.AddRange(new object[] {
            "0",
            "5",
            "10",
            "15",
            "20"});
            this.shadowRadiusComboBox.Location = new System.Drawing.Point(55, 51);
            this.shadowRadiusComboBox.Name = "shadowRadiusComboBox";
            this.shadowRadiusComboBox.Size = new System.Drawing.Size(66, 20);
            this.shadowRadiusComboBox.TabIndex = 5;
            this.shadowRadiusComboBox.TextChanged += new System.EventHandler(this.shadowRadiusComboBox_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(34, 12);
            this.label14.TabIndex = 4;
            this.label14.Text = "ぼかし";
            // 
            // shadowDepthComboBox
            // 
            this.shadowDepthComboBox.FormattingEnabled = true;
            this.shadowDepthComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.shadowDepthComboBox.Items.AddRange(new object[] {
            "0",
            "2",
            "4",
            "6",
            "8",
            "10",
            "15",
            "20"});
            this.shadowDepthComboBox.Location = new System.Drawing.Point(55, 28);
            this.shadowDepthComboBox.Name = "shadowDepthComboBox";
            this.shadowDepthComboBox.Size = new System.Drawing.Size(66, 20);
            this.shadowDepthComboBox.TabIndex = 3;
            this.shadowDepthComboBox.TextChanged += new System.EventHandler(this.shadowDepthComboBox_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 31);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "距離";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(224, 18);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(393, 12);
            this.label23.TabIndex = 1;
            this.label23.Text = "任意のテキストから、壁紙に押せるスタンプを作成できます。様々な装飾ができます。";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(181)))), ((int)(((byte)(177)))));
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "スタンプの作成";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fontWeightComboBox
            // 
            this.fontWeightComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontWeightComboBox.FormattingEnabled = true;
            this.fontWeightComboBox.Items.AddRange(new object[] {
            "細",
            "標準",
            "太",
            "極太"});
            this.fontWeightComboBox.Location = new System.Drawing.Point(420, 70);
            this.fontWeightComboBox.Name = "fontWeightComboBox";
            this.fontWeightComboBox.Size = new System.Drawing.Size(58, 20);
            this.fontWeightComboBox.TabIndex = 9;
            this.fontWeightComboBox.SelectedIndexChanged += new System.EventHandler(this.fontWeightComboBox_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(388, 73);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(25, 12);
            this.label19.TabIndex = 8;
            this.label19.Text = "太さ";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(498, 73);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(26, 12);
            this.label18.TabIndex = 10;
            this.label18.Text = "傾き";
            // 
            // edgeColorButton
            // 
            this.edgeColorButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edgeColorButton.Location = new System.Drawing.Point(82, 115);
            this.edgeColorButton.Name = "edgeColorButton";
            this.edgeColorButton.Size = new System.Drawing.Size(64, 64);
            this.edgeColorButton.TabIndex = 69;
            this.edgeColorButton.TabStop = false;
            this.edgeColorButton.Click += new System.EventHandler(this.edgeColorButton_Click);
            // 
            // textColorButton
            // 
            this.textColorButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textColorButton.Location = new System.Drawing.Point(10, 115);
            this.textColorButton.Name = "textColorButton";
            this.textColorButton.Size = new System.Drawing.Size(64, 64);
            this.textColorButton.TabIndex = 68;
            this.textColorButton.TabStop = false;
            this.textColorButton.Click += new System.EventHandler(this.textColorButton_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(154, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "ふちどりの太さ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(82, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "ふちどりの色";
            // 
            // italicDepthComboBox
            // 
            this.italicDepthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.italicDepthComboBox.FormattingEnabled = true;
            this.italicDepthComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.italicDepthComboBox.Items.AddRange(new object[] {
            "-45",
            "-40",
            "-35",
            "-30",
            "-25",
            "-20",
            "-15",
            "-10",
            "-5",
            "0",
            "5",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45"});
            this.italicDepthComboBox.Location = new System.Drawing.Point(530, 70);
            this.italicDepthComboBox.Name = "italicDepthComboBox";
            this.italicDepthComboBox.Size = new System.Drawing.Size(54, 20);
            this.italicDepthComboBox.TabIndex = 11;
            this.italicDepthComboBox.SelectedIndexChanged += new System.EventHandler(this.italicDepthComboBox_SelectedIndexChanged);
            // 
            // edgeWidthComboBox
            // 
            this.edgeWidthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.edgeWidthComboBox.FormattingEnabled = true;
            this.edgeWidthComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.edgeWidthComboBox.Location = new System.Drawing.Point(154, 115);
            this.edgeWidthComboBox.Name = "edgeWidthComboBox";
            this.edgeWidthComboBox.Size = new System.Drawing.Size(64, 20);
            this.edgeWidthComboBox.TabIndex = 15;
            this.edgeWidthComboBox.SelectedIndexChanged += new System.EventHandler(this.edgeWidthComboBox_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "文字の色";
            // 
            // decorationTextBox
            // 
            this.decorationTextBox.Location = new System.Drawing.Point(50, 45);
            this.decorationTextBox.Name = "decorationTextBox";
            this.decorationTextBox.Size = new System.Drawing.Size(602, 19);
            this.decorationTextBox.TabIndex = 3;
            this.decorationTextBox.TextChanged += new System.EventHandler(this.decorationTextBox_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "テキスト";
            // 
            // fontSizeComboBox
            // 
            this.fontSizeComboBox.FormattingEnabled = true;
            this.fontSizeComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.fontSizeComboBox.Items.AddRange(new object[] {
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72",
            "96",
            "128"});
            this.fontSizeComboBox.Location = new System.Drawing.Point(313, 70);
            this.fontSizeComboBox.MaxDropDownItems = 20;
            this.fontSizeComboBox.Name = "fontSizeComboBox";
            this.fontSizeComboBox.Size = new System.Drawing.Size(54, 20);
            this.fontSizeComboBox.TabIndex = 7;
            this.fontSizeComboBox.TextChanged += new System.EventHandler(this.fontSizeComboBox_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(277, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(34, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "サイズ";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "フォント";
            // 
            // layoutPanel
            // 
            this.layoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.layoutPanel.Controls.Add(this.cancelStampButton);
            this.layoutPanel.Controls.Add(this.stampButton);
            this.layoutPanel.Controls.Add(this.label22);
            this.layoutPanel.Controls.Add(this.previewButton);
            this.layoutPanel.Controls.Add(this.wallLayoutPanel);
            this.layoutPanel.Controls.Add(this.rotateUpDown);
            this.layoutPanel.Controls.Add(this.label5);
            this.layoutPanel.Controls.Add(this.yPosUpDown);
            this.layoutPanel.Controls.Add(this.xPosUpDown);
            this.layoutPanel.Controls.Add(this.label4);
            this.layoutPanel.Controls.Add(this.label3);
            this.layoutPanel.Controls.Add(this.label2);
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Size = new System.Drawing.Size(660, 448);
            this.layoutPanel.TabIndex = 2;
            this.layoutPanel.Visible = false;
            // 
            // cancelStampButton
            // 
            this.cancelStampButton.Enabled = false;
            this.cancelStampButton.Image = global::DecoStamper.Properties.Resources.cancel;
            this.cancelStampButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cancelStampButton.Location = new System.Drawing.Point(7, 218);
            this.cancelStampButton.Name = "cancelStampButton";
            this.cancelStampButton.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.cancelStampButton.Size = new System.Drawing.Size(112, 72);
            this.cancelStampButton.TabIndex = 9;
            this.cancelStampButton.Text = "直前のスタンプを\r\n取り消す";
            this.cancelStampButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cancelStampButton.UseVisualStyleBackColor = false;
            this.cancelStampButton.Click += new System.EventHandler(this.cancelStampButton_Click);
            // 
            // stampButton
            // 
            this.stampButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(181)))), ((int)(((byte)(177)))));
            this.stampButton.ForeColor = System.Drawing.Color.White;
            this.stampButton.Image = global::DecoStamper.Properties.Resources.stamp;
            this.stampButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.stampButton.Location = new System.Drawing.Point(7, 143);
            this.stampButton.Name = "stampButton";
            this.stampButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 5);
            this.stampButton.Size = new System.Drawing.Size(112, 72);
            this.stampButton.TabIndex = 8;
            this.stampButton.Text = "スタンプを押す";
            this.stampButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.stampButton.UseVisualStyleBackColor = false;
            this.stampButton.Click += new System.EventHandler(this.stampButton_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(224, 12);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(390, 24);
            this.label22.TabIndex = 1;
            this.label22.Text = "ドラッグで任意の位置に移動してください。スタンプは保存時に自動で押されますが、\r\n2回以上押したい場合は、左中ほどのボタンで明示的に押してください。";
            // 
            // previewButton
            // 
            this.previewButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(181)))), ((int)(((byte)(177)))));
            this.previewButton.ForeColor = System.Drawing.Color.White;
            this.previewButton.Image = global::DecoStamper.Properties.Resources.preview;
            this.previewButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.previewButton.Location = new System.Drawing.Point(7, 326);
            this.previewButton.Name = "previewButton";
            this.previewButton.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.previewButton.Size = new System.Drawing.Size(112, 72);
            this.previewButton.TabIndex = 10;
            this.previewButton.Text = "デスクトップに\r\nプレビュー";
            this.previewButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.previewButton.UseVisualStyleBackColor = false;
            this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
            // 
            // wallLayoutPanel
            // 
            this.wallLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.wallLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.wallLayoutPanel.Controls.Add(this.moveButton);
            this.wallLayoutPanel.Location = new System.Drawing.Point(126, 47);
            this.wallLayoutPanel.Name = "wallLayoutPanel";
            this.wallLayoutPanel.Size = new System.Drawing.Size(524, 393);
            this.wallLayoutPanel.TabIndex = 11;
            // 
            // moveButton
            // 
            this.moveButton.BackColor = System.Drawing.Color.Transparent;
            this.moveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.moveButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.moveButton.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.moveButton.Location = new System.Drawing.Point(71, 109);
            this.moveButton.Name = "moveButton";
            this.moveButton.Size = new System.Drawing.Size(24, 24);
            this.moveButton.TabIndex = 1;
            this.moveButton.TabStop = false;
            this.moveButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.moveButton_MouseDown);
            this.moveButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.moveButton_MouseMove);
            this.moveButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.moveButton_MouseUp);
            // 
            // rotateUpDown
            // 
            this.rotateUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.rotateUpDown.Location = new System.Drawing.Point(51, 100);
            this.rotateUpDown.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.rotateUpDown.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.rotateUpDown.Name = "rotateUpDown";
            this.rotateUpDown.Size = new System.Drawing.Size(58, 19);
            this.rotateUpDown.TabIndex = 7;
            this.rotateUpDown.ValueChanged += new System.EventHandler(this.rotateUpDown_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "回転";
            // 
            // yPosUpDown
            // 
            this.yPosUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.yPosUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.yPosUpDown.Location = new System.Drawing.Point(53, 75);
            this.yPosUpDown.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.yPosUpDown.Minimum = new decimal(new int[] {
            8000,
            0,
            0,
            -2147483648});
            this.yPosUpDown.Name = "yPosUpDown";
            this.yPosUpDown.Size = new System.Drawing.Size(58, 19);
            this.yPosUpDown.TabIndex = 5;
            this.yPosUpDown.ValueChanged += new System.EventHandler(this.positionUpDown_ValueChanged);
            // 
            // xPosUpDown
            // 
            this.xPosUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.xPosUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.xPosUpDown.Location = new System.Drawing.Point(53, 48);
            this.xPosUpDown.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.xPosUpDown.Minimum = new decimal(new int[] {
            8000,
            0,
            0,
            -2147483648});
            this.xPosUpDown.Name = "xPosUpDown";
            this.xPosUpDown.Size = new System.Drawing.Size(58, 19);
            this.xPosUpDown.TabIndex = 3;
            this.xPosUpDown.ValueChanged += new System.EventHandler(this.positionUpDown_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "Y位置";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "X位置";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(181)))), ((int)(((byte)(177)))));
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 30);
            this.label2.TabIndex = 0;
            this.label2.Text = "文字入れ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sourcePanel
            // 
            this.sourcePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sourcePanel.Controls.Add(this.rotateRightButton);
            this.sourcePanel.Controls.Add(this.rotateLeftButton);
            this.sourcePanel.Controls.Add(this.label24);
            this.sourcePanel.Controls.Add(this.label6);
            this.sourcePanel.Controls.Add(this.sourceButton);
            this.sourcePanel.Location = new System.Drawing.Point(0, 0);
            this.sourcePanel.Name = "sourcePanel";
            this.sourcePanel.Size = new System.Drawing.Size(660, 448);
            this.sourcePanel.TabIndex = 0;
            // 
            // rotateRightButton
            // 
            this.rotateRightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rotateRightButton.Enabled = false;
            this.rotateRightButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rotateRightButton.Location = new System.Drawing.Point(586, 98);
            this.rotateRightButton.Name = "rotateRightButton";
            this.rotateRightButton.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.rotateRightButton.Size = new System.Drawing.Size(70, 48);
            this.rotateRightButton.TabIndex = 4;
            this.rotateRightButton.Text = "右に回転";
            this.rotateRightButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rotateRightButton.UseVisualStyleBackColor = false;
            this.rotateRightButton.Click += new System.EventHandler(this.rotateRightButton_Click);
            // 
            // rotateLeftButton
            // 
            this.rotateLeftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rotateLeftButton.Enabled = false;
            this.rotateLeftButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rotateLeftButton.Location = new System.Drawing.Point(586, 50);
            this.rotateLeftButton.Name = "rotateLeftButton";
            this.rotateLeftButton.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.rotateLeftButton.Size = new System.Drawing.Size(70, 48);
            this.rotateLeftButton.TabIndex = 3;
            this.rotateLeftButton.Text = "左に回転";
            this.rotateLeftButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rotateLeftButton.UseVisualStyleBackColor = false;
            this.rotateLeftButton.Click += new System.EventHandler(this.rotateLeftButton_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(224, 18);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(223, 12);
            this.label24.TabIndex = 1;
            this.label24.Text = "壁紙として使用したい画像を選択してください。";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(181)))), ((int)(((byte)(177)))));
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(8, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 30);
            this.label6.TabIndex = 0;
            this.label6.Text = "入力元画像の選択";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sourceButton
            // 
            this.sourceButton.AllowDrop = true;
            this.sourceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sourceButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sourceButton.Location = new System.Drawing.Point(8, 50);
            this.sourceButton.Name = "sourceButton";
            this.sourceButton.Size = new System.Drawing.Size(576, 390);
            this.sourceButton.TabIndex = 2;
            this.sourceButton.Text = "ここをクリックするか\r\nドラッグ && ドロップで\r\n入力画像を選択してください。";
            this.sourceButton.UseVisualStyleBackColor = true;
            this.sourceButton.Click += new System.EventHandler(this.sourceButton_Click);
            this.sourceButton.DragDrop += new System.Windows.Forms.DragEventHandler(this.sourceButton_DragDrop);
            this.sourceButton.DragEnter += new System.Windows.Forms.DragEventHandler(this.sourceButton_DragEnter);
            // 
            // savePanel
            // 
            this.savePanel.Controls.Add(this.photoDateTimePicker);
            this.savePanel.Controls.Add(this.titleTextBox);
            this.savePanel.Controls.Add(this.label55);
            this.savePanel.Controls.Add(this.label54);
            this.savePanel.Controls.Add(this.label53);
            this.savePanel.Controls.Add(this.saveButton);
            this.savePanel.Controls.Add(this.saveTextBox);
            this.savePanel.Controls.Add(this.label21);
            this.savePanel.Controls.Add(this.label20);
            this.savePanel.Location = new System.Drawing.Point(0, 0);
            this.savePanel.Name = "savePanel";
            this.savePanel.Size = new System.Drawing.Size(660, 448);
            this.savePanel.TabIndex = 3;
            this.savePanel.Visible = false;
            // 
            // photoDateTimePicker
            // 
            this.photoDateTimePicker.Checked = false;
            this.photoDateTimePicker.CustomFormat = "";
            this.photoDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.photoDateTimePicker.Location = new System.Drawing.Point(137, 166);
            this.photoDateTimePicker.Name = "photoDateTimePicker";
            this.photoDateTimePicker.ShowCheckBox = true;
            this.photoDateTimePicker.Size = new System.Drawing.Size(174, 19);
            this.photoDateTimePicker.TabIndex = 7;
            this.photoDateTimePicker.ValueChanged += new System.EventHandler(this.photoDateTimePicker_ValueChanged);
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(137, 138);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(299, 19);
            this.titleTextBox.TabIndex = 5;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(73, 170);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(53, 12);
            this.label55.TabIndex = 6;
            this.label55.Text = "撮影日時";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(73, 140);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(40, 12);
            this.label54.TabIndex = 4;
            this.label54.Text = "タイトル";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(73, 114);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(51, 12);
            this.label53.TabIndex = 2;
            this.label53.Text = "ファイル名";
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(181)))), ((int)(((byte)(177)))));
            this.saveButton.ForeColor = System.Drawing.Color.White;
            this.saveButton.Location = new System.Drawing.Point(498, 135);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 29);
            this.saveButton.TabIndex = 8;
            this.saveButton.Text = "保存";
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // saveTextBox
            // 
            this.saveTextBox.Location = new System.Drawing.Point(137, 111);
            this.saveTextBox.Name = "saveTextBox";
            this.saveTextBox.Size = new System.Drawing.Size(299, 19);
            this.saveTextBox.TabIndex = 3;
            this.saveTextBox.TextChanged += new System.EventHandler(this.saveTextBox_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(224, 12);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(355, 24);
            this.label21.TabIndex = 1;
            this.label21.Text = "アルバムに保存する際のファイル名、タイトル、撮影日時を指定してください。\r\n壁紙表示順をこれらのいずれかに指定できます。";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(181)))), ((int)(((byte)(177)))));
            this.label20.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(8, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(200, 30);
            this.label20.TabIndex = 0;
            this.label20.Text = "アルバムフォルダへ保存";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DecoMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(660, 499);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.layoutPanel);
            this.Controls.Add(this.sourcePanel);
            this.Controls.Add(this.textPanel);
            this.Controls.Add(this.savePanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(700, 0);
            this.MinimumSize = new System.Drawing.Size(676, 538);
            this.Name = "DecoMainForm";
            this.Text = "文字入れスタンパー";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DecoMainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.textPanel.ResumeLayout(false);
            this.textPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decorationPictureBox)).EndInit();
            this.transformGroupBox.ResumeLayout(false);
            this.wavePanel.ResumeLayout(false);
            this.wavePanel.PerformLayout();
            this.slopePanel.ResumeLayout(false);
            this.slopePanel.PerformLayout();
            this.pitchPanel.ResumeLayout(false);
            this.pitchPanel.PerformLayout();
            this.circlePanel.ResumeLayout(false);
            this.circlePanel.PerformLayout();
            this.scalePanel.ResumeLayout(false);
            this.scalePanel.PerformLayout();
            this.effectGroupBox.ResumeLayout(false);
            this.framePanel.ResumeLayout(false);
            this.framePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.balloonArrowPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frameBrushPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.framePenPictureBox)).EndInit();
            this.blurPanel.ResumeLayout(false);
            this.blurPanel.PerformLayout();
            this.reliefPanel.ResumeLayout(false);
            this.reliefPanel.PerformLayout();
            this.reflectPanel.ResumeLayout(false);
            this.reflectPanel.PerformLayout();
            this.brilliantPanel.ResumeLayout(false);
            this.brilliantPanel.PerformLayout();
            this.shadowPanel.ResumeLayout(false);
            this.shadowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowDirectionPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edgeColorButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorButton)).EndInit();
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.wallLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.moveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotateUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yPosUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPosUpDown)).EndInit();
            this.sourcePanel.ResumeLayout(false);
            this.sourcePanel.PerformLayout();
            this.savePanel.ResumeLayout(false);
            this.savePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Panel textPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox fontWeightComboBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.PictureBox edgeColorButton;
        private System.Windows.Forms.PictureBox textColorButton;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox italicDepthComboBox;
        private System.Windows.Forms.ComboBox edgeWidthComboBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox decorationTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox fontSizeComboBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel layoutPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button previewButton;
        private System.Windows.Forms.Panel wallLayoutPanel;
        private System.Windows.Forms.NumericUpDown rotateUpDown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown yPosUpDown;
        private System.Windows.Forms.NumericUpDown xPosUpDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox moveButton;
        private System.Windows.Forms.Panel sourcePanel;
        private System.Windows.Forms.Button sourceButton;
        private System.Windows.Forms.Panel savePanel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.TextBox saveTextBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel shadowPanel;
        private System.Windows.Forms.Button shadowColorButton;
        private System.Windows.Forms.ComboBox shadowOpacityComboBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox shadowDirectionPictureBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox shadowRadiusComboBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox shadowDepthComboBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel brilliantPanel;
        private System.Windows.Forms.Button brilliantColorButton;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox brilliantThicknessComboBox;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button cancelStampButton;
        private System.Windows.Forms.Button stampButton;
        private System.Windows.Forms.GroupBox effectGroupBox;
        private System.Windows.Forms.ComboBox effectComboBox;
        private System.Windows.Forms.Panel reflectPanel;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox reflectionDistanceComboBox;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox reflectionDirectionComboBox;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox reflectionHeightComboBox;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox reflectionRatioComboBox;
        private System.Windows.Forms.ComboBox brilliantIntensityComboBox;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox transformGroupBox;
        private System.Windows.Forms.Panel slopePanel;
        private System.Windows.Forms.ComboBox projectionVertComboBox;
        private System.Windows.Forms.ComboBox projectionHorzComboBox;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox transformComboBox;
        private System.Windows.Forms.Panel wavePanel;
        private System.Windows.Forms.ComboBox waveHeightComboBox;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox waveLengthComboBox;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.RadioButton waveVertRadioButton;
        private System.Windows.Forms.RadioButton waveHorzRadioButton;
        private System.Windows.Forms.PictureBox decorationPictureBox;
        private System.Windows.Forms.Panel blurPanel;
        private System.Windows.Forms.ComboBox blurRadiusComboBox;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel reliefPanel;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.RadioButton reliefConcaveRadioButton;
        private System.Windows.Forms.RadioButton reliefConvexRadioButton;
        private System.Windows.Forms.ComboBox reliefSmoothnessComboBox;
        private System.Windows.Forms.ComboBox reliefThicknessComboBox;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button rotateRightButton;
        private System.Windows.Forms.Button rotateLeftButton;
        private System.Windows.Forms.RadioButton entireSizeRadioButton;
        private System.Windows.Forms.RadioButton actualSizeRadioButton;
        private System.Windows.Forms.CheckBox emojiCheckBox;
        private System.Windows.Forms.Panel scalePanel;
        private System.Windows.Forms.ComboBox scaleVComboBox;
        private System.Windows.Forms.ComboBox scaleHComboBox;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox fontComboBox;
        private System.Windows.Forms.Panel circlePanel;
        private System.Windows.Forms.ComboBox circleCenterComboBox;
        private System.Windows.Forms.ComboBox circleIntervalComboBox;
        private System.Windows.Forms.ComboBox circleRadiusComboBox;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Panel pitchPanel;
        private System.Windows.Forms.ComboBox pitchYComboBox;
        private System.Windows.Forms.ComboBox pitchXComboBox;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Panel framePanel;
        private System.Windows.Forms.PictureBox frameBrushPictureBox;
        private System.Windows.Forms.ComboBox balloonPenRoundComboBox;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox balloonPenThicknessComboBox;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.PictureBox framePenPictureBox;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ComboBox balloonMarginComboBox;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.ComboBox balloonArrowLengthComboBox;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.PictureBox balloonArrowPictureBox;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ImageList buttomImageList;
        private System.Windows.Forms.DateTimePicker photoDateTimePicker;
        private System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
    }
}
