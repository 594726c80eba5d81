/*
 * Lets the user edit one TextBrushInfo in a dialog and shows a live preview of it. Assigning
 * textBrushInfo copies its colors onto the color buttons, selects the matching brush type and
 * refreshes the controls. After that, the type combo box, the radio buttons for the color
 * positions and the color buttons write straight back into the same brush info and redraw the
 * preview. SetColorToButtons copies the settings onto the buttons, and SetColorToSetting copies
 * the buttons back into the settings. CreateBrush and CreateBrushPreviewImage are static, so they
 * turn any TextBrushInfo into a WPF brush or a preview bitmap without the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DecoStamper
{
    public partial class BrushForm : Form
    {
        // textBrushInfo         設定中のブラシ情報

        public TextBrushInfo textBrushInfo
        {
            get { return _textBrushInfo; }
            set {
                _textBrushInfo = value;
                // A brush that is already a linear gradient keeps its stored centerColor: only a
                // gradient first chosen in this dialog is seeded with lime.
                firstGradation = _textBrushInfo.brushType != EnumBrushType.GradientHorizontal &&
                    _textBrushInfo.brushType != EnumBrushType.GradientVertical;
                // Buttons are filled before the index change, so the color point radio buttons
                // it sets read the stored colors.
                SetColorToButtons();
                // Setting SelectedIndex raises brushComboBox_SelectedIndexChanged only when the
                // index actually changes, and that handler runs RefreshControls itself.
                brushTypeComboBox.SelectedIndex = (int)_textBrushInfo.brushType;
                // This refresh also covers the case where the index did not change, for example a
                // new brush info of the same type, so the controls and the preview always match
                // the assigned value.
                RefreshControls();
            }
        }
        /// <summary>
        /// Every handler reads this field without a null check, so textBrushInfo must be assigned
        /// before the user can touch any control.
        /// </summary>
        private TextBrushInfo _textBrushInfo;

        /// <summary>
        /// 初回のグラデーションかどうか
        /// </summary>
        private bool firstGradation = true;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public BrushForm()
        {
            // The combo box starts with no selection, so nothing is previewed until textBrushInfo
            // is set.
            InitializeComponent();
        }

        /// <summary>
        /// コントロール全体を再計算する
        /// </summary>
        private void RefreshControls()
        {
            // 背景色の指定位置
            SetColorPointRadioButtons();

            // 背景色のボタンの表示を設定
            SetVisibleColorButtons();

            // プレビュー
            PreviewBrush();
        }

        /// <summary>
        /// タイプ項目変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void brushComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This cast relies on the combo box items being listed in the same order as the
            // EnumBrushType values; the setter casts the other way.
            _textBrushInfo.brushType = (EnumBrushType)(((ComboBox)sender).SelectedIndex);

            if (_textBrushInfo.brushType == EnumBrushType.GradientHorizontal ||
                _textBrushInfo.brushType == EnumBrushType.GradientVertical)
            {
                // Lime is seeded only once per dialog, so switching away and back to a linear
                // gradient keeps the center color the user chose.
                if (firstGradation)
                {
                    firstGradation = false;
                    _textBrushInfo.centerColor = System.Windows.Media.Colors.Lime;
                    // The button is updated as well because RefreshControls may check
                    // pt3RadioButton, whose handler rebuilds centerColor from the button; without
                    // this line, the button's old color would overwrite the lime.
                    centerColorButton.BackColor = System.Drawing.Color.Lime;
                }
            }

            RefreshControls();
        }

        /// <summary>
        /// 色位置の変更時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorPointRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // "Both ends" leaves out the middle stop; three points bring back the center
            // button's color. The buttons always hold the settings' colors, so only that changes.
            SetColorToSetting();
            // A change of choice raises CheckedChanged on both the old and the new button, so the
            // refresh is limited to the newly checked one. Only pt3RadioButton and bothRadioButton
            // are wired here, so checking the center or radial button reaches this handler only
            // through the button it unchecks.
            if (((RadioButton)sender).Checked)
            {
                SetVisibleColorButtons();
                PreviewBrush();
            }
        }

        /// <summary>
        /// 背景色のボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorButton_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            // The dialog opens on the button's current color.
            dlg.Color = ((Button)sender).BackColor;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ((Button)sender).BackColor = dlg.Color;

                // Both of these buttons show endColor, and only one of them is visible at a time.
                // SetColorToSetting reads endColor from rightTopColorButton only, so without this
                // mirror a pick on the vertical gradient's lower button would be lost.
                if (sender == rightTopColorButton)
                {
                    leftBottomColorButton.BackColor = dlg.Color;
                }
                else if (sender == leftBottomColorButton)
                {
                    rightTopColorButton.BackColor = dlg.Color;
                }

                SetColorToSetting();
                PreviewBrush();
            }
            dlg.Dispose();
        }

        /// <summary>
        /// 色をブラシ情報から背景色のボタンに設定する
        /// </summary>
        private void SetColorToButtons()
        {
            leftTopColorButton.BackColor = WpfFormConverter.Media2DrawingColor(_textBrushInfo.startColor);
            centerColorButton.BackColor = WpfFormConverter.Media2DrawingColor(_textBrushInfo.centerColor);
            rightTopColorButton.BackColor = WpfFormConverter.Media2DrawingColor(_textBrushInfo.endColor);
            // One endColor feeds both end buttons, because which of them is visible depends on
            // whether the gradient is horizontal or vertical.
            leftBottomColorButton.BackColor = WpfFormConverter.Media2DrawingColor(_textBrushInfo.endColor);
        }

        /// <summary>
        /// 色を背景色のボタンから設定に設定する
        /// </summary>
        private void SetColorToSetting()
        {
            _textBrushInfo.startColor = WpfFormConverter.Drawing2MediaColor(leftTopColorButton.BackColor);
            // Any center color exactly equal to Colors.Transparent is read by CreateBrush as no
            // middle stop.
            _textBrushInfo.centerColor = bothRadioButton.Checked ? System.Windows.Media.Colors.Transparent :
                WpfFormConverter.Drawing2MediaColor(centerColorButton.BackColor);
            _textBrushInfo.endColor = WpfFormConverter.Drawing2MediaColor(rightTopColorButton.BackColor);
        }

        /// <summary>
        /// 色の使用位置のラジオボタンの有効・無効を切り替える
        /// </summary>
        private void SetColorPointRadioButtons()
        {
            // Forces a valid position choice for each type. Transparent and single force center,
            // radial forces radial, and linear gradients keep both ends or switch to three points.
            // Checking a radio button unchecks its group siblings and raises their CheckedChanged,
            // so this step can rewrite the settings' colors from the buttons.
            switch (_textBrushInfo.brushType)
            {
                case EnumBrushType.Transparent:
                    centerRadioButton.Checked = true;
                    centerRadioButton.Enabled = false;
                    bothRadioButton.Enabled = false;
                    pt3RadioButton.Enabled = false;
                    radialRadioButton.Enabled = false;
                    break;
                case EnumBrushType.Single:
                    centerRadioButton.Checked = true;
                    centerRadioButton.Enabled = true;
                    bothRadioButton.Enabled = false;
                    pt3RadioButton.Enabled = false;
                    radialRadioButton.Enabled = false;
                    break;
                case EnumBrushType.GradientHorizontal:
                case EnumBrushType.GradientVertical:
                    // Center and radial are invalid for a linear gradient. Both ends stays checked
                    // if it already was, so switching between horizontal and vertical keeps that
                    // choice.
                    if(centerRadioButton.Checked || radialRadioButton.Checked)
                    {
                        pt3RadioButton.Checked = true;
                    }
                    centerRadioButton.Enabled = false;
                    bothRadioButton.Enabled = true;
                    pt3RadioButton.Enabled = true;
                    radialRadioButton.Enabled = false;
                    break;
                case EnumBrushType.GradientRadial:
                    radialRadioButton.Checked = true;
                    centerRadioButton.Enabled = false;
                    bothRadioButton.Enabled = false;
                    pt3RadioButton.Enabled = false;
                    radialRadioButton.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// 色のボタンの表示を切り替える
        /// </summary>
        private void SetVisibleColorButtons()
        {
            // Shows only the buttons whose colors CreateBrush uses for each type. Single uses
            // centerColor, linear gradients use startColor, endColor and, for three points,
            // centerColor, and radial uses centerColor and startColor.
            switch (_textBrushInfo.brushType)
            {
                case EnumBrushType.Transparent:
                    leftTopColorButton.Visible = false;
                    rightTopColorButton.Visible = false;
                    leftBottomColorButton.Visible = false;
                    centerColorButton.Visible = false;
                    break;
                case EnumBrushType.Single:
                    leftTopColorButton.Visible = false;
                    rightTopColorButton.Visible = false;
                    leftBottomColorButton.Visible = false;
                    centerColorButton.Visible = true;
                    break;
                case EnumBrushType.GradientHorizontal:
                    leftTopColorButton.Visible = true;
                    rightTopColorButton.Visible = true;
                    leftBottomColorButton.Visible = false;
                    // With "both ends" chosen the center button is hidden and centerColor is
                    // Transparent, so CreateBrush leaves out the middle stop.
                    centerColorButton.Visible = pt3RadioButton.Checked;
                    break;
                // The end color moves to the lower-left button, next to where a top-to-bottom
                // gradient ends on the preview.
                case EnumBrushType.GradientVertical:
                    leftTopColorButton.Visible = true;
                    rightTopColorButton.Visible = false;
                    leftBottomColorButton.Visible = true;
                    centerColorButton.Visible = pt3RadioButton.Checked;
                    break;
                // The center button holds the color at the middle of the radial gradient, and the
                // top-left button holds the color at the rim.
                case EnumBrushType.GradientRadial:
                    leftTopColorButton.Visible = true;
                    rightTopColorButton.Visible = false;
                    leftBottomColorButton.Visible = false;
                    centerColorButton.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// ブラシのプレビュー画像を作成して表示する
        /// </summary>
        private void PreviewBrush()
        {
            // The picture box is 128 by 128, so at 96 DPI this gives a 128 by 128 pixel bitmap.
            var image = CreateBrushPreviewImage(
                new System.Windows.Rect(
                    new System.Windows.Point(0, 0), 
                    new System.Windows.Size(brushColorPictureBox.Width, brushColorPictureBox.Height)),
                _textBrushInfo);

            brushColorPictureBox.Image = WpfFormConverter.ConvertImagingToDrawing(image);
        }

        /// <summary>
        /// プレビュー用の画像を作成する
        /// </summary>
        /// <param name="rect">描画範囲</param>
        /// <param name="brushInfo">ブラシ情報</param>
        /// <returns>プレビューに使用できる画像</returns>
        public static System.Windows.Media.Imaging.BitmapSource CreateBrushPreviewImage(System.Windows.Rect rect, TextBrushInfo brushInfo)
        {
            // 描画対象
            var drawingVisual = new System.Windows.Media.DrawingVisual();
            // All drawing must happen before drawingContext.Close; the visual is rendered only
            // after that.
            var drawingContext = drawingVisual.RenderOpen();

            // 指定されたブラシで矩形を作成
            var brush = CreateBrush(brushInfo);
            // A null pen draws the fill with no outline. For Transparent the fill is invisible,
            // which is why a label is drawn below.
            drawingContext.DrawRectangle(brush, null, rect);

            // 色無しの文字
            if (brushInfo.brushType == EnumBrushType.Transparent)
            {
                // 色無し
                var colorNonetext = new System.Windows.Media.FormattedText(
                    "なし(透明)",
                    System.Globalization.CultureInfo.CurrentCulture,
                    System.Windows.FlowDirection.LeftToRight,
                    new System.Windows.Media.Typeface("Meiryo UI"),
                    11.5,
                    System.Windows.Media.Brushes.Black);

                // 文字を中央に描く
                double posLeft = (rect.Width - colorNonetext.Width) / 2;
                // For a 128-wide preview and text 60 wide, posLeft is (128 - 60) / 2 = 34.
                double posTop = (rect.Height - colorNonetext.Height) / 2;
                drawingContext.DrawText(colorNonetext, new System.Windows.Point(posLeft, posTop));
            }

            // 描画モードを終了
            drawingContext.Close();

            // 仮想キャンバスを作成
            var bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(
                (int)rect.Width, (int)rect.Height, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);

            // 仮想キャンバスに対象を描画
            bitmap.Render(drawingVisual);

            // The bitmap size truncates the rect to whole pixels, so a width of 128.7 gives 128.
            return bitmap;
        }

        /// <summary>
        /// ブラシを作成する
        /// </summary>
        /// <param name="brushInfo">ブラシ情報</param>
        /// <returns>WPFのブラシ</returns>
        public static System.Windows.Media.Brush CreateBrush(TextBrushInfo brushInfo)
        {
            // Stays null if brushType matches none of the cases.
            System.Windows.Media.Brush saveBrush = null;

            switch (brushInfo.brushType)
            {
                case EnumBrushType.Transparent:
                    // 透明
                    saveBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
                    break;

                case EnumBrushType.Single:
                    // 単色
                    saveBrush = new System.Windows.Media.SolidColorBrush(brushInfo.centerColor);
                    break;

                case EnumBrushType.GradientHorizontal:
                    // 横グラデーション作成
                    System.Windows.Media.LinearGradientBrush horizontalBrush = new System.Windows.Media.LinearGradientBrush();
                    // These points are relative to the filled area, so (0, 0.5) to (1, 0.5) runs
                    // left to right across any rectangle.
                    horizontalBrush.StartPoint = new System.Windows.Point(0, 0.5);
                    horizontalBrush.EndPoint = new System.Windows.Point(1, 0.5);
                    horizontalBrush.GradientStops.Add(
                        new System.Windows.Media.GradientStop(brushInfo.startColor, 0));
                    // With a center color the stops sit at offsets 0, 0.5 and 1; without one, only
                    // 0 and 1 remain and the two end colors blend straight across.
                    if (brushInfo.centerColor != System.Windows.Media.Colors.Transparent)
                    {
                        horizontalBrush.GradientStops.Add(
                            new System.Windows.Media.GradientStop(brushInfo.centerColor, 0.5));
                    }
                    horizontalBrush.GradientStops.Add(
                        new System.Windows.Media.GradientStop(brushInfo.endColor, 1));
                    saveBrush = horizontalBrush;
                    break;

                case EnumBrushType.GradientVertical:
                    // 縦グラデーション作成
                    System.Windows.Media.LinearGradientBrush verticalBrush = new System.Windows.Media.LinearGradientBrush();
                    // The same relative scheme runs top to bottom.
                    verticalBrush.StartPoint = new System.Windows.Point(0.5, 0);
                    verticalBrush.EndPoint = new System.Windows.Point(0.5, 1);
                    verticalBrush.GradientStops.Add(
                        new System.Windows.Media.GradientStop(brushInfo.startColor, 0));
                    if (brushInfo.centerColor != System.Windows.Media.Colors.Transparent)
                    {
                        verticalBrush.GradientStops.Add(
                            new System.Windows.Media.GradientStop(brushInfo.centerColor, 0.5));
                    }
                    verticalBrush.GradientStops.Add(
                        new System.Windows.Media.GradientStop(brushInfo.endColor, 1));
                    saveBrush = verticalBrush;
                    break;

                // This constructor places its first color at the center and its second at the rim,
                // so startColor is the rim and endColor is not used.
                case EnumBrushType.GradientRadial:
                    // 円形グラデーション作成
                    saveBrush = new System.Windows.Media.RadialGradientBrush(
                        brushInfo.centerColor, brushInfo.startColor);
                    break;
            }

            return saveBrush;
        }
    }
}
