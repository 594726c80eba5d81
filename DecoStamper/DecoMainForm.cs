/*
 * Drives a four-step wizard. The user loads a photo, designs a decorated text stamp rendered with
 * WPF, places, rotates and stamps it onto the photo, and saves the result as a JPEG in the album
 * folder. panelIndex decides which of the four full-size panels is visible. Every decoration
 * control writes into the shared decoInfo and calls PreviewDecolationText, which rebuilds
 * renderedImage. The layout step scales renderedImage by wallPanelScaleRatio onto moveButton, and
 * xPosUpDown and yPosUpDown hold the stamp centre in photo pixels. sourceImages works as an undo
 * stack whose last bitmap is the current photo, and previews swap the desktop wallpaper through
 * user32 until the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DecoStamper
{
    public partial class DecoMainForm : Form
    {
        // 参照 : 「Platform SDK 2003 July」(Microsoft Platform SDK) - WinUser.h

        /// <summary>Specifies the maximum file path length, in bytes.</summary>
        public const int MAX_PATH = 255;

        /// <summary>
        /// Action code passed to SystemParametersInfo to set the wallpaper; previewButton_Click and
        /// MainForm_FormClosed both use it.
        /// </summary>
        public const int SPI_SETDESKWALLPAPER = 20;

        /// <summary>
        /// Action code that makes SystemParametersInfo copy the current wallpaper path into
        /// lpvParam; previewButton_Click reads it once so the path can be restored later.
        /// </summary>
        public const int SPI_GETDESKWALLPAPER = 115;

        public const int SPIF_UPDATEINIFILE = 0x01;

        public const int SPIF_SENDWININICHANGE = 0x02;

        /// <summary>
        /// Folder holding the album JPEGs and the Preview subfolder. Nothing in this class assigns
        /// it, yet GetPreviewPath, saveButton_Click and SetDefaultSavePath build paths from it, so
        /// it must name a folder before those run.
        /// </summary>
        public static string albumFolder;

        /// <summary>
        /// user32 wallpaper query and update; the return value is false on failure and is checked
        /// only for the query.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIini);

        /// <summary>
        /// Finds a top-level window by its title; NotifyAlbumFolderChanged passes null as the class
        /// name, so only the title has to match.
        /// </summary>
        [DllImportAttribute("user32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        /// <summary>
        /// Queues a message for another window and returns without waiting for it to be handled.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

        private const int WM_USER = 0x0400;

        /// <summary>
        /// Private message number sent after a save; the receiving window must treat WM_USER + 1
        /// the same way for the notice to mean anything.
        /// </summary>
        private const int WM_ALBUMFOLDER_CHANGED = WM_USER + 1;

        /// <summary>
        /// The member order is the wizard order. ChangePanel moves by adding +1 or -1 to the enum
        /// value, so reordering or inserting members changes navigation.
        /// </summary>
        private enum PanelType
        {
            InputSource,        // 入力元
            Decoration,         // 装飾
            Layout,             // 配置
            Save                // 保存
        }

        /// <summary>
        /// Current wizard step; its default is InputSource, which matches sourcePanel being the
        /// only panel left visible by InitializeComponent.
        /// </summary>
        private PanelType panelIndex;

        /// <summary>入力元リスト</summary>
        private List<Bitmap> sourceImages;

        /// <summary>直前に設定したデスクトップ壁紙のパス名</summary>
        private string prevWallPaperPath;

        /// <summary>装飾文字画像</summary>
        private object renderedImage;

        /// <summary>装飾文字情報</summary>
        private DecorationInfo decoInfo;

        /// <summary>使用可能フォント一覧</summary>
        private System.Drawing.FontFamily[] fontFamilies;

        /// <summary>文字回転角度</summary>
        private int layoutTextAngle = 0;

        /// <summary>文字ドラッグ中フラグ</summary>
        private bool isDraging = false;

        /// <summary>文字ドラッグ開始位置</summary>
        private System.Drawing.Point dragStartPoint;

        /// <summary>画壁レイアウトパネルのスケール比</summary>
        private double wallPanelScaleRatio = 1.0;

        /// <summary>絵文字画像作成クラス</summary>
        private Emoji emoji;

        /// <summary>現在の写真の日時</summary>
        private DateTime currPhotoTime = DateTime.MinValue;

        ///////////////////////////////////////////////////////
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DecoMainForm()
        {
            // Must run first: every control used below, and the handlers that fire as the combo
            // boxes receive their values, are created here.
            InitializeComponent();

            this.rotateLeftButton.Image = Properties.Resources.rotateleft;
            this.rotateRightButton.Image = Properties.Resources.rotateright;

            // 装飾文字情報を初期化
            decoInfo = new DecorationInfo();

            // DecorationInfoのデフォルト値をコントロールに反映
            fontFamilies = System.Drawing.FontFamily.Families;
            // The families are sorted before the combo box is filled, so item index and
            // fontFamilies index stay equal; fontComboBox_SelectedIndexChanged relies on that to
            // map a selection back to a family.
            FontFamilyComparer comparer = new FontFamilyComparer();
            Array.Sort(fontFamilies, comparer);

            // index stays 0 if no family equals decoInfo.fontFamily, so the first sorted family is
            // selected in that case.
            int index = 0;
            foreach (System.Drawing.FontFamily ff in fontFamilies)
            {
                if (ff.Equals(decoInfo.fontFamily))
                {
                    index = fontComboBox.Items.Count;
                }
                fontComboBox.Items.Add(new FontInfo(ff));
            }
            // Setting SelectedIndex raises SelectedIndexChanged, which stores the family and calls
            // PreviewDecolationText. The assignments below also fire their handlers one by one,
            // and those previews produce nothing while the text box is still empty.
            fontComboBox.SelectedIndex = index;
            // Goes through fontSizeComboBox_TextChanged, so a default outside 7 to 256 would be
            // rewritten by that handler's clamp.
            fontSizeComboBox.Text = decoInfo.fontSize.ToString();
            // Index 1 is the normal weight and index 9 of the slant list is "0", so text starts
            // upright at normal weight; edge width index 0 is "1".
            fontWeightComboBox.SelectedIndex = 1;
            italicDepthComboBox.SelectedIndex = 9;
            edgeWidthComboBox.SelectedIndex = 0;

            // Index 0 means no effect and hides every effect panel, including framePanel, which
            // InitializeComponent leaves visible.
            effectComboBox.SelectedIndex = 0;

            // Balloon defaults: margin "5", corner radius "0", pen thickness "0" and arrow length
            // "50".
            balloonMarginComboBox.SelectedIndex = 0;
            balloonPenRoundComboBox.SelectedIndex = 0;
            balloonPenThicknessComboBox.SelectedIndex = 0;
            balloonArrowLengthComboBox.SelectedIndex = 3;

            // Shadow defaults: distance "4", blur "10" and opacity "0.5". The first two are
            // editable boxes, so they reach decoInfo through their TextChanged handlers.
            shadowDepthComboBox.SelectedIndex = 2;
            shadowRadiusComboBox.SelectedIndex = 2;
            shadowOpacityComboBox.SelectedIndex = 4;

            // Blur "5"; glow thickness "30" and intensity "5", so the glow layer is drawn five
            // times.
            blurRadiusComboBox.SelectedIndex = 1;

            brilliantThicknessComboBox.SelectedIndex = 2;
            brilliantIntensityComboBox.SelectedIndex = 4;

            // Relief thickness "3" picks the 7x7 kernel in ReliefFilter, and smoothness "10" gives
            // blur radius 10 and kernel weight 2.6.
            reliefThicknessComboBox.SelectedIndex = 2;
            reliefSmoothnessComboBox.SelectedIndex = 10;

            // Reflection ratio and height "0.5", direction "-20" degrees and distance "0.0".
            reflectionRatioComboBox.SelectedIndex = 4;
            reflectionHeightComboBox.SelectedIndex = 4;
            reflectionDirectionComboBox.SelectedIndex = 1;
            reflectionDistanceComboBox.SelectedIndex = 0;

            // Transform starts at none. The sub-settings still get values so that switching a
            // transform on later starts from usable numbers: scale "1.0", slope "0", pitch
            // "1.0"/"0.0" (plain left to right), circle radius "100", interval "30", centre "0",
            // wave length and height "0.5".
            transformComboBox.SelectedIndex = 0;
            scaleHComboBox.SelectedIndex = 5;
            scaleVComboBox.SelectedIndex = 5;
            projectionHorzComboBox.SelectedIndex = 5;
            projectionVertComboBox.SelectedIndex = 5;
            pitchXComboBox.SelectedIndex = 2;
            pitchYComboBox.SelectedIndex = 4;
            circleRadiusComboBox.SelectedIndex = 3;
            circleIntervalComboBox.SelectedIndex = 3;
            circleCenterComboBox.SelectedIndex = 1;
            waveLengthComboBox.SelectedIndex = 7;
            waveHeightComboBox.SelectedIndex = 5;

            // Paints the colour swatches and direction dials from decoInfo so the controls match
            // the values the renderer will use.
            DrawBrushImage(textColorButton, decoInfo.innerBrushInfo);
            DrawBrushImage(edgeColorButton, decoInfo.edgeBrushInfo);
            DrawDirectionPictureBox(shadowDirectionPictureBox, decoInfo.shadowDirection);
            DrawDirectionPictureBox(balloonArrowPictureBox, decoInfo.balloonDirection);

            // 入力元を初期化
            sourceImages = new List<Bitmap>();

            // sourceImages now exists, so this direct call runs the layout code that the guard in
            // MainForm_SizeChanged skips while the list is null.
            MainForm_SizeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// リサイズ時の処理
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // sourceImages is created near the end of the constructor; this check keeps a resize
            // from touching the layout before then.
            if (sourceImages != null)
            {
                RefreshButtonPosition();
                ResizeWallLayoutPanel();
            }
        }

        /// <summary>
        /// [戻る][次へ]ボタンの座標を初期化
        /// </summary>
        private void RefreshButtonPosition()
        {
            // Centres the pair under the panels, each 10 px from the middle and 8 px above the
            // bottom. With the 660x499 client and 148x38 buttons: centreX 330, y 453, back at x
            // 172, next at x 340.
            Size size = this.ClientSize;
            Size btSize = this.backButton.Size;
            int centerX = size.Width / 2;
            int y = size.Height - btSize.Height - 8;

            // [戻る]ボタンの座標を初期化
            System.Drawing.Point pt = new System.Drawing.Point(centerX - btSize.Width - 10, y);
            this.backButton.Location = pt;

            // [次へ]ボタンの座標を初期化
            pt = new System.Drawing.Point(centerX + 10, y);
            this.nextButton.Location = pt;
        }

        /// <summary>
        /// 戻るボタンクリック時の処理
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            // Moves one step back; ChangePanel skips Layout when there is no rendered text.
            ChangePanel(-1);
        }

        /// <summary>
        /// 次へボタンクリック時の処理
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            // On the Save step, Next is enabled only after a successful save, when it serves as
            // the exit button, so it closes the form instead of advancing.
            if (panelIndex == PanelType.Save)
            {
                // 終了
                this.Close();
                return;
            }
            ChangePanel(1);
        }

        /// <summary>
        /// パネル切り替え
        /// </summary>
        private void ChangePanel(int move)
        {
            // Enum arithmetic: move is +1 or -1.
            panelIndex += move;
            // With no rendered text there is nothing to place, so Layout is skipped in either
            // direction: forward from Decoration lands on Save, and back from Save lands on
            // Decoration.
            if (panelIndex == PanelType.Layout && renderedImage == null)
            {
                panelIndex += move;
                System.Diagnostics.Debug.Assert(panelIndex != PanelType.Layout);
            }

            switch (panelIndex)
            {
                case PanelType.InputSource:
                    // 入力元パネルを表示
                    sourcePanel.Visible = true;
                    textPanel.Visible = false;
                    layoutPanel.Visible = false;
                    savePanel.Visible = false;
                    break;
                case PanelType.Decoration:
                    // 装飾文字の設定パネルを表示
                    sourcePanel.Visible = false;
                    textPanel.Visible = true;
                    layoutPanel.Visible = false;
                    savePanel.Visible = false;
                    break;
                case PanelType.Layout:
                    // 装飾文字の配置パネルを表示
                    sourcePanel.Visible = false;
                    textPanel.Visible = false;
                    layoutPanel.Visible = true;
                    savePanel.Visible = false;
                    // InitLayoutPanel re-centres the stamp, so it runs only when arriving forward,
                    // and it acts only if the stamp image had been cleared; coming back from Save
                    // keeps the chosen position.
                    if (move > 0)
                    {
                        InitLayoutPanel();
                    }
                    break;
                case PanelType.Save:
                    // 保存パネルを表示
                    sourcePanel.Visible = false;
                    textPanel.Visible = false;
                    layoutPanel.Visible = false;
                    savePanel.Visible = true;
                    // Proposes a free file name on every arrival, replacing whatever was typed
                    // before.
                    SetDefaultSavePath();
                    break;
            }
            EnableNextBackButton();
        }

        /// <summary>
        /// 次へ、戻るボタンのEnable状態を設定
        /// </summary>
        private void EnableNextBackButton()
        {
            // The input step needs a loaded photo before Next is allowed; Save keeps Next disabled
            // until saveButton_Click turns it into the exit button.
            bool enableBack, enableNext;
            switch (panelIndex)
            {
                // [入力元]で画像を入力済みの場合、[次へ]をアクティブにする
                case PanelType.InputSource: enableBack = false; enableNext = sourceImages.Count > 0; break;
                case PanelType.Decoration: enableBack = true; enableNext = true; break;
                case PanelType.Layout: enableBack = true; enableNext = true; break;
                case PanelType.Save: enableBack = true; enableNext = false; break;
                default: enableBack = false; enableNext = false; break;
            }
            EnableColorButton(backButton, enableBack);
            EnableColorButton(nextButton, enableNext);
        }

        /// <summary>
        /// [戻る][次へ]ボタンのEnable状態切替時のボタン色設定
        /// </summary>
        private void EnableColorButton(Button button, bool enable)
        {
            // Enabled buttons get the teal accent with white text, and disabled ones go back to
            // the system control colour with black text.
            button.Enabled = enable;
            if (enable)
            {
                button.BackColor = Color.FromArgb(19, 181, 177);
                button.ForeColor = Color.White;
            }
            else
            {
                button.BackColor = Color.FromKnownColor(KnownColor.Control);
                button.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 終了時の処理
        /// </summary>
        private void DecoMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // saveButton.Enabled doubles as the unsaved-work flag. InitializeComponent leaves it
            // enabled, saveTextBox_TextChanged enables it for any non-empty name, and only a
            // successful save disables it, so closing before that asks first. No is the default
            // button.
            if (saveButton.Enabled)
            {
                DialogResult result = MessageBox.Show("保存していませんが、終了してよろしいですか ?", "確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                {
                    // Cancelling the close keeps the form open, so MainForm_FormClosed does not
                    // run.
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 終了した時の処理
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // prevWallPaperPath is set only once a preview has changed the wallpaper, so the
            // original is restored and the preview JPEG removed only in that case.
            if (prevWallPaperPath != null)
            {
                // デスクトップの壁紙を元に戻す
                DecoMainForm.SystemParametersInfo(DecoMainForm.SPI_SETDESKWALLPAPER, 0, prevWallPaperPath, 0);
                // GetPreviewPath recreates the Preview folder if it is gone, and File.Delete does
                // not throw when the file itself is missing.
                File.Delete(GetPreviewPath());
            }
        }

        ///////////////////////////////////////////////////////
        /// <summary>
        /// [入力元]パネル
        /// </summary>
        private void sourceButton_Click(object sender, EventArgs e)
        {
            // No filter is set, so any file can be chosen; selectSourceImageFile reports files
            // that are not images.
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                selectSourceImageFile(ofd.FileName);
            }
        }

        /// <summary>
        /// テキストが入力元にドラッグされてきたときの処理
        /// </summary>
        private void sourceButton_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; anything else keeps the default effect of none, so the
            // cursor shows that nothing can be dropped.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// 入力元上でドラッグが解除された時の処理
        /// </summary>
        private void sourceButton_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                // When several files are dropped, only the first is used.
                if (files.Length > 0)
                {
                    selectSourceImageFile(files[0]);
                }
            }
        }

        /// <summary>
        /// 入力元画像を選択する
        /// </summary>
        private void selectSourceImageFile(string path)
        {
            try
            {
                // The Bitmap constructor throws for missing or unreadable files. The catch below
                // shows the message and returns before the old photo and stamps are touched.
                Bitmap image = new Bitmap(path);
                if (image != null)
                {
                    // Loading a new photo discards all earlier stamps along with the old source
                    // image, and releases their bitmaps and the old file.
                    sourceImages.ForEach(old => old.Dispose());
                    sourceImages.Clear();
                    sourceImages.Add(image);
                    // No stamps remain to undo, so the cancel button is disabled.
                    EnableColorButton(cancelStampButton, false);
                    sourceButton.BackgroundImage = sourceImages[sourceImages.Count - 1];

                    string title;
                    // currPhotoTime is DateTime.MinValue afterwards when the photo carries no
                    // date; titleTextBox gets whatever title was read.
                    Metadata.GetTitleAndPhotoDate(image, out title, out currPhotoTime);
                    titleTextBox.Text = title;
                    bool hasPhotoTime = currPhotoTime != DateTime.MinValue;
                    // Without a stored date, the file's last-write time is shown as a suggestion,
                    // but the picker stays unchecked, so CreateDecoratedImageFile passes
                    // DateTime.MinValue unless the user ticks it.
                    if (!hasPhotoTime)
                    {
                        currPhotoTime = File.GetLastWriteTime(path);
                    }
                    // Setting Value raises photoDateTimePicker_ValueChanged. If the picker is
                    // still checked from an earlier photo, that handler writes currPhotoTime back
                    // and resets it to MinValue.
                    photoDateTimePicker.Value = currPhotoTime;
                    photoDateTimePicker.Checked = hasPhotoTime;
                    // While unchecked, the custom format of a single space blanks the shown date.
                    ShowHideDateTime(hasPhotoTime);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only after a successful load, because the catch returns early.
            SetupWallLayoutPanel();
            // Clearing the stamp image forces SetupMoveButton to rebuild it at the new photo's
            // scale.
            moveButton.BackgroundImage = null;
            EnableNextBackButton();
            EnableColorButton(rotateLeftButton, true);
            EnableColorButton(rotateRightButton, true);
        }

        private void rotateLeftButton_Click(object sender, System.EventArgs e)
        {
            // Rotate270FlipNone turns the photo a quarter turn anticlockwise, and Rotate90FlipNone
            // turns it clockwise.
            RotateImage(RotateFlipType.Rotate270FlipNone);
        }

        private void rotateRightButton_Click(object sender, System.EventArgs e)
        {
            RotateImage(RotateFlipType.Rotate90FlipNone);
        }

        private void RotateImage(RotateFlipType flipType)
        {
            if (sourceImages.Count > 0)
            {
                // Only the top of the stack is rotated, in place. Earlier entries keep their
                // orientation, so undoing a stamp after rotating shows an unrotated bitmap.
                sourceImages[sourceImages.Count - 1].RotateFlip(flipType);
                // The button still holds the same bitmap object, so it is repainted explicitly.
                // ResizeWallLayoutPanel then refits the layout panel, because width and height may
                // have swapped.
                this.sourceButton.Invalidate();
                ResizeWallLayoutPanel();
            }
        }

        ///////////////////////////////////////////////////////

        /// <summary>
        /// [装飾]パネル
        /// </summary>
        /// フォント
        private void fontComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items and fontFamilies share their order from the constructor, so the index maps
            // straight to a family; -1, meaning no selection, is ignored.
            int index = fontComboBox.SelectedIndex;
            if (index >= 0 && index < fontFamilies.Length)
            {
                decoInfo.fontFamily = fontFamilies[index];
                PreviewDecolationText();
            }
        }

        /// <summary>
        /// フォントコンボボックス表示
        /// </summary>
        private void fontComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 is drawn for the empty edit area and has no item behind it.
            if (e.Index < 0)
                return;

            Graphics g = e.Graphics;
            FontInfo fontInfo = (FontInfo)((ComboBox)sender).Items[e.Index];
            // The preview font is built once per item and kept in FontInfo. The Font constructor
            // throws for families without a regular style, so bold is tried next, and if both fail
            // the combo box's own font is used below.
            if (fontInfo.font == null)
            {
                try
                {
                    fontInfo.font = new Font(fontInfo.fontFamily.Name, 9);
                }
                catch (Exception)
                { }
            }
            if (fontInfo.font == null)
            {
                try
                {
                    fontInfo.font = new Font(fontInfo.fontFamily.Name, 9, FontStyle.Bold);
                }
                catch (Exception)
                { }
            }
            Font font = null;
            Brush textBrush;
            Brush backgroundBrush;

            // The edit part of the closed box uses the control font. The open list draws each name
            // in its own typeface, with a blue highlight when the item is both focused and
            // selected.
            if ((e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                font = ((Control)sender).Font;
                backgroundBrush = Brushes.White;
                textBrush = Brushes.Black;
            }
            else if ((e.State & (DrawItemState.Focus | DrawItemState.Selected)) == (DrawItemState.Focus | DrawItemState.Selected))
            {
                font = fontInfo.font;
                backgroundBrush = Brushes.DodgerBlue;
                textBrush = Brushes.White;
            }
            else
            {
                font = fontInfo.font;
                backgroundBrush = System.Drawing.Brushes.White;
                textBrush = Brushes.Black;
            }
            if (font == null)
            {
                font = ((Control)sender).Font;
            }
            g.FillRectangle(backgroundBrush, e.Bounds);
            g.DrawString(fontInfo.fontFamily.Name, font, textBrush, new System.Drawing.Point(0, e.Bounds.Top));
        }

        /// <summary>
        /// フォント サイズ
        /// </summary>
        private void fontSizeComboBox_TextChanged(object sender, EventArgs e)
        {
            // 48 is the fallback handed to Utils.StringToInt. Sizes out of range are not
            // previewed: the text is rewritten to the nearest limit, which raises TextChanged
            // again, and that second pass stores the clamped size and previews it. Typing 300
            // becomes "256", and decoInfo.fontSize holds 300 only until then.
            decoInfo.fontSize = Utils.StringToInt(fontSizeComboBox.Text, 48);
            if (decoInfo.fontSize < 7)
            {
                fontSizeComboBox.Text = "7";
            }
            else if (decoInfo.fontSize > 256)
            {
                fontSizeComboBox.Text = "256";
            }
            else
            {
                PreviewDecolationText();
            }
        }

        /// <summary>
        /// フォント 太さ
        /// </summary>
        private void fontWeightComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the combo index to a WPF weight: 0 thin, 2 bold, 3 black; 1 and anything else
            // give normal.
            switch (((ComboBox)sender).SelectedIndex)
            {
                case 0:         // 細
                    decoInfo.fontWeight = System.Windows.FontWeights.Thin;
                    break;
                case 2:         // 太
                    decoInfo.fontWeight = System.Windows.FontWeights.Bold;
                    break;
                case 3:         // 極太
                    decoInfo.fontWeight = System.Windows.FontWeights.Black;
                    break;
                default:        // 標準
                    decoInfo.fontWeight = System.Windows.FontWeights.Normal;
                    break;
            }
            PreviewDecolationText();
        }

        /// <summary>
        /// フォント 斜体
        /// </summary>
        private void italicDepthComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are signed degrees from -45 to 45 and become the skew angle that
            // ApplyEffect applies.
            decoInfo.italicDepth = Utils.StringToInt(italicDepthComboBox.Text, 0);
            PreviewDecolationText();
        }

        /// <summary>
        /// 文字色
        /// </summary>
        private void textColorButton_Click(object sender, EventArgs e)
        {
            // The dialog gets a new TextBrushInfo built from the current one. Only on OK is
            // decoInfo given a new one built from the dialog's, after which the swatch is redrawn
            // and the preview rebuilt.
            BrushForm dialog = new BrushForm();
            dialog.textBrushInfo = new TextBrushInfo(decoInfo.innerBrushInfo);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                decoInfo.innerBrushInfo = new TextBrushInfo(dialog.textBrushInfo);
                DrawBrushImage(textColorButton, decoInfo.innerBrushInfo);
                PreviewDecolationText();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// ふちどりの色
        /// </summary>
        private void edgeColorButton_Click(object sender, EventArgs e)
        {
            // Same flow as the text colour, for the outline brush; CreateDecorationTextImage drops
            // the outline pen altogether when this brush is Transparent.
            BrushForm dialog = new BrushForm();
            dialog.textBrushInfo = new TextBrushInfo(decoInfo.edgeBrushInfo);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                decoInfo.edgeBrushInfo = new TextBrushInfo(dialog.textBrushInfo);
                DrawBrushImage(edgeColorButton, decoInfo.edgeBrushInfo);
                PreviewDecolationText();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// ふちどりの太さ
        /// </summary>
        private void edgeWidthComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // int.Parse suffices because this is a drop-down list whose fixed items are "1" to
            // "5".
            decoInfo.edgeWidth = int.Parse(edgeWidthComboBox.Text);
            PreviewDecolationText();
        }

        /// <summary>
        /// 絵文字カラーを優先
        /// </summary>
        private void emojiCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // When on, text containing any surrogate pair is rendered by Emoji instead of WPF
            // text; see CreateTextImageSimple.
            decoInfo.enableEmoji = emojiCheckBox.Checked;
            PreviewDecolationText();
        }

        /// <summary>
        /// 文字列
        /// </summary>
        private void decorationTextBox_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke rebuilds the whole decorated image.
            PreviewDecolationText();
        }

        /// <summary>
        /// 効果
        /// </summary>
        private void effectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // デフォルトで設定がOFF
            bool visibleFrame = false;      // ふき出し
            bool visibleBlur = false;       // ぼかし
            bool visibleShadow = false;     // シャドウ
            bool visibleReflection = false; // 映り込み
            bool visibleBrilliant = false;  // 光彩
            bool visibleRelief = false;     // レリーフ

            ////////////////////////
            switch (effectComboBox.SelectedIndex)
            {
                // Indexes follow the item order in effectComboBox; the two relief items share one
                // settings panel and differ only in EffectType.
                case 1:     // ふき出し
                    visibleFrame = true;
                    decoInfo.effect = EffectType.Frame;
                    break;
                case 2:     // ぼかし
                    visibleBlur = true;
                    decoInfo.effect = EffectType.Blur;
                    break;
                case 3:     // シャドウ
                    visibleShadow = true;
                    decoInfo.effect = EffectType.Shadow;
                    break;
                case 4:     // 映り込み
                    visibleReflection = true;
                    decoInfo.effect = EffectType.Reflection;
                    break;
                case 5:     // 光彩
                    visibleBrilliant = true;
                    decoInfo.effect = EffectType.Brilliant;
                    break;
                case 6:     // 浮き彫り
                    visibleRelief = true;
                    decoInfo.effect = EffectType.Relief;
                    break;
                case 7:     // 浮き彫り (半透明マスク)
                    visibleRelief = true;
                    decoInfo.effect = EffectType.ReliefMask;
                    break;
                default:    // なし
                    decoInfo.effect = EffectType.None;
                    break;
            }

            ////////////////////////
            // 指定した効果に応じて画面を表示
            framePanel.Visible = visibleFrame;
            blurPanel.Visible = visibleBlur;
            reflectPanel.Visible = visibleReflection;
            shadowPanel.Visible = visibleShadow;
            brilliantPanel.Visible = visibleBrilliant;
            reliefPanel.Visible = visibleRelief;

            PreviewDecolationText();
        }

        ///////////////////////////////////////////////////////
        // 吹き出し(ふち飾り)

        /// <summary>
        /// 余白幅
        /// </summary>
        private void balloonMarginComboBox_TextChanged(object sender, EventArgs e)
        {
            // Margin with fallback 5, clamped to 0..100 by the same rewrite-and-refire pattern as
            // the font size.
            decoInfo.balloonMargin = Utils.StringToInt(balloonMarginComboBox.Text, 5);
            if (decoInfo.balloonMargin < 0)
            {
                balloonMarginComboBox.Text = "0";
            }
            else if (decoInfo.balloonMargin > 100)
            {
                balloonMarginComboBox.Text = "100";
            }
            else
            {
                PreviewDecolationText();
            }
        }

        /// <summary>
        /// ペン 角の丸み
        /// </summary>
        private void balloonPenRoundComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Corner radius in pixels, used for both radii of the rounded rectangle in
            // FrameFilter.
            decoInfo.balloonRound = Utils.StringToInt(balloonPenRoundComboBox.Text, 0);
            PreviewDecolationText();
        }

        /// <summary>
        /// ペン ペン色
        /// </summary>
        private void balloonPenPictureBox_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            // decoInfo stores WPF colours, so they are converted to and from System.Drawing for
            // the dialog; the picture box's BackColor serves as the swatch.
            dialog.Color = WpfFormConverter.Media2DrawingColor(decoInfo.balloonPenColor);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                framePenPictureBox.BackColor = dialog.Color;
                decoInfo.balloonPenColor = WpfFormConverter.Drawing2MediaColor(dialog.Color);
                PreviewDecolationText();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// ペン 太さ
        /// </summary>
        private void balloonPenThicknessComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pen width in pixels; FrameFilter reserves half of it, rounded up, around the
            // balloon.
            decoInfo.balloonPenThickness = Utils.StringToInt(balloonPenThicknessComboBox.Text, 0);
            PreviewDecolationText();
        }

        /// <summary>
        /// ブラシ 現在の色
        /// </summary>
        private void balloonBrushPictureBox_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = WpfFormConverter.Media2DrawingColor(decoInfo.balloonBrushColor);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                frameBrushPictureBox.BackColor = dialog.Color;
                decoInfo.balloonBrushColor = WpfFormConverter.Drawing2MediaColor(dialog.Color);
                PreviewDecolationText();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// 矢印 長さ
        /// </summary>
        private void balloonArrowLengthComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 0 turns the arrow off in FrameFilter, which then draws a plain rounded rectangle.
            decoInfo.balloonArrowLength = Utils.StringToInt(balloonArrowLengthComboBox.Text, 0);
            PreviewDecolationText();
        }

        /// <summary>
        /// 矢印 方向
        /// </summary>
        private void balloonArrowPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Turns the click into degrees counter-clockwise from the right. For the 52 px box the
            // centre is 24, and Y is flipped so clicks above it give positive offsetY. Math.Atan
            // covers -90 to 90, so clicks left of centre get 180 added. Clicking (0,48) gives
            // offsets (-24,-24), atan 45 and a result of 225; clicking (48,48) gives -45, which
            // FrameFilter later maps to 315.
            int centerPoint = ((PictureBox)sender).Width / 2 - 2;
            System.Drawing.Point currPoint = e.Location;
            int offsetX = currPoint.X - centerPoint;
            int offsetY = centerPoint - currPoint.Y;
            // A click straight above or below the centre avoids dividing by zero.
            if (offsetX == 0)
            {
                if (offsetY >= 0)
                {
                    decoInfo.balloonDirection = 90;
                }
                else
                {
                    decoInfo.balloonDirection = 270;
                }
            }
            else
            {
                double radian = Math.Atan((double)offsetY / offsetX);
                // The cast truncates toward zero, so angles are whole degrees.
                decoInfo.balloonDirection = (int)(radian / Math.PI * 180);
                if (offsetX < 0)
                {
                    decoInfo.balloonDirection += 180;
                }
            }
            DrawDirectionPictureBox(balloonArrowPictureBox, decoInfo.balloonDirection);
            PreviewDecolationText();
        }

        ///////////////////////////////////////////////////////
        // ぼかし

        /// <summary>
        /// 強さ
        /// </summary>
        private void blurRadiusComboBox_TextChanged(object sender, EventArgs e)
        {
            // Blur radius, 0 to 20; ApplyEffect also uses it as the margin added around the text
            // so the blur has room.
            decoInfo.blurBlurRadius = Utils.StringToInt(blurRadiusComboBox.Text, 0);
            if (decoInfo.blurBlurRadius < 0)
            {
                blurRadiusComboBox.Text = "0";
            }
            else if (decoInfo.blurBlurRadius > 20)
            {
                blurRadiusComboBox.Text = "20";
            }
            else
            {
                PreviewDecolationText();
            }
        }

        ///////////////////////////////////////////////////////
        // シャドウ

        /// <summary>
        /// 影 色
        /// </summary>
        private void shadowColorButton_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = WpfFormConverter.Media2DrawingColor(decoInfo.shadowColor);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                shadowColorButton.BackColor = dialog.Color;
                decoInfo.shadowColor = WpfFormConverter.Drawing2MediaColor(dialog.Color);
                PreviewDecolationText();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// 影 距離
        /// </summary>
        private void shadowDepthComboBox_TextChanged(object sender, EventArgs e)
        {
            // Shadow distance, fallback 10, clamped to 0..20; ApplyEffect reserves the sum of
            // distance and blur radius as its margin.
            decoInfo.shadowDepth = Utils.StringToInt(shadowDepthComboBox.Text, 10);
            if (decoInfo.shadowDepth < 0)
            {
                shadowDepthComboBox.Text = "0";
            }
            else if (decoInfo.shadowDepth > 20)
            {
                shadowDepthComboBox.Text = "20";
            }
            else
            {
                PreviewDecolationText();
            }
        }

        /// <summary>
        /// 影 ぼかし
        /// </summary>
        private void shadowRadiusComboBox_TextChanged(object sender, EventArgs e)
        {
            // Shadow blur radius, clamped to 0..20 in the same way.
            decoInfo.shadowBlurRadius = Utils.StringToInt(shadowRadiusComboBox.Text, 0);
            if (decoInfo.shadowBlurRadius < 0)
            {
                shadowRadiusComboBox.Text = "0";
            }
            else if (decoInfo.shadowBlurRadius > 20)
            {
                shadowRadiusComboBox.Text = "20";
            }
            else
            {
                PreviewDecolationText();
            }
        }

        /// <summary>
        /// 影 不透明度
        /// </summary>
        private void shadowOpacityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item text 0.1 to 1.0, passed on as DropShadowEffect.Opacity.
            decoInfo.shadowOpacity = Utils.StringToDouble(shadowOpacityComboBox.Text, 1.0);
            PreviewDecolationText();
        }

        /// <summary>
        /// 影 方向
        /// </summary>
        private void shadowDirectionPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Same angle mapping as balloonArrowPictureBox_MouseDown; the value goes straight to
            // DropShadowEffect.Direction, which also counts degrees counter-clockwise from the
            // right.
            int centerPoint = ((PictureBox)sender).Width / 2 - 2;
            System.Drawing.Point currPoint = e.Location;
            int offsetX = currPoint.X - centerPoint;
            int offsetY = centerPoint - currPoint.Y;
            if (offsetX == 0)
            {
                if (offsetY >= 0)
                {
                    decoInfo.shadowDirection = 90;
                }
                else
                {
                    decoInfo.shadowDirection = 270;
                }
            }
            else
            {
                double radian = Math.Atan((double)offsetY / offsetX);
                decoInfo.shadowDirection = (int)(radian / Math.PI * 180);
                if (offsetX < 0)
                {
                    decoInfo.shadowDirection += 180;
                }
            }
            DrawDirectionPictureBox(shadowDirectionPictureBox, decoInfo.shadowDirection);
            PreviewDecolationText();
        }

        ///////////////////////////////////////////////////////
        // 光彩

        /// <summary>
        /// 現在の色
        /// </summary>
        private void brilliantColorButton_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = WpfFormConverter.Media2DrawingColor(decoInfo.brilliantColor);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Glow colour; BrilliantFilter copies it into the brush of the glow text.
                brilliantColorButton.BackColor = dialog.Color;
                decoInfo.brilliantColor = WpfFormConverter.Drawing2MediaColor(dialog.Color);
                PreviewDecolationText();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// 太さ
        /// </summary>
        private void brilliantThicknessComboBox_TextChanged(object sender, EventArgs e)
        {
            // Glow thickness becomes the blur radius of the glow layer; here only the upper bound
            // of 50 is enforced.
            decoInfo.brilliantThickness = Utils.StringToInt(brilliantThicknessComboBox.Text, 0);
            if (decoInfo.brilliantThickness > 50)
            {
                brilliantThicknessComboBox.Text = "50";
            }
            else
            {
                PreviewDecolationText();
            }
        }

        /// <summary>
        /// 強さ
        /// </summary>
        private void brilliantIntensityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Number of times BrilliantFilter stacks the blurred glow layer; more copies make the
            // glow more opaque.
            decoInfo.brilliantIntensity = Utils.StringToInt(brilliantIntensityComboBox.Text, 1);
            PreviewDecolationText();
        }

        ///////////////////////////////////////////////////////
        // 映り込み

        /// <summary>
        /// 反射率
        /// </summary>
        private void reflectionRatioComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opacity of the mirrored copy, 0.1 to 1.0.
            decoInfo.reflectionRatio = Utils.StringToDouble(reflectionRatioComboBox.Text, 1.0);
            PreviewDecolationText();
        }

        /// <summary>
        /// 高さ
        /// </summary>
        private void reflectionHeightComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Vertical squash of the reflection relative to the text height; 0.5 makes it half as
            // tall.
            decoInfo.reflectionHeight = Utils.StringToDouble(reflectionHeightComboBox.Text, 0.5);
            PreviewDecolationText();
        }

        /// <summary>
        /// 方向
        /// </summary>
        private void reflectionDirectionComboBox_TextChanged(object sender, EventArgs e)
        {
            // Lean of the reflection in degrees; ApplyEffect turns it into a horizontal shear of
            // sin(angle).
            decoInfo.reflectionDirection = Utils.StringToInt(reflectionDirectionComboBox.Text, 0);
            PreviewDecolationText();
        }

        /// <summary>
        /// 距離
        /// </summary>
        private void reflectionDistanceComboBox_TextChanged(object sender, EventArgs e)
        {
            // Gap between text and reflection as a fraction of the text height, clamped to -1..1;
            // 0.1 on 60 px text adds a 6 px gap.
            decoInfo.reflectionDistance = Utils.StringToDouble(reflectionDistanceComboBox.Text, 0.0);
            if (decoInfo.reflectionDistance < -1.0)
            {
                reflectionDistanceComboBox.Text = "-1.0";
            }
            else if (decoInfo.reflectionDistance > 1.0)
            {
                reflectionDistanceComboBox.Text = "1.0";
            }
            else
            {
                PreviewDecolationText();
            }
        }

        ///////////////////////////////////////////////////////
        // レリーフ

        /// <summary>
        /// 光源の方向
        /// </summary>
        private void reliefConvexRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means light from the top left; the other button negates the emboss kernel in
            // ReliefFilter.
            decoInfo.reliefConvex = reliefConvexRadioButton.Checked;
            PreviewDecolationText();
        }

        /// <summary>
        /// 厚み
        /// </summary>
        private void reliefThicknessComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 1 to 4, choosing the kernel size in ReliefFilter: 3x3 for 1, then 5x5, 7x7 and 9x9.
            decoInfo.reliefThickness = Utils.StringToInt(reliefThicknessComboBox.Text, 1);
            PreviewDecolationText();
        }

        /// <summary>
        /// なめらかさ
        /// </summary>
        private void reliefSmoothnessComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Blur radius applied to the emboss map and also part of the kernel weight.
            decoInfo.reliefBlur = Utils.StringToInt(reliefSmoothnessComboBox.Text, 1);
            PreviewDecolationText();
        }

        ///////////////////////////////////////////////////////

        /// <summary>
        /// 変形
        /// </summary>
        private void transformComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // デフォルトで設定がOFF
            bool visibleScale = false;      // 拡大縮小
            bool visibleSlope = false;      // 斜面投影
            bool visiblePitch = false;      // 文字並び
            bool visibleCircle = false;     // 円周
            bool visibleWave = false;       // 波

            switch (transformComboBox.SelectedIndex)
            {
                // Pitch and Circle change how the characters are laid out in
                // CreateDecorationTextImage, Scale is applied in ApplyEffect, and Slope and Wave
                // are applied last in PreviewDecolationText.
                case 1:     // 文字並び
                    decoInfo.transformation = TransformType.Pitch;
                    visiblePitch = true;
                    break;
                case 2:     // 円周
                    decoInfo.transformation = TransformType.Circle;
                    visibleCircle = true;
                    break;
                case 3:     // 拡大縮小
                    decoInfo.transformation = TransformType.Scale;
                    visibleScale = true;
                    break;
                case 4:     // 斜面投影
                    decoInfo.transformation = TransformType.Slope;
                    visibleSlope = true;
                    break;
                case 5:     // 波
                    decoInfo.transformation = TransformType.Wave;
                    visibleWave = true;
                    break;
                default:    // なし
                    decoInfo.transformation = TransformType.None;
                    break;
            }

            ////////////////////////
            // 指定した変形に応じて画面を表示
            scalePanel.Visible = visibleScale;
            slopePanel.Visible = visibleSlope;
            pitchPanel.Visible = visiblePitch;
            circlePanel.Visible = visibleCircle;
            wavePanel.Visible = visibleWave;

            PreviewDecolationText();
        }

        ///////////////////////////////////////////////////////
        // 拡大縮小

        /// <summary>
        /// 横方向の倍率
        /// </summary>
        private void scaleHComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Horizontal scale factor 0.5 to 1.5, applied when ApplyEffect draws the text.
            decoInfo.scaleX = Utils.StringToDouble(scaleHComboBox.Text, 1.0);
            PreviewDecolationText();
        }

        /// <summary>
        /// 縦方向の倍率
        /// </summary>
        private void scaleVComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            decoInfo.scaleY = Utils.StringToDouble(scaleVComboBox.Text, 1.0);
            PreviewDecolationText();
        }

        ///////////////////////////////////////////////////////
        // 斜面投影

        /// <summary>
        /// 左右傾き
        /// </summary>
        private void projectionHorzComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tilt from -1.0 to 1.0; when both tilts are 0, PreviewDecolationText skips the
            // projection.
            decoInfo.projectionHorzDepth = Utils.StringToDouble(projectionHorzComboBox.Text, 0);
            PreviewDecolationText();
        }

        /// <summary>
        /// 上下傾き
        /// </summary>
        private void projectionVertComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            decoInfo.projectionVertDepth = Utils.StringToDouble(projectionVertComboBox.Text, 0);
            PreviewDecolationText();
        }

        ///////////////////////////////////////////////////////
        // 文字ピッチ

        /// <summary>
        /// 横ピッチ
        /// </summary>
        private void pitchXComboBox_TextChanged(object sender, EventArgs e)
        {
            // Horizontal advance per character as a multiple of its width, 0 to 2; 0 stacks all
            // characters in one column, centred.
            decoInfo.pitchHorizontal = Utils.StringToDouble(pitchXComboBox.Text, 1.0);
            if (decoInfo.pitchHorizontal < 0)
            {
                pitchXComboBox.Text = "0.0";
            }
            else if (decoInfo.pitchHorizontal > 2.0)
            {
                pitchXComboBox.Text = "2.0";
            }
            else
            {
                PreviewDecolationText();
            }
        }

        /// <summary>
        /// 縦ピッチ
        /// </summary>
        private void pitchYComboBox_TextChanged(object sender, EventArgs e)
        {
            // Vertical step per character as a multiple of its height, -2 to 2; negative values
            // climb upward.
            decoInfo.pitchVertical = Utils.StringToDouble(pitchYComboBox.Text, 0.0);
            if (decoInfo.pitchVertical < -2.0)
            {
                pitchYComboBox.Text = "-2.0";
            }
            else if (decoInfo.pitchVertical > 2.0)
            {
                pitchYComboBox.Text = "2.0";
            }
            else
            {
                PreviewDecolationText();
            }
        }

        ///////////////////////////////////////////////////////
        // 円周

        /// <summary>
        /// 半径
        /// </summary>
        private void circleRadiusComboBox_TextChanged(object sender, EventArgs e)
        {
            // Radius in pixels of the circle the characters sit on, clamped to 0..800.
            decoInfo.circleRadius = Utils.StringToDouble(circleRadiusComboBox.Text, 50);
            if (decoInfo.circleRadius < 0)
            {
                circleRadiusComboBox.Text = "0";
            }
            else if (decoInfo.circleRadius > 800)
            {
                circleRadiusComboBox.Text = "800";
            }
            else
            {
                PreviewDecolationText();
            }
        }

        /// <summary>
        /// 文字間隔
        /// </summary>
        private void circleIntervalComboBox_TextChanged(object sender, EventArgs e)
        {
            // Angle in degrees between neighbouring characters.
            decoInfo.circleInterval = Utils.StringToDouble(circleIntervalComboBox.Text, 10);
            PreviewDecolationText();
        }

        /// <summary>
        /// 中心位置
        /// </summary>
        private void circleCenterComboBox_TextChanged(object sender, EventArgs e)
        {
            // Angle in degrees of the middle of the text; 0 is the top of the circle, and positive
            // angles go clockwise.
            decoInfo.circleCenter = Utils.StringToDouble(circleCenterComboBox.Text, 0);
            PreviewDecolationText();
        }

        ///////////////////////////////////////////////////////
        // 波

        /// <summary>
        /// 向き
        /// </summary>
        private void waveHorzRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means a horizontal wave; the flag is passed to EffectEx.WaveTransform.
            decoInfo.waveDirectionHorizontal = waveHorzRadioButton.Checked;
            PreviewDecolationText();
        }

        /// <summary>
        /// 波長
        /// </summary>
        private void waveLengthComboBox_TextChanged(object sender, EventArgs e)
        {
            // Wave length, clamped to 0..2.
            decoInfo.waveLength = Utils.StringToDouble(waveLengthComboBox.Text, 1.0);
            if (decoInfo.waveLength < 0)
            {
                waveLengthComboBox.Text = "0.0";
            }
            else if (decoInfo.waveLength > 2.0)
            {
                waveLengthComboBox.Text = "2.0";
            }
            else
            {
                PreviewDecolationText();
            }
        }

        /// <summary>
        /// 波高
        /// </summary>
        private void waveHeightComboBox_TextChanged(object sender, EventArgs e)
        {
            // Wave height, clamped to 0..1.
            decoInfo.waveHeight = Utils.StringToDouble(waveHeightComboBox.Text, 0.5);
            if (decoInfo.waveHeight < 0)
            {
                waveHeightComboBox.Text = "0.0";
            }
            else if (decoInfo.waveHeight > 1.0)
            {
                waveHeightComboBox.Text = "1.0";
            }
            else
            {
                PreviewDecolationText();
            }
        }

        ///////////////////////////////////////////////////////
        // 表示

        /// <summary>
        /// 実寸表示
        /// </summary>
        private void actualSizeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on the button being cleared as well, so only the newly checked
            // one acts; None shows pixels at 1:1, possibly cropped.
            if (((RadioButton)sender).Checked)
            {
                this.decorationPictureBox.BackgroundImageLayout = ImageLayout.None;
            }
        }

        /// <summary>
        /// 全体表示
        /// </summary>
        private void entireSizeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                // Zoom fits the whole image into the box and keeps its aspect ratio.
                this.decorationPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            }
        }

        /// <summary>
        /// ブラシプレビュー画像
        /// </summary>
        private void DrawBrushImage(PictureBox box, TextBrushInfo brushInfo)
        {
            // The preview is rendered in WPF at the box size and converted to a System.Drawing
            // bitmap for the PictureBox.
            System.Windows.Rect rect = new System.Windows.Rect(0, 0, box.Width, box.Height);
            System.Windows.Media.Imaging.BitmapSource image = BrushForm.CreateBrushPreviewImage(rect, brushInfo);
            System.Drawing.Bitmap bitmap = WpfFormConverter.ConvertImagingToDrawing(image);
            box.Image = bitmap;
        }

        /// <summary>
        /// 文字列のプレビュー
        /// </summary>
        private void PreviewDecolationText()
        {
            object image = null;
            // Empty text yields no image: renderedImage becomes null, the preview clears, and
            // ChangePanel then skips the layout step.
            if (decorationTextBox.Text.Length > 0 && decoInfo.innerBrushInfo != null && decoInfo.edgeBrushInfo != null)
            {
                double baseLine, topSpacing;
                string text = decorationTextBox.Text;

                // 装飾文字を作成
                image = CreateDecorationTextImage(decoInfo, text, out baseLine, out topSpacing);

                // Depending on which steps ran, the image is a WPF BitmapSource or a
                // System.Drawing Bitmap, so it is held as object and converted on demand by
                // GetDrawingBitmap and GetImagingBitmap.
                if (image != null)
                {
                    // 効果に応じて後処理
                    switch (decoInfo.effect)
                    {
                        // Blur and Shadow were already applied inside CreateDecorationTextImage.
                        // Frame, glow and relief work on the finished text image, and glow and
                        // relief render helper layers from the text again.
                        case EffectType.Frame:      // ふち飾り
                            image = FrameFilter(image, decoInfo);
                            break;
                        case EffectType.Brilliant:      // 光彩
                            image = BrilliantFilter(image, decoInfo, text, baseLine);
                            break;
                        case EffectType.Relief:     // 重ね合わせ
                        case EffectType.ReliefMask:     // マスク
                            image = ReliefFilter(image, decoInfo, text);
                            break;
                    }

                    // 変形
                    switch (decoInfo.transformation)
                    {
                        // Transforms come last, so they also bend the frame, glow or relief; both
                        // work on System.Drawing bitmaps.
                        case TransformType.Slope:
                            if (decoInfo.projectionHorzDepth != 0 || decoInfo.projectionVertDepth != 0)
                            {
                                image = EffectEx.ProjectionTransform(GetDrawingBitmap(image), decoInfo.projectionHorzDepth, decoInfo.projectionVertDepth);
                            }
                            break;
                        case TransformType.Wave:
                            image = EffectEx.WaveTransform(GetDrawingBitmap(image), decoInfo.waveDirectionHorizontal, decoInfo.waveLength, decoInfo.waveHeight);
                            break;
                    }
                }
            }

            // Stores the result for the layout step and clears moveButton's image, so
            // SetupMoveButton rebuilds the stamp from the new rendering.
            renderedImage = image;

            this.decorationPictureBox.BackgroundImage = GetDrawingBitmap(image);
            moveButton.BackgroundImage = null;
        }

        /// <summary>
        /// 装飾文字画像を作成
        /// </summary>
        private object CreateDecorationTextImage(DecorationInfo info, string text, out double baseLine, out double topSpacing)
        {
            // topSpacing starts at 1000, far above any real gap, so the first measured spacing
            // replaces it.
            baseLine = 0;
            topSpacing = 1000;

            System.Windows.Media.Brush innerBrush = BrushForm.CreateBrush(info.innerBrushInfo);
            // A transparent outline brush means no pen at all, which switches
            // CreateTextImageSimple to plain DrawText.
            System.Windows.Media.Pen edgePen = (info.edgeBrushInfo.brushType == EnumBrushType.Transparent) ? null :
                new System.Windows.Media.Pen(BrushForm.CreateBrush(info.edgeBrushInfo), info.edgeWidth);

            System.Windows.Media.Imaging.BitmapSource bitmapSource;
            switch (info.transformation)
            {
                // Pitch and Circle render each character on its own and leave baseLine at 0.
                case TransformType.Pitch:
                    // 文字並びの場合
                    bitmapSource = CreateTextImagePitch(info, SplitText(text), innerBrush, edgePen, ref topSpacing);
                    break;
                case TransformType.Circle:
                    // 円周の場合
                    bitmapSource = CreateTextImageCircle(info, text, innerBrush, edgePen, ref topSpacing);
                    break;
                default:
                    // 上記以外の場合
                    bitmapSource = CreateTextImageSimple(info, text, innerBrush, edgePen, out baseLine, ref topSpacing);
                    break;
            }

            // 効果付きの装飾文字画像を作成
            return ApplyEffect(bitmapSource, info, ref baseLine, topSpacing);
        }

        /// <summary>
        /// テキスト画像
        /// </summary>
        private System.Windows.Media.Imaging.BitmapSource CreateTextImageSimple(DecorationInfo info, string text,
            System.Windows.Media.Brush innerBrush, System.Windows.Media.Pen edgePen, out double baseLine, ref double topSpacing)
        {
            // Layout uses the current culture, left-to-right flow and the normal style; slant is
            // added later by ApplyEffect rather than by an italic face.
            System.Windows.Media.FormattedText ft = new System.Windows.Media.FormattedText(text,
                System.Globalization.CultureInfo.CurrentCulture,
                System.Windows.FlowDirection.LeftToRight,
                new System.Windows.Media.Typeface(new System.Windows.Media.FontFamily(decoInfo.fontFamily.Name), System.Windows.FontStyles.Normal, info.fontWeight, System.Windows.FontStretches.Normal),
                info.fontSize, innerBrush);

            // Height + OverhangAfter is the bottom of the inked glyphs, and subtracting Extent
            // gives the gap between the layout top and the top of the ink. A negative gap means
            // glyphs rise above the layout box, so drawing moves down by that much, and the
            // baseline with it. Height 60, OverhangAfter 5 and Extent 70 give spacing -5, overhang
            // 5 and a 70 px tall canvas.
            double overhangAfter = ft.Height + ft.OverhangAfter;
            baseLine = ft.Baseline;
            double overhang = 0;

            // イタリックなどで最上段以上に行が突き出る可能性があるため余白を調整
            double spacing = overhangAfter - ft.Extent;
            if (spacing < 0)
            {
                overhang = -spacing;
                baseLine += overhang;
            }
            // 最小の余白を記録
            if (spacing < topSpacing)
            {
                topSpacing = spacing;
            }

            int txtW = (int)Math.Ceiling(ft.Width);
            int txtH = (int)Math.Ceiling(overhangAfter + overhang);
            // Spaces and other text with no width or height would give an empty canvas, so a
            // letter is measured in their place: the half-width X for a single space, the
            // full-width one otherwise.
            if (txtW <= 0 || txtH <= 0)
            {
                if (text.Equals(" "))
                {
                    text = "X";
                }
                else
                {
                    text = "Ｘ";
                }
                System.Windows.Media.FormattedText sizeText = new System.Windows.Media.FormattedText(text,
                    System.Globalization.CultureInfo.CurrentCulture,
                    System.Windows.FlowDirection.LeftToRight,
                    new System.Windows.Media.Typeface(new System.Windows.Media.FontFamily(decoInfo.fontFamily.Name), System.Windows.FontStyles.Normal, info.fontWeight, System.Windows.FontStretches.Normal),
                    info.fontSize, innerBrush);
                txtW = (int)Math.Ceiling(sizeText.Width);
                txtH = (int)Math.Ceiling(sizeText.Height + sizeText.OverhangAfter);        // Extentは正規の大きさと限らないため飾り文字を含む高さを使用する
            }

            // 絵文字カラーを優先 && 絵文字かどうかチェック
            if (info.enableEmoji && ExistEmoji(text))
            {
                if (emoji == null)
                {
                    emoji = new Emoji();
                }
                return emoji.CreateEmoji(text, info, this.Handle);
            }

            System.Windows.Media.DrawingVisual drawingVisual = new System.Windows.Media.DrawingVisual();
            System.Windows.Media.DrawingContext drawingContext = drawingVisual.RenderOpen();
            System.Windows.Point pt = new System.Windows.Point(0, overhang);
            // Without a pen DrawText is enough; with one, the text becomes a geometry so it can be
            // filled with innerBrush and outlined with edgePen.
            if (edgePen == null)
            {
                drawingContext.DrawText(ft, pt);
            }
            else
            {
                System.Windows.Media.Geometry geometry = ft.BuildGeometry(pt);
                drawingContext.DrawGeometry(innerBrush, edgePen, geometry);
            }
            drawingContext.Close();

            // At 96 DPI one device-independent unit is one pixel, so the canvas is txtW by txtH
            // pixels.
            System.Windows.Media.Imaging.RenderTargetBitmap bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(
                txtW, txtH, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
            bitmap.Render(drawingVisual);

            return bitmap;
        }

        /// <summary>
        /// 文字列画像(1文字ずつ)
        /// </summary>
        private System.Windows.Media.Imaging.BitmapSource CreateTextImagePitch(
            DecorationInfo info, string[] chars, System.Windows.Media.Brush innerBrush, System.Windows.Media.Pen edgePen, ref double topSpacing)
        {
            // Two passes. The first renders each character and collects the bounding box of all
            // placements; the second draws them into a canvas of that size, shifted by -rect.Left
            // and -rect.Top.
            int charCount = chars.Length;
            System.Windows.Rect rect = System.Windows.Rect.Empty;
            System.Windows.Media.Imaging.BitmapSource[] images = new System.Windows.Media.Imaging.BitmapSource[charCount];
            double[] charSpacings = new double[charCount];

            double x = 0;
            double y = 0;
            double width = 0;
            double maxSpacing = 0;

            for (int i = 0; i < charCount; i++)
            {
                double baseLine;
                // Each character's own spacing is measured from the same start as the whole text;
                // the smallest of them goes back to the caller through topSpacing.
                double charSpacing = 1000;
                System.Windows.Media.Imaging.BitmapSource image = CreateTextImageSimple(info, chars[i], innerBrush, edgePen, out baseLine, ref charSpacing);
                images[i] = image;
                charSpacings[i] = charSpacing;
                topSpacing = Math.Min(topSpacing, charSpacing);
                // Despite its name, maxSpacing keeps the most negative spacing, that of the
                // character rising highest above its layout top; it stays 0 if none rises.
                if (charSpacing < maxSpacing)
                {
                    maxSpacing = charSpacing;
                }
                double w = image.Width;
                double h = image.Height;
                if (width < w)
                {
                    width = w;
                }
                // Each step advances by that character's own size times the pitch. Three 40x60
                // characters with pitches 1.0 and -0.5 sit at (0,0), (40,-30) and (80,-60), giving
                // a 120x120 box that the second pass shifts down by 60.
                rect.Union(new System.Windows.Rect(x, y, w, h));
                x += w * info.pitchHorizontal;
                y += h * info.pitchVertical;
            }

            // 全文字を1枚の画像に収める
            int txtW = (int)Math.Ceiling(rect.Width);
            int txtH = (int)Math.Ceiling(rect.Height);
            x = -rect.Left;
            y = -rect.Top;
            System.Windows.Media.Imaging.RenderTargetBitmap bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(
                txtW, txtH, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
            for (int i = 0; i < charCount; i++)
            {
                System.Windows.Media.DrawingVisual drawingVisual = new System.Windows.Media.DrawingVisual();
                System.Windows.Media.DrawingContext drawingContext = drawingVisual.RenderOpen();
                System.Windows.Media.Imaging.BitmapSource image = images[i];
                double w = image.Width;
                double h = image.Height;

                double offsetX = 0;
                double offsetY = 0;
                // Lines up the baselines: an image with spacing s < 0 already has -s px of padding
                // above, so it moves down only by the rest of -maxSpacing, while characters
                // without padding move by all of it.
                if (maxSpacing < 0)
                {
                    if (charSpacings[i] >= 0)
                    {
                        offsetY = -maxSpacing;
                    }
                    else
                    {
                        offsetY = charSpacings[i] - maxSpacing;
                    }
                }

                // With zero horizontal pitch all characters share one column, and narrower ones
                // are centred on the widest.
                if (info.pitchHorizontal == 0)
                {
                    offsetX = (width - w) / 2;
                }

                System.Windows.Rect r = new System.Windows.Rect(x + offsetX, y + offsetY, w, h);
                drawingContext.DrawImage(image, r);
                drawingContext.Close();

                // Each character is rendered into the shared RenderTargetBitmap in turn; Render
                // adds to what is already there.
                bitmap.Render(drawingVisual);

                x += w * info.pitchHorizontal;
                y += h * info.pitchVertical;
            }

            return bitmap;
        }

        /// <summary>
        /// 文字列画像(円形配置)
        /// </summary>
        private System.Windows.Media.Imaging.BitmapSource CreateTextImageCircle(
            DecorationInfo info, string text, System.Windows.Media.Brush innerBrush, System.Windows.Media.Pen edgePen, ref double topSpacing)
        {
            string[] chars = SplitText(text);
            int charCount = chars.Length;
            System.Windows.Rect rect = System.Windows.Rect.Empty;
            System.Windows.Media.Imaging.BitmapSource[] images = new System.Windows.Media.Imaging.BitmapSource[charCount];
            // Characters are spread evenly about circleCenter: with centre 0, interval 30 and
            // three characters, the angles are -30, 0 and 30.
            double angle = info.circleCenter - info.circleInterval * (charCount - 1) / 2;

            // 文字画像サイズを集計
            for (int i = 0; i < charCount; i++)
            {
                double baseLine;
                System.Windows.Media.Imaging.BitmapSource image = CreateTextImageSimple(info, chars[i], innerBrush, edgePen, out baseLine, ref topSpacing);
                images[i] = image;

                double w = image.Width;
                double h = image.Height;

                // The bounds use the size of the rotated character box from
                // EffectEx.GetRotatedSize, centred on its point on the circle.
                System.Drawing.Size size = EffectEx.GetRotatedSize(new System.Drawing.Size((int)w, (int)h), (int)angle);
                int vw = size.Width;
                int vh = size.Height;
                double radian = angle * Math.PI / 180;
                // Points lie on a circle whose top is at the origin and whose centre is one radius
                // below it; angle 0 is the top, and positive angles go clockwise on screen. Radius
                // 100 at 30 degrees gives x = 50 and y = ceil(13.4) = 14.
                int x = (int)Math.Ceiling(info.circleRadius * Math.Sin(radian));
                int y = (int)Math.Ceiling(info.circleRadius * (1 - Math.Cos(radian)));

                rect.Union(new System.Windows.Rect(x - vw / 2, y - vh / 2, vw, vh));

                angle += info.circleInterval;
            }

            // 全文字を1枚の画像に収める
            int txtW = (int)Math.Ceiling(rect.Width);
            int txtH = (int)Math.Ceiling(rect.Height);
            double baseX = -rect.Left;
            double baseY = -rect.Top;
            System.Windows.Media.Imaging.RenderTargetBitmap bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(
                txtW, txtH, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);

            // The angle walk restarts so the drawing pass visits the same angles as the measuring
            // pass.
            angle = info.circleCenter - info.circleInterval * (charCount - 1) / 2;
            for (int i = 0; i < charCount; i++)
            {
                System.Windows.Media.DrawingVisual drawingVisual = new System.Windows.Media.DrawingVisual();
                System.Windows.Media.DrawingContext drawingContext = drawingVisual.RenderOpen();
                System.Windows.Media.Imaging.BitmapSource image = images[i];
                double w = image.Width;
                double h = image.Height;

                double radian = angle * Math.PI / 180;
                double offsetX = info.circleRadius * Math.Sin(radian);
                double offsetY = info.circleRadius * (1 - Math.Cos(radian));

                System.Windows.Rect r = new System.Windows.Rect(baseX + offsetX - w / 2, baseY + offsetY - h / 2, w, h);
                drawingContext.DrawImage(image, r);
                drawingContext.Close();

                // Each character is rotated by its angle about its own point on the circle, so its
                // top faces away from the circle's centre.
                System.Windows.Media.RotateTransform rotateTransform = new System.Windows.Media.RotateTransform(angle, baseX + offsetX, baseY + offsetY);
                drawingVisual.Transform = rotateTransform;

                bitmap.Render(drawingVisual);

                angle += info.circleInterval;
            }

            return bitmap;
        }

        /// <summary>
        /// 絵文字かどうかチェック
        /// </summary>
        private bool ExistEmoji(string text)
        {
            // Any UTF-16 surrogate code unit counts; characters outside the Basic Multilingual
            // Plane are encoded that way.
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c >= 0xd800 && c <= 0xdfff)
                {
                    // サロゲートペアの場合
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 文字列を分解
        /// </summary>
        private string[] SplitText(string text)
        {
            List<string> texts = new List<string>();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                string code = new string(c, 1);
                // A surrogate is joined with the next code unit so the pair stays one entry, and
                // one at the very end stays alone. An ordinary letter followed by a pair gives two
                // entries.
                if (c >= 0xd800 && c <= 0xdfff && i < text.Length - 1)
                {
                    // サロゲートペアの場合
                    code = code + text[++i].ToString();
                }
                texts.Add(code);
            }
            return texts.ToArray();
        }

        /// <summary>
        /// 装飾文字に効果を適用
        /// </summary>
        /// <returns>効果付き画像</returns>
        private System.Windows.Media.Imaging.BitmapSource ApplyEffect(System.Windows.Media.Imaging.BitmapSource bitmapSource, DecorationInfo info, 
            ref double baseLine, double topSpacing)
        {
            // offsetLeft is the margin kept on each side so a blur or shadow has room: the blur
            // radius, or the shadow blur radius plus its distance, 10 + 4 = 14 with the defaults.
            double offsetLeft = 0;
            System.Windows.Media.Effects.Effect effect = null;

            // ブレンド効果
            switch (info.effect)
            {
                case EffectType.Blur:           // ぼかし
                    effect = new System.Windows.Media.Effects.BlurEffect()
                    {
                        Radius = info.blurBlurRadius
                    };
                    offsetLeft = info.blurBlurRadius;
                    break;
                case EffectType.Shadow:     // シャドウ
                    effect = new System.Windows.Media.Effects.DropShadowEffect()
                    {
                        Opacity = info.shadowOpacity,
                        ShadowDepth = info.shadowDepth,
                        BlurRadius = info.shadowBlurRadius,
                        Direction = info.shadowDirection,
                        Color = info.shadowColor,
                    };
                    offsetLeft = info.shadowBlurRadius + info.shadowDepth;
                    break;
            }

            ////////////////////////
            // 効果も斜体も拡大縮小も映り込みもない場合はそのまま返す
            if (effect == null &&
                info.italicDepth == 0 &&
                info.transformation != TransformType.Scale &&     // 拡大縮小
                decoInfo.effect != EffectType.Reflection)       // 映り込み
            {
                // Nothing to redraw, so the text image is returned unchanged and baseLine stays as
                // measured.
                return bitmapSource;
            }

            System.Windows.Media.DrawingVisual drawingVisual = new System.Windows.Media.DrawingVisual();
            System.Windows.Media.DrawingContext drawingContext = drawingVisual.RenderOpen();

            double oriWidth = bitmapSource.Width;
            double oriHeight = bitmapSource.Height;

            // The top margin subtracts the blank space already above the ink and never goes below
            // 0. With blur 10 and topSpacing 4, offsetTop is 6, and baseLine moves down by the
            // same amount.
            double offsetTop = offsetLeft;
            if (topSpacing > 0)
            {
                offsetTop = offsetLeft - topSpacing;
            }
            if (offsetTop < 0)
            {
                offsetTop = 0;
            }
            baseLine += offsetTop;

            // 拡大縮小
            if (info.transformation == TransformType.Scale)
            {
                // Scaling only stretches the draw rectangle; the canvas below is sized from the
                // scaled values.
                oriWidth *= info.scaleX;
                oriHeight *= info.scaleY;
            }

            drawingContext.DrawImage(bitmapSource, new System.Windows.Rect(offsetLeft, offsetTop, oriWidth, oriHeight));

            ////////////////////////
            // 斜体の適用
            if (info.italicDepth != 0)
            {
                // The skew is anchored at the top for positive angles and at the bottom for
                // negative ones, so the free edge moves right either way. Widening the canvas by
                // tan(angle) times the height holds the slanted text: 20 degrees on 60 px text
                // adds about 21.8 px.
                double centerY;
                if (info.italicDepth > 0)
                {
                    centerY = 0;
                }
                else
                {
                    centerY = bitmapSource.Height;
                }
                System.Windows.Media.SkewTransform skewTransform = new System.Windows.Media.SkewTransform(info.italicDepth, 0, 0, centerY);
                drawingVisual.Transform = skewTransform;
                oriWidth += Math.Tan(Math.PI / 180 * Math.Abs(info.italicDepth)) * oriHeight;
            }

            ////////////////////////
            // ブレンド効果の適用
            if (effect != null)
            {
                // The effect is attached to the whole visual, so it also spreads into the margins
                // reserved above.
                drawingVisual.Effect = effect;
            }

            ////////////////////////
            // 映り込みの適用
            if (decoInfo.effect == EffectType.Reflection)
            {
                // The matrix flips and squashes the copy vertically (M22 = -height), shears it by
                // sin(direction) (M21) and moves it below the text, so a point at height y lands
                // at oriHeight + offsetY - height * y. With oriHeight 60, height 0.5 and distance
                // 0, offsetY is 30 and the text's top maps to 90 and its bottom to 60: a
                // half-height mirror directly under the original.
                System.Windows.Media.MatrixTransform transform = new System.Windows.Media.MatrixTransform();
                System.Windows.Media.Matrix matrix = transform.Matrix;
                double height = decoInfo.reflectionHeight;
                double shift = Math.Sin(Math.PI / 180 * decoInfo.reflectionDirection);
                double offsetX = shift * oriHeight;
                double offsetY = oriHeight * height + oriHeight * decoInfo.reflectionDistance;
                matrix.M22 = -height;
                matrix.M21 = shift;
                matrix.OffsetY = oriHeight + offsetY;
                matrix.OffsetX = -offsetX;
                transform.Matrix = matrix;

                System.Windows.Media.DrawingVisual reflectVisual = new System.Windows.Media.DrawingVisual();
                System.Windows.Media.DrawingContext reflectContext = reflectVisual.RenderOpen();
                // With the default -20 degrees, shift is -0.342 and offsetX about -20.5 on 60 px
                // text. The edge next to the text stays aligned with it and the far edge moves
                // 20.5 px right, which the extra absolute offsetX of canvas width holds.
                System.Windows.Rect rect = new System.Windows.Rect(Math.Max(offsetX, 0), 0, oriWidth, oriHeight);
                reflectContext.DrawImage(bitmapSource, rect);
                reflectVisual.Transform = transform;
                reflectVisual.Opacity = decoInfo.reflectionRatio;
                reflectContext.Close();

                // The canvas is the text width plus the lean, and the text height plus the part of
                // the reflection below it; if a negative distance drives offsetY below 0, only the
                // text height is kept.
                int txtW = (int)Math.Ceiling(oriWidth + Math.Abs(offsetX));
                int txtH = (int)Math.Ceiling(oriHeight + Math.Max(offsetY, 0));
                System.Windows.Media.Imaging.RenderTargetBitmap reflectBitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(
                    txtW, txtH, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
                reflectBitmap.Render(reflectVisual);

                // When the reflection leans right, the original is shifted by the same amount so
                // both stay vertically aligned. The shift follows any italic skew already set.
                if (offsetX > 0)
                {
                    System.Windows.Media.TranslateTransform translateTransform = new System.Windows.Media.TranslateTransform();
                    translateTransform.X = offsetX;
                    translateTransform.Y = 0;
                    System.Windows.Media.TransformGroup transformGroup = new System.Windows.Media.TransformGroup();
                    if (drawingVisual.Transform != null)
                    {
                        transformGroup.Children.Add(drawingVisual.Transform);
                    }
                    transformGroup.Children.Add(translateTransform);
                    drawingVisual.Transform = transformGroup;
                }

                drawingContext.Close();
                // The original is rendered after the reflection, so it lies over any part of the
                // reflection that overlaps it.
                reflectBitmap.Render(drawingVisual);

                return reflectBitmap;
            }

            // Full margins go on both sides; vertically the reduced top margin is added plus a
            // full one below. A 100x60 text with blur 10 and offsetTop 6 gives a 120x76 canvas.
            oriWidth += offsetLeft + offsetLeft;
            oriHeight += offsetTop + offsetLeft;

            System.Windows.Media.Imaging.RenderTargetBitmap bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(
                (int)Math.Ceiling(oriWidth), (int)Math.Ceiling(oriHeight), 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
            drawingContext.Close();
            bitmap.Render(drawingVisual);

            return bitmap;
        }

        /// <summary>
        /// ふち飾りの適用
        /// </summary>
        /// <returns>ふち飾り付き画像</returns>
        private object FrameFilter(object image, DecorationInfo info)
        {
            // 吹き出しの矢印の位置、角度から余白を計算
            double baseDegree = info.balloonDirection;
            // Dial angles run from -90 to 270; negative ones are moved into 0..360 for the edge
            // calculation.
            if (baseDegree < 0)
            {
                baseDegree += 360;
            }
            double balloonRad = baseDegree * Math.PI / 180;

            System.Windows.Media.DrawingVisual drawingVisual = new System.Windows.Media.DrawingVisual();
            System.Windows.Media.DrawingContext drawingContext = drawingVisual.RenderOpen();

            System.Windows.Media.Imaging.BitmapSource borderImage = GetImagingBitmap(image);
            int txtW = (int)Math.Ceiling(borderImage.Width);
            int txtH = (int)Math.Ceiling(borderImage.Height);

            // Half the pen width sticks out past the outline, so it is reserved all round. Text
            // 100x60, margin 5 and pen 2 give penOffset 1 and a 112x72 balloon.
            int penOffset = (int)Math.Ceiling(info.balloonPenThickness / 2.0);
            int borderW = txtW + (info.balloonMargin + penOffset) * 2;
            int borderH = txtH + (info.balloonMargin + penOffset) * 2;

            int addLeft = 0;
            int addRight = 0;
            int addTop = 0;
            int addBottom = 0;

            System.Windows.Media.Brush brush = new System.Windows.Media.SolidColorBrush(info.balloonBrushColor);
            System.Windows.Media.Pen pen = new System.Windows.Media.Pen(new System.Windows.Media.SolidColorBrush(info.balloonPenColor), info.balloonPenThickness);

            System.Windows.Rect rect;
            // The arrow is a triangle. Its tip pt0 lies arrowLength beyond pt1, where the
            // direction ray from the centre pt2 leaves the rectangle, and its base pt3-pt4 crosses
            // the centre, 15 degrees to either side. At 0 degrees on a 112x72 balloon, pt1 is
            // (112,36), pt0 with length 50 is (162,36), and the base runs from (56,21) to (56,51).
            if(info.balloonArrowLength > 0)
            {
                // 矢印が表示される
                System.Windows.Point pt2 = new System.Windows.Point(borderW / 2, borderH / 2);                  // 矢印の領域と矢印の起点
                System.Windows.Point pt1 = CrossRectPoint(borderW, borderH, balloonRad);                        // 矢印の終点
                System.Windows.Point pt0 = StretchLine(pt2, pt1, info.balloonArrowLength);
                System.Windows.Point pt3 = RotateForwardPoint(borderW, borderH, pt1, -15);
                System.Windows.Point pt4 = RotateForwardPoint(borderW, borderH, pt1, +15);

                // 余白補完
                double sinw = Math.Ceiling(info.balloonPenThickness / Math.Sin(Math.PI / 180 * 10));
                double addX = -(sinw * Math.Cos(balloonRad));
                // A tip left of the canvas shifts all points and the rectangle right by addLeft
                // and pins the tip near the left edge. A tip past the right side instead widens
                // the canvas by addRight: in the 0-degree example addX is -12 and baseX is 1 + 112
                // - 12 = 101, so the tip at 162 makes addRight 61.
                if (pt0.X < addX)
                {
                    addLeft = (int)Math.Ceiling(penOffset - pt0.X + addX);
                    pt2.X += addLeft;
                    pt1.X += addLeft;
                    pt3.X += addLeft;
                    pt4.X += addLeft;
                    pt0.X = addX;
                }
                else
                {
                    double baseX = penOffset + borderW + addX;
                    if (pt0.X > baseX)
                    {
                        addRight = (int)Math.Ceiling(pt0.X - baseX);
                    }
                }

                // The same test vertically: addTop moves everything down, while addBottom only
                // enlarges the canvas.
                double addY = sinw * Math.Sin(balloonRad);
                if (pt0.Y < 0)
                {
                    addTop = (int)Math.Ceiling(penOffset - pt0.Y + addY);
                    pt2.Y += addTop;
                    pt1.Y += addTop;
                    pt3.Y += addTop;
                    pt4.Y += addTop;
                    pt0.Y = addY;
                }
                else
                {
                    double baseY = penOffset + borderH + addY;
                    if (pt0.Y > baseY)
                    {
                        addBottom = (int)Math.Ceiling(pt0.Y - baseY);
                    }
                }

                rect = new System.Windows.Rect(penOffset + addLeft, penOffset + addTop, borderW, borderH);
                System.Windows.Media.RectangleGeometry rectangle = new System.Windows.Media.RectangleGeometry(rect, info.balloonRound, info.balloonRound);
                System.Windows.Media.PathFigure path = new System.Windows.Media.PathFigure();
                path.StartPoint = pt3;
                path.Segments.Add(new System.Windows.Media.LineSegment(pt0, true));
                path.Segments.Add(new System.Windows.Media.LineSegment(pt4, true));
                System.Windows.Media.PathGeometry geometry = new System.Windows.Media.PathGeometry();
                geometry.Figures.Add(path);
                // CombinedGeometry unites its two shapes by default, so balloon and arrow are
                // filled and stroked as one outline.
                System.Windows.Media.CombinedGeometry combinedGeometry = new System.Windows.Media.CombinedGeometry();
                combinedGeometry.Geometry1 = rectangle;
                combinedGeometry.Geometry2 = geometry;
                drawingContext.DrawGeometry(brush, pen, combinedGeometry);
            }
            else
            {
                rect = new System.Windows.Rect(penOffset, penOffset, borderW, borderH);
                drawingContext.DrawRoundedRectangle(brush, pen, rect, info.balloonRound, info.balloonRound);
            }

            // The text sits inside margin and pen offset, moved along with the balloon when the
            // arrow added room at the left or top.
            System.Windows.Rect borderRect = new System.Windows.Rect(penOffset + info.balloonMargin + addLeft, penOffset + info.balloonMargin + addTop, txtW, txtH);
            drawingContext.DrawImage(borderImage, borderRect);
            drawingContext.Close();

            // Final size is the balloon plus the pen overhang on both sides plus any arrow room;
            // the 0-degree example gives 112 + 2 + 61 = 175 by 72 + 2 = 74.
            borderW = (int)rect.Width + penOffset * 2 + addLeft + addRight;
            borderH = (int)rect.Height + penOffset * 2 + addTop + addBottom;
            System.Windows.Media.Imaging.RenderTargetBitmap bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(
                borderW, borderH, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
            bitmap.Render(drawingVisual);

            return bitmap;
        }

        /// <summary>
        /// 四角の辺に交差するポイントを算出
        /// </summary>
        /// <param name="W">四角の横サイズ</param>
        /// <param name="H">四角の縦サイズ</param>
        /// <param name="radian">角度</param>
        private System.Windows.Point CrossRectPoint(int W, int H, double radian)
        {
            // Returns where a ray from the centre at the given angle, counted counter-clockwise
            // with screen y pointing down, meets the border. x is the horizontal reach along the
            // top or bottom edge and y the vertical reach along the left or right edge, and
            // whichever exceeds the half-size is clamped to that edge. At 45 degrees on 112x72, x
            // is 36 and y is -56, so the point is (92,0) on the top edge.
            double x, y, x0, y0;
            int cx = W / 2;
            int cy = H / 2;

            double tan = Math.Abs(Math.Tan(radian));
            // At 0 or 180 degrees tan is 0, so x is set to the full width and is clamped to a side
            // edge below.
            if(tan == 0)
            {
                x = W;
            }
            else
            {
                x = cy / tan;
            }
            y = cx * tan;

            // tanは絶対値を取るためradianが180度以下の場合は反転
            if(radian >= 0 && radian <= Math.PI)
            {
                y = -y;
            }
            // 90度以上270度以下の場合は反転
            if(radian >= Math.PI / 2 && radian <= Math.PI*3/2)
            {
                x = -x;
            }

            if(x >= cx)
            {
                x0 = W;
            }
            else if (x <= -cx)
            {
                x0 = 0;
            }
            else
            {
                x0 = cx + x;
            }

            if(y >= cy)
            {
                y0 = H;
            }
            else if(y <= -cy)
            {
                y0 = 0;
            }
            else
            {
                y0 = cy + y;
            }

            return new System.Windows.Point(x0, y0);
        }

        /// <summary>
        /// ラインを延長
        /// </summary>
        /// <param name="pt1">始点</param>
        /// <param name="pt2">終点</param>
        /// <param name="length">延長する距離</param>
        private System.Windows.Point StretchLine(System.Windows.Point pt1, System.Windows.Point pt2, int length)
        {
            // atan2は指定した座標の2点について、2点を結んだ線と横線（X軸）の成す角を求める
            // atan2(y, x) PI～-PI
            double radian = Math.Atan2(pt2.Y - pt1.Y, pt2.X - pt1.X);

            // 特定の点から角度と距離を使って座標を算出
            double x = pt2.X + (Math.Cos(radian) * length);
            // Extends the line from the first point through the second by length: centre (56,36),
            // edge point (112,36) and length 50 give (162,36).
            double y = pt2.Y + (Math.Sin(radian) * length);
            return new System.Windows.Point(x, y);
        }

        /// <summary>
        /// 終点から始点に向かって前の回転
        /// </summary>
        /// <param name="W"></param>
        /// <param name="H"></param>
        /// <param name="pt2"></param>
        /// <param name="degree">角度</param>
        private System.Windows.Point RotateForwardPoint(int W, int H, System.Windows.Point pt2, int degree)
        {
            // Returns a point off the centre, perpendicular to the centre-to-pt2 line, at distance
            // |pt2 - centre| * tan(degree); the sign of degree picks the side, and the result is
            // clamped into the rectangle. For pt2 = (112,36) on 112x72 and ±15 degrees the
            // distance is 15, giving (56,21) and (56,51).
            int cx = W / 2;
            int cy = H / 2;
            double xx = pt2.X - cx;
            double yy = pt2.Y - cy;
            double len = Math.Sqrt(xx * xx + yy * yy) * Math.Tan(degree * Math.PI / 180);
            double rad = Math.Atan2(yy, xx) + Math.PI / 2;
            double x, y;
            x = cx + Math.Cos(rad) * len;
            y = cy + Math.Sin(rad) * len;

            if (x < 0)
            {
                x = 0;
            }
            else if (x > W)
            {
                x = W;
            }

            if (y < 0)
            {
                y = 0;
            }
            else if (y > H)
            {
                y = H;
            }

            return new System.Windows.Point(x, y);
        }

        /// <summary>
        /// 光彩の適用
        /// </summary>
        /// <returns>光彩付きぼかし前画像</returns>
        private object BrilliantFilter(object image, DecorationInfo info, string text, double baseLine)
        {
            // 光彩用の文字画像を作成
            DecorationInfo brilliantInfo = new DecorationInfo(info);
            // The glow layer is the same text rendered again as a solid block of the glow colour,
            // with no outline and no emoji, blurred by the glow thickness through ApplyEffect's
            // Blur path.
            brilliantInfo.effect = EffectType.Blur;
            brilliantInfo.innerBrushInfo.brushType = EnumBrushType.Single;
            brilliantInfo.innerBrushInfo.centerColor = info.brilliantColor;
            brilliantInfo.edgeBrushInfo.brushType = EnumBrushType.Transparent;
            brilliantInfo.blurBlurRadius = info.brilliantThickness;
            brilliantInfo.enableEmoji = false;
            double newBaseLine, topSpacing;
            object brilliantImage = CreateDecorationTextImage(brilliantInfo, text, out newBaseLine, out topSpacing);

            // 元文字を光彩画像の上に重ねる
            System.Windows.Media.Imaging.BitmapSource image2 = GetImagingBitmap(brilliantImage);
            System.Windows.Media.DrawingVisual drawingVisual = new System.Windows.Media.DrawingVisual();
            System.Windows.Media.DrawingContext drawingContext = drawingVisual.RenderOpen();
            System.Windows.Rect rect2 = new System.Windows.Rect(0, 0, image2.Width, image2.Height);
            // Drawing the blurred layer several times over itself raises its opacity; intensity 5
            // draws it five times.
            for (int i = 0; i < info.brilliantIntensity; i++)
            {
                drawingContext.DrawImage(image2, rect2);
            }

            System.Windows.Media.Imaging.BitmapSource image1 = GetImagingBitmap(image);
            double w = image1.Width;
            double h = image1.Height;
            // The glow has equal margins left and right, so the original is centred horizontally;
            // vertically it moves down by the baseline difference, the top margin ApplyEffect gave
            // the glow. With thickness 30 and 4 px of space above the ink, that is 26 px.
            System.Windows.Rect rect1 = new System.Windows.Rect((rect2.Width - w) / 2, newBaseLine - baseLine, w, h);
            drawingContext.DrawImage(image1, rect1);
            drawingContext.Close();

            // The canvas takes the glow's size, truncated to whole pixels.
            System.Windows.Media.Imaging.RenderTargetBitmap bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(
                (int)image2.Width, (int)image2.Height, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
            bitmap.Render(drawingVisual);

            return bitmap;
        }

        /// <summary>
        /// レリーフの適用
        /// </summary>
        /// <returns>レリーフ画像</returns>
        private object ReliefFilter(object image, DecorationInfo info, string text)
        {
            // レリーフ用の文字画像を作成
            DecorationInfo mapInfo = new DecorationInfo(info);
            // The height map is the text alone in solid black, with no outline and no effect,
            // keeping the other settings so its shape follows the decorated text.
            mapInfo.effect = EffectType.None;
            mapInfo.innerBrushInfo.brushType = EnumBrushType.Single;
            mapInfo.innerBrushInfo.centerColor = System.Windows.Media.Colors.Black;
            mapInfo.edgeBrushInfo.brushType = EnumBrushType.Transparent;
            double baseLine, topSpacing;
            object mapImage = CreateDecorationTextImage(mapInfo, text, out baseLine, out topSpacing);

            // 元画像と文字画像を重ね合わせ
            Bitmap srcBitmap = GetDrawingBitmap(image);

            // 厚み
            float[,] nMask;
            switch (info.reliefThickness)
            {
                // Each kernel runs from +1 entries at the top left to -1 entries at the bottom
                // right; the larger kernels spread the same pattern over more pixels.
                case 2: nMask = new float[,] {
                { 1, 0, 0, 0, 0},
                { 0, 1, 1, 0, 0},
                { 0, 1, 0, -1, 0},
                { 0, 0, -1, -1, 0},
                { 0, 0, 0, 0, -1}}; break;
                case 3: nMask = new float[,] {
                { 1, 0, 0, 0, 0, 0, 0},
                { 0, 1, 0, 0, 0, 0, 0},
                { 0, 0, 1, 1, 0, 0, 0},
                { 0, 0, 1, 0, -1, 0, 0},
                { 0, 0, 0, -1, -1, 0, 0},
                { 0, 0, 0, 0, 0, -1, 0},
                { 0, 0, 0, 0, 0, 0, -1}}; break;
                case 4: nMask = new float[,] {
                { 1, 0, 0, 0, 0, 0, 0, 0, 0},
                { 0, 1, 0, 0, 0, 0, 0, 0, 0},
                { 0, 0, 1, 0, 0, 0, 0, 0, 0},
                { 0, 0, 0, 1, 1, 0, 0, 0, 0},
                { 0, 0, 0, 1, 0, -1, 0, 0, 0},
                { 0, 0, 0, 0, -1, -1, 0, 0, 0},
                { 0, 0, 0, 0, 0, 0, -1, 0, 0},
                { 0, 0, 0, 0, 0, 0, 0, -1, 0},
                { 0, 0, 0, 0, 0, 0, 0, 0, -1}}; break;
                default: nMask = new float[,] {
                { 1, 1, 0},
                { 1, 0, -1},
                { 0, -1, -1}}; break;
            }

            // なめらかさによる強度指定
            float biasN = 0.8f + (info.reliefBlur - 1) / 5.0f;
            // The kernel weight grows with smoothness as 0.8 + (blur - 1) / 5, so 10 gives 2.6 and
            // 0 gives 0.6. Choosing the bottom-right light negates every entry.
            if (!info.reliefConvex)
            {
                biasN = -biasN;
            }
            for (int x = 0; x <= nMask.GetUpperBound(0); x++)
            {
                for (int y = 0; y <= nMask.GetUpperBound(1); y++)
                {
                    // Only non-zero entries are scaled, since zeros stay zero anyway.
                    if (nMask[x, y] != 0)
                    {
                        nMask[x, y] *= biasN;
                    }
                }
            }

            Bitmap dstBitmap = new Bitmap(srcBitmap);
            // The emboss runs on a greyscale copy of the height map.
            Bitmap alphaBitmap = EffectEx.EmbossFilter(EffectEx.GrayFilter(GetDrawingBitmap(mapImage)), nMask, 1, 128);
            // A positive smoothness softens the embossed map with a WPF blur of that radius, then
            // converts it to grey again for the alpha step.
            if (info.reliefBlur > 0)
            {
                System.Windows.Media.Imaging.BitmapSource image1 = GetImagingBitmap(alphaBitmap);
                System.Windows.Media.DrawingVisual drawingVisual1 = new System.Windows.Media.DrawingVisual();
                System.Windows.Media.DrawingContext drawingContext1 = drawingVisual1.RenderOpen();
                System.Windows.Media.Effects.BlurEffect blurEffect = new System.Windows.Media.Effects.BlurEffect();
                drawingContext1.DrawImage(image1, new System.Windows.Rect(0, 0, image1.Width, image1.Height));
                blurEffect.Radius = info.reliefBlur;
                drawingVisual1.Effect = blurEffect;
                drawingContext1.Close();

                System.Windows.Media.Imaging.RenderTargetBitmap bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(
                    (int)image1.Width, (int)image1.Height, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
                bitmap.Render(drawingVisual1);

                alphaBitmap = EffectEx.GrayFilter(GetDrawingBitmap(bitmap));
            }

            // The mask variant returns just the grey map; GetStampBitmap later combines it with
            // the part of the photo under the stamp.
            if (info.effect == EffectType.ReliefMask)
            {
                return alphaBitmap;
            }

            // 透明度
            EffectEx.AlphaFilter(ref dstBitmap, alphaBitmap);

            // Otherwise the grey map has been applied through EffectEx.AlphaFilter to a copy of
            // the decorated image, and that copy is returned.
            return dstBitmap;
        }

        /// <summary>
        /// 方向選択画像
        /// </summary>
        /// <param name="angle">表示する角度</param>
        private void DrawDirectionPictureBox(PictureBox pictureBox, int angle)
        {
            //角度からx,yの移動距離を取得
            double r = Math.PI / 180 * angle;
            // The dial is a 48 px circle centred at (24,24). The arrow tip sits on the circle at
            // the angle, counter-clockwise from the right with y flipped for the screen: (48,24)
            // at 0 degrees, (24,0) at 90.
            float x = (float)Math.Cos(r) * 24 + 24;
            float y = -(float)Math.Sin(r) * 24 + 24;

            //相対座標
            double r1 = r + 0.35d;
            // The two barbs start 15 px back from the tip, 0.35 radians (about 20 degrees) to
            // either side of the shaft.
            float x1 = x - (float)Math.Cos(r1) * 15;
            float y1 = y + (float)Math.Sin(r1) * 15;
            double r2 = r - 0.35d;
            float x2 = x - (float)Math.Cos(r2) * 15;
            float y2 = y + (float)Math.Sin(r2) * 15;

            //矢じりの座標をpointsに追加
            PointF[] points =
            {
                new PointF(x, y),
                new PointF(x1, y1),
                new PointF(x2, y2)
            };

            Pen pen = new Pen(System.Drawing.Brushes.Black, 2);
            Bitmap bitmap = new Bitmap(50, 50);
            Graphics g = Graphics.FromImage(bitmap);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.DrawEllipse(pen, new Rectangle(0, 0, 48, 48));
            g.DrawLine(pen, new PointF(24, 24), new PointF(x, y));
            g.FillPolygon(System.Drawing.Brushes.Black, points);
            g.Dispose();
            pen.Dispose();
            // A new bitmap is made on every click, so the previous one is disposed before it is
            // replaced.
            pictureBox.Image?.Dispose();
            pictureBox.Image = bitmap;
        }

        /// <summary>
        /// System.Drawing.Bitmapを返却
        /// </summary>
        private Bitmap GetDrawingBitmap(object image)
        {
            // A Bitmap is returned as the same object, a BitmapSource is converted, and anything
            // else, including null, gives null.
            if (image is Bitmap)
            {
                return (Bitmap)image;
            }
            else if (image is System.Windows.Media.Imaging.BitmapSource)
            {
                return WpfFormConverter.ConvertImagingToDrawing((System.Windows.Media.Imaging.BitmapSource)image);
            }
            return null;
        }

        /// <summary>
        /// System.Windows.BitmapSourceを返却
        /// </summary>
        private System.Windows.Media.Imaging.BitmapSource GetImagingBitmap(object image)
        {
            // Mirror of GetDrawingBitmap: a BitmapSource passes through, a Bitmap is converted,
            // and anything else gives null.
            if (image is System.Windows.Media.Imaging.BitmapSource)
            {
                return (System.Windows.Media.Imaging.BitmapSource)image;
            }
            else if (image is Bitmap)
            {
                return WpfFormConverter.ConvertDrawingToImaging((Bitmap)image);
            }
            return null;
        }

        ///////////////////////////////////////////////////////
        /// <summary>
        /// [配置]パネル
        /// </summary>
        private void InitLayoutPanel()
        {
            // Acts only when SetupMoveButton has just built a stamp image; the stamp is then
            // centred on the photo, at (2000,1500) for a 4000x3000 photo. Setting the values
            // raises positionUpDown_ValueChanged, which places moveButton.
            if (SetupMoveButton() && sourceImages.Count > 0)
            {
                Bitmap image = sourceImages[sourceImages.Count - 1];
                int posX = image.Width / 2;
                int posY = image.Height / 2;
                xPosUpDown.Value = posX;
                yPosUpDown.Value = posY;
                UpdateButtonImage();
            }
        }

        /// <summary>
        /// プレビュー
        /// </summary>
        private void previewButton_Click(object sender, EventArgs e)
        {
            // Writes the current composite to the preview file, then makes it the desktop
            // wallpaper.
            string path = GetPreviewPath();
            if (CreateDecoratedImageFile(path))
            {
                // The current wallpaper is captured only before the first preview, so later
                // previews do not overwrite the path to restore.
                if (prevWallPaperPath == null)
                {
                    // デスクトップの壁紙のパスを取得
                    var fname = new string('\0', MAX_PATH);
                    // The buffer is a string of NULs that the call fills; the path ends at the
                    // first NUL.
                    if (SystemParametersInfo(SPI_GETDESKWALLPAPER, DecoMainForm.MAX_PATH, fname, 0))
                    {
                        prevWallPaperPath = fname.Substring(0, fname.IndexOf('\0'));
                    }
                }
                // fuWinIini 0 applies the wallpaper without writing the change to the user
                // profile.
                DecoMainForm.SystemParametersInfo(DecoMainForm.SPI_SETDESKWALLPAPER, 0, path, 0);
            }
        }

        /// <summary>
        /// スタンプを押す
        /// </summary>
        private void stampButton_Click(object sender, EventArgs e)
        {
            // Bakes the stamp into a new bitmap at the current position and pushes it. Later
            // stamps and the saved file build on it, while the text stays movable for another
            // stamp.
            Bitmap image = CreateDecoratedImage();
            wallLayoutPanel.BackgroundImage = image;
            sourceImages.Add(image);
            EnableColorButton(this.cancelStampButton, true);
        }

        /// <summary>
        /// スタンプ取消
        /// </summary>
        private void cancelStampButton_Click(object sender, EventArgs e)
        {
            // The original photo at index 0 is never removed. After a pop the new top is shown,
            // and the button stays enabled only while stamps remain.
            int n = sourceImages.Count;
            if (n > 1)
            {
                sourceImages.RemoveAt(--n);
                wallLayoutPanel.BackgroundImage = sourceImages[n - 1];
                EnableColorButton(this.cancelStampButton, n > 1);
            }
        }

        /// <summary>
        /// 回転角度
        /// </summary>
        private void rotateUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Whole degrees from -360 to 360. The image is cleared so SetupMoveButton rotates and
            // rescales it, and that must happen before MoveButton, which centres by the button's
            // new size.
            layoutTextAngle = (int)rotateUpDown.Value;
            moveButton.BackgroundImage = null;
            SetupMoveButton();      // anchorが変わるのでupdate...より先に行うこと
            MoveButton();
            UpdateButtonImage();
        }

        /// <summary>
        /// 装飾文字移動開始
        /// </summary>
        private void moveButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // dragStartPoint is in moveButton's own coordinates.
                isDraging = true;
                dragStartPoint = e.Location;
            }
        }

        /// <summary>
        /// 装飾文字移動中
        /// </summary>
        private void moveButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDraging)
            {
                // The button moves with the pointer, so the pointer keeps its spot inside it, and
                // e.Location minus dragStartPoint is the movement since the last event.
                moveButton.Left += e.X - dragStartPoint.X;
                moveButton.Top += e.Y - dragStartPoint.Y;
            }
        }

        /// <summary>
        /// 装飾文字移動終了
        /// </summary>
        private void moveButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs while isDraging is still true, so the ValueChanged events raised by writing the
            // positions do not move the button again through MoveButton's rounding. Releasing any
            // mouse button ends the drag.
            UpdatePositionValue();
            isDraging = false;
        }

        /// <summary>
        /// X, Y座標
        /// </summary>
        private void positionUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Typed or spun values move the button; during a drag it is already where the values
            // point.
            if (!isDraging)
            {
                MoveButton();
            }
        }


        ///////////////////////////////////////////////////////

        /// <summary>
        /// 壁紙レイアウトパネルのサイズ更新
        /// </summary>
        private void ResizeWallLayoutPanel()
        {
            // Clears the stamp so it is rebuilt at the new scale; the same order rule holds as in
            // rotateUpDown_ValueChanged.
            moveButton.BackgroundImage = null;

            ResizeLayoutPanel();
            SetupMoveButton();      // anchorが変わるのでupdate...より先に行うこと
            MoveButton();
            UpdateButtonImage();
        }

        /// <summary>
        /// 壁紙レイアウトを初期化
        /// </summary>
        private void SetupWallLayoutPanel()
        {
            if (sourceImages != null)
            {
                // With no photo the panel is blank; otherwise it is sized before the top of the
                // stack is shown.
                if (sourceImages.Count == 0)
                {
                    wallLayoutPanel.BackgroundImage = null;
                }
                else
                {
                    ResizeLayoutPanel();

                    wallLayoutPanel.BackgroundImage = sourceImages[sourceImages.Count - 1];
                }
            }
        }

        /// <summary>
        /// 壁紙レイアウトの画像に合わせて、レイアウトパネルのサイズを修正
        /// </summary>
        private void ResizeLayoutPanel()
        {
            if (sourceImages != null)
            {
                if (sourceImages.Count > 0)
                {
                    Bitmap source = sourceImages[sourceImages.Count - 1];
                    double w = source.Width;
                    double h = source.Height;
                    // Fits the photo into the layout panel minus fixed margins of 135 px and 55
                    // px, keeping its aspect ratio; wallPanelScaleRatio is panel pixels per photo
                    // pixel. With the 660x448 panel the board is 525x393. A 4000x3000 photo (ratio
                    // 0.75, board 0.749) is bound by height, so the scale is 393/3000 = 0.131 and
                    // the panel becomes 524x393.
                    if (w > 0 && h > 0)
                    {
                        Size size;
                        double ratio = h / w;
                        double boardW = layoutPanel.Width - 135; // wallLayoutPanelの余白
                        double boardH = layoutPanel.Height - 55; // wallLayoutPanelの余白
                        double boardRatio = boardH / boardW;
                        if (ratio < boardRatio)
                        {
                            wallPanelScaleRatio = boardW / w;
                            size = new Size((int)boardW, (int)(boardW * ratio));
                        }
                        else
                        {
                            wallPanelScaleRatio = boardH / h;
                            size = new Size((int)(boardH / ratio), (int)boardH);
                        }
                        wallLayoutPanel.Size = size;
                    }
                }
            }
        }

        /// <summary>
        /// 壁紙レイアウト上の装飾文字画像を初期化
        /// </summary>
        private bool SetupMoveButton()
        {
            // The stamp is rebuilt only while moveButton has no image; the preview, photo load,
            // rotation and resize paths clear it. The result tells whether a rebuild happened, and
            // it is true even when scaling left nothing to show.
            if (moveButton.BackgroundImage == null && renderedImage != null)
            {
                object image = CreateRotatedImage();
                object bitmap = GetScaledImage(image, wallPanelScaleRatio);
                if (bitmap != null)
                {
                    Bitmap actualImage = GetDrawingBitmap(bitmap);
                    // The two extra pixels make room for the FixedSingle border.
                    moveButton.Width = actualImage.Width + 2;
                    moveButton.Height = actualImage.Height + 2;
                    // The mask variant depends on the photo under the stamp, so its image is set
                    // by UpdateButtonImage instead.
                    if (decoInfo.effect != EffectType.ReliefMask)
                    {
                        moveButton.BackgroundImage = actualImage;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 壁紙レイアウト上の画像サイズを算出(1ピクセルが小さくならないように補正)
        /// </summary>
        private Size GetScaledSize(Size sz)
        {
            // Each side is kept at no less than 24 px, the size moveButton has in
            // InitializeComponent: 100 px at ratio 0.131 is 13, raised to 24.
            int visibleW = (int)(sz.Width * wallPanelScaleRatio);
            if (visibleW < 24)
            {
                visibleW = 24;
            }
            int visibleH = (int)(sz.Height * wallPanelScaleRatio);
            if (visibleH < 24)
            {
                visibleH = 24;
            }
            return new Size(visibleW, visibleH);
        }

        /// <summary>
        /// System.Drawing.BitmapあるいはWindows.Media.Imaging.BitmapSourceから画像サイズを取得
        /// </summary>
        private Size GetImageSize(object image)
        {
            if (image is Bitmap)
            {
                return ((Bitmap)image).Size;
            }
            else if (image is System.Windows.Media.Imaging.BitmapSource)
            {
                // A BitmapSource reports its pixel counts apart from its DPI-based Width and
                // Height; pixels are used here.
                int w = ((System.Windows.Media.Imaging.BitmapSource)image).PixelWidth;
                int h = ((System.Windows.Media.Imaging.BitmapSource)image).PixelHeight;
                return new Size(w, h);
            }
            return new Size(0, 0);
        }

        /// <summary>
        /// 指定角度に回転した画像を生成
        /// </summary>
        private object CreateRotatedImage()
        {
            // Angle 0 returns the same object, not a copy.
            if (layoutTextAngle == 0)
            {
                // 回転不要の場合
                return renderedImage;
            }

            if (renderedImage is Bitmap &&
                ((Bitmap)renderedImage).PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
            {
                // 回転に対応しているImaging形式では、グレースケール化したPixelFormatが扱えない
                // そのため、グレースケールに対応したDrawingでの処理を行う
                return EffectEx.RotateGrayScaleImage((Bitmap)renderedImage, layoutTextAngle);
            }

            // The source is centred in a canvas the size of its rotated bounds and rotated about
            // that canvas's centre, so its corners stay inside.
            System.Windows.Media.Imaging.BitmapSource bitmap = GetImagingBitmap(renderedImage);
            Size srcSize = GetImageSize(renderedImage);
            Size rotatedSize = EffectEx.GetRotatedSize(srcSize, layoutTextAngle);
            System.Windows.Media.DrawingVisual drawingVisual1 = new System.Windows.Media.DrawingVisual();
            System.Windows.Media.DrawingContext drawingContext1 = drawingVisual1.RenderOpen();

            // 中央に配する
            System.Windows.Rect rect = new System.Windows.Rect((rotatedSize.Width - srcSize.Width) / 2, (rotatedSize.Height - srcSize.Height) / 2,
                srcSize.Width, srcSize.Height);
            drawingContext1.DrawImage(bitmap, rect);
            drawingContext1.Close();

            System.Windows.Media.TransformGroup transformGroup = new System.Windows.Media.TransformGroup();
            transformGroup.Children.Add(new System.Windows.Media.RotateTransform(layoutTextAngle,
                    rotatedSize.Width / 2, rotatedSize.Height / 2));
            drawingVisual1.Transform = transformGroup;

            System.Windows.Media.Imaging.RenderTargetBitmap bitmap1 = new System.Windows.Media.Imaging.RenderTargetBitmap(
                rotatedSize.Width, rotatedSize.Height, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
            bitmap1.Render(drawingVisual1);

            return bitmap1;
        }

        /// <summary>
        /// 指定距離に比例して拡大縮小した画像を生成
        /// </summary>
        private object GetScaledImage(object image, double ratio)
        {
            System.Windows.Media.Imaging.BitmapSource srcBitmap = GetImagingBitmap(image);
            if (srcBitmap != null)
            {
                System.Windows.Media.DrawingVisual drawingVisual1 = new System.Windows.Media.DrawingVisual();
                System.Windows.Media.DrawingContext drawingContext1 = drawingVisual1.RenderOpen();
                // Sizes are truncated; if either becomes 0, as 5 px at ratio 0.131 does, null is
                // returned and the button is left without an image.
                int width = (int)(srcBitmap.Width * ratio);
                int height = (int)(srcBitmap.Height * ratio);
                if (width > 0 && height > 0)
                {
                    System.Windows.Rect rect = new System.Windows.Rect(0, 0, width, height);
                    drawingContext1.DrawImage(srcBitmap, rect);
                    drawingContext1.Close();

                    System.Windows.Media.Imaging.RenderTargetBitmap bitmap1 = new System.Windows.Media.Imaging.RenderTargetBitmap(
                        width, height, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
                    bitmap1.Render(drawingVisual1);

                    return bitmap1;
                }
            }
            return null;
        }

        /// <summary>
        /// 装飾文字のドラッグに合わせて座標を調整
        /// </summary>
        private void MoveButton()
        {
            // Converts photo coordinates to panel coordinates and centres the button on them:
            // (2000,1500) at 0.131 becomes (262,196), so a 60x30 button goes to (232,181).
            int valX = (int)xPosUpDown.Value;
            int valY = (int)yPosUpDown.Value;
            int posX = (int)(valX * wallPanelScaleRatio);
            int posY = (int)(valY * wallPanelScaleRatio);
            moveButton.Location = new System.Drawing.Point(
                posX - (moveButton.Width / 2),
                posY - (moveButton.Height / 2));
        }

        /// <summary>
        /// ドラッグ移動完了後にドラッグ位置を入力値に反映
        /// </summary>
        private void UpdatePositionValue()
        {
            // The reverse of MoveButton, turning the button centre back into photo pixels.
            // NumericUpDown throws for values outside -8000..8000, which the catch only logs,
            // leaving the old values.
            int actualX = moveButton.Location.X + moveButton.Width / 2;
            int actualY = moveButton.Location.Y + moveButton.Height / 2;

            try
            {
                int posX = (int)(actualX / wallPanelScaleRatio);
                int posY = (int)(actualY / wallPanelScaleRatio);
                xPosUpDown.Value = posX;
                yPosUpDown.Value = posY;
                UpdateButtonImage();
            }
            catch (Exception)
            {
                System.Diagnostics.Debug.WriteLine("*** xPosUpDown, yPosUpDown is out of range, " + xPosUpDown.Value + ", " + yPosUpDown.Value);
            }
        }

        /// <summary>
        /// 装飾文字の画像をスケーリング
        /// </summary>
        private void UpdateButtonImage()
        {
            // Only the mask variant depends on the photo under the stamp, so only it is
            // regenerated after each move.
            if (decoInfo != null && decoInfo.effect == EffectType.ReliefMask)
            {
                Bitmap image = GetDrawingBitmap(GetStampBitmap());
                object bitmap = GetScaledImage(image, wallPanelScaleRatio);
                moveButton.BackgroundImage = GetDrawingBitmap(bitmap);
            }
        }

        /// <summary>
        /// 装飾文字レイヤーの画像を生成
        /// </summary>
        private object GetStampBitmap()
        {
            // For the mask variant the stamp is the photo region under it, shaded by the relief
            // map; every other effect uses the rotated rendering as it is.
            object rotated = CreateRotatedImage();
            if (decoInfo.effect != EffectType.ReliefMask || sourceImages.Count == 0)
            {
                return rotated;
            }

            // 装飾文字レイヤーの表示を自動調整
            int posX = (int)xPosUpDown.Value;
            int posY = (int)yPosUpDown.Value;

            Bitmap src = EffectEx.GrayFilter(GetDrawingBitmap(rotated));

            // The layer has the size of the rotated rendering, the same as the grey map.
            Size size = EffectEx.GetRotatedSize(GetImageSize(renderedImage), layoutTextAngle);
            Bitmap dst = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(dst);
            Rectangle destRect = new Rectangle(0, 0, size.Width, size.Height);
            // The part of the photo under the stamp, centred on the stamp position, is cut out,
            // and the grey relief map lightens and darkens it. The stamp therefore presses the
            // relief into the photo.
            Rectangle srcRect = new Rectangle(posX - size.Width / 2, posY - size.Height / 2, size.Width, size.Height);

            g.DrawImage(GetDrawingBitmap(sourceImages[sourceImages.Count - 1]), destRect, srcRect, GraphicsUnit.Pixel);
            g.Dispose();

            EffectEx.AlphaFilter(ref dst, src);
            src.Dispose();

            return dst;
        }

        /// <summary>
        /// プレビューパスを取得
        /// </summary>
        private string GetPreviewPath()
        {
            // The Preview subfolder is created on demand; every preview uses one fixed JPEG name,
            // so each one overwrites the last.
            string dir = DecoMainForm.albumFolder + "\\Preview";
            if (!Directory.Exists(dir))
            {
                // プレビュー用のフォルダを作成
                Directory.CreateDirectory(dir);
            }
            return dir + "\\Preview.jpg";
        }

        ///////////////////////////////////////////////////////
        /// <summary>
        /// [保存]パネル
        /// </summary>
        /// 保存ボタンクリック時の処理
        private void saveButton_Click(object sender, EventArgs e)
        {
            string fileName = saveTextBox.Text;
            // The file is albumFolder, a backslash, the name and ".jpg"; an existing file is
            // overwritten only after OK, and Cancel is the default button.
            string path = string.Format("{0}\\{1}.jpg", DecoMainForm.albumFolder, fileName);
            if (File.Exists(path))
            {
                // 上書きの確認をする
                DialogResult result = MessageBox.Show(
                    string.Format("ファイル {0}.jpg は存在します。上書きしますか ?", fileName),
                    "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.OK)
                {
                    return;
                }
            }

            // 現在のレイアウトで画像を生成
            if (CreateDecoratedImageFile(path))
            {
                // 壁紙プログラムにアルバム用フォルダが更新されたことを通知
                NotifyAlbumFolderChanged();

                // [保存]ボタンを無効にする
                EnableColorButton(saveButton, false);
                // [戻る]ボタンを無効にする
                EnableColorButton(backButton, false);
                // [次へ]ボタンをアクティブにする
                EnableColorButton(nextButton, true);

                // After a save, Next becomes the exit button and Back is disabled; editing the
                // name again re-enables saving.
                nextButton.Text = "終了";
                nextButton.ImageList = null;
            }
        }

        /// <summary>
        /// おもいで壁紙チェンジャーに通知して、リストビューをリフレッシュ
        /// </summary>
        private void NotifyAlbumFolderChanged()
        {
            // ウィンドウタイトルで取得
            System.IntPtr mainHWnd = DecoMainForm.FindWindow(null, "おもいで壁紙チェンジャー");
            // A missing window is not an error; the notice is simply not sent.
            if (mainHWnd != System.IntPtr.Zero)
            {
                DecoMainForm.PostMessage(mainHWnd, WM_ALBUMFOLDER_CHANGED, 0, 0);
            }
        }

        /// <summary>
        /// 保存ファイル名の変更
        /// </summary>
        private void saveTextBox_TextChanged(object sender, EventArgs e)
        {
            // An empty name disables saving, and the same flag decides whether closing asks for
            // confirmation.
            saveButton.Enabled = saveTextBox.Text.Length > 0;
        }

        /// <summary>
        /// 壁紙レイアウトパネル上で、装飾画像を配置した画像を作成
        /// </summary>
        private Bitmap CreateDecoratedImage()
        {
            if (sourceImages.Count > 0)
            {
                Bitmap source = sourceImages[sourceImages.Count - 1];
                if (renderedImage == null)
                {
                    // With no text rendered, the top photo itself is returned, not a copy.
                    return source;
                }
                // Otherwise a copy is painted so the stack entries stay unchanged; the layer is
                // centred on the position values, and parts beyond the photo's edges are clipped.
                Bitmap dest = new Bitmap(source);
                int posX = (int)xPosUpDown.Value;
                int posY = (int)yPosUpDown.Value;

                Bitmap layer = GetDrawingBitmap(GetStampBitmap());

                // ドラッグ位置を中心にしてペイント
                Graphics g = Graphics.FromImage(dest);
                g.DrawImage(layer, new System.Drawing.Point(posX - layer.Width / 2, posY - layer.Height / 2));
                g.Dispose();

                return dest;
            }
            return null;
        }

        /// <summary>
        /// Jpeg画像を保存
        /// </summary>
        private bool CreateDecoratedImageFile(string path)
        {
            Bitmap src = CreateDecoratedImage();
            if (src != null)
            {
                try
                {
                    // The old file is removed and a new one created; title and date go into the
                    // bitmap's metadata before it is encoded as JPEG.
                    File.Delete(path);
                    using (FileStream fs = new FileStream(path, FileMode.Create))
                    {
                        DateTime saveDateTime;
                        if (photoDateTimePicker.Checked)
                        {
                            saveDateTime = photoDateTimePicker.Value;
                        }
                        else
                        {
                            // DateTime.MinValue stands for no date, the same value
                            // selectSourceImageFile checks for after reading a photo's metadata.
                            saveDateTime = DateTime.MinValue;
                        }

                        Metadata.SetTitleAndPhotoDate(src, titleTextBox.Text, saveDateTime);
                        src.Save(fs, System.Drawing.Imaging.ImageFormat.Jpeg);
                        fs.Flush();
                        fs.Close();
                        // The using block disposes the stream even if Save throws; errors are
                        // shown in a message box and the method returns false.
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return false;
        }

        /// <summary>
        /// 指定フォルダの画像数から既存画像と重ならない名前を設定
        /// </summary>
        private void SetDefaultSavePath()
        {
            // Names are the year, then two-digit month and day, then a three-digit counter from
            // 001; the first name with no JPEG in the album folder is taken, so the third file of
            // a day ends in -003. If all 999 exist, the box keeps its previous text.
            DateTime now = DateTime.Today;
            int year = now.Year;
            int month = now.Month;
            int day = now.Day;
            for (int i = 1; i < 1000; ++i)
            {
                string fileName = string.Format("{0}-{1:D2}{2:D2}-{3:D3}",
                    year, month, day, i);
                if (!File.Exists(string.Format("{0}\\{1}.jpg",
                    DecoMainForm.albumFolder, fileName)))
                {
                    saveTextBox.Text = fileName;
                    break;
                }
            }
        }

        /// <summary>
        /// 撮影日時の変更
        /// </summary>
        private void photoDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            bool isChecked = photoDateTimePicker.Checked;
            ShowHideDateTime(isChecked);
            // When the box is ticked while a suggested time is still pending, the picker takes
            // that time once and currPhotoTime is cleared, so later ticks keep whatever the user
            // set.
            if (currPhotoTime != DateTime.MinValue & isChecked)
            {
                photoDateTimePicker.Value = currPhotoTime;
                currPhotoTime = DateTime.MinValue;
            }
        }

        /// <summary>
        /// 撮影日時の表示切替
        /// </summary>
        private void ShowHideDateTime(bool bShow)
        {
            if (bShow)
            {
                // While unchecked, the picker shows a single space instead of a date.
                photoDateTimePicker.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            }
            else
            {
                photoDateTimePicker.CustomFormat = " ";
            }
        }
    }
}
