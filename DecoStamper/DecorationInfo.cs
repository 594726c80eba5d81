/*
 * Holds every setting for one text decoration: font, effect choice, speech balloon, shadow, blur,
 * glow, relief, reflection, text transformation, and two TextBrushInfo values for the text fill
 * and the area around it. The parameterless constructor fills in a complete default set. The copy
 * constructor takes each field from another instance and builds its two brush infos through
 * TextBrushInfo's own constructor. All fields are public and set directly, and nothing in this
 * class checks their ranges.
 */
using System;
using System.Linq;
using System.Windows.Media;

namespace DecoStamper
{
    /// <summary>
    /// 文字飾り情報
    /// </summary>
    public class DecorationInfo
    {
        // fontFamily               フォントファミリー
        // fontSize                 フォントサイズ
        // fontWeight               フォントの太さ
        // edgeWidth                縁取りの幅 (0で縁取り無し)
        // italicDepth              書体をイタリック風にする(0で無効)
        // enableEmoji              絵文字を表示するかどうか
        // effect                   効果
        // balloonMargin            ふきだしサイズ調整
        // balloonRound             ふきだしの角を丸くする
        // balloonBrushColor        ふきだし背景色
        // balloonPenColor          ふきだし枠線色
        // balloonPenThickness      ふきだし枠線の太さ (0で枠線を表示しない)
        // balloonDirection         ふきだしのしっぽの方向
        // balloonArrowLength       ふきだしのしっぽの長さ
        // shadowDepth              シャドウのずれ深さ
        // shadowBlurRadius         シャドウのぼかし幅
        // shadowDirection          シャドウのずれ方向
        // shadowOpacity            シャドウの不透明度
        // shadowColor              シャドウの色
        // blurBlurRadius           ブラー効果のぼかし幅
        // brilliantColor           光彩の色
        // brilliantThickness       光彩の太さ
        // brilliantIntensity       光彩の強さ
        // reliefConvex             レリーフの凹凸タイプ
        // reliefThickness          レリーフの太さ
        // reliefBlur               レリーフのぼかし幅
        // reflectionRatio          反射の長さ
        // reflectionHeight         反射の高さ
        // reflectionDirection      反射の方向
        // reflectionDistance       反射の接触面までの距離
        // transformation           文字の補正
        // scaleX                   文字の横倍率
        // scaleY                   文字の縦倍率
        // projectionHorzDepth      射影変換の深さ
        // projectionVertDepth      射影変換の高さ
        // pitchHorizontal          光芒の横間隔
        // pitchVertical            光芒の縦間隔
        // circleRadius             円状に変形させる時の半径
        // circleInterval           円状に変形させる時の文字同士の間隔
        // circleCenter             円状に変形させる時の中心の角度
        // waveDirectionHorizontal  波状に変形させる時の方向
        // waveLength               波状に変形させる時の波長
        // waveHeight               波状に変形させる時の振幅
        // innerBrushInfo           文字のブラシ情報
        // edgeBrushInfo            文字の周囲のブラシ情報

        public System.Drawing.FontFamily fontFamily;
        public int fontSize;
        public System.Windows.FontWeight fontWeight;
        public int edgeWidth;
        public int italicDepth;
        public bool enableEmoji;
        /// <summary>
        /// Nothing in this class ties effect to the settings groups below; every group keeps its
        /// values whatever effect holds.
        /// </summary>
        public EffectType effect;
        public int balloonMargin;
        public int balloonRound;
        public System.Windows.Media.Color balloonBrushColor;
        public System.Windows.Media.Color balloonPenColor;
        public int balloonPenThickness;
        public int balloonDirection;
        public int balloonArrowLength;
        public int shadowDepth;
        public int shadowBlurRadius;
        public int shadowDirection;
        /// <summary>
        /// Unlike the integer shadow settings, the opacity is a double, and its default of 1.0
        /// means fully opaque.
        /// </summary>
        public double shadowOpacity;
        public System.Windows.Media.Color shadowColor;
        public int blurBlurRadius;
        public System.Windows.Media.Color brilliantColor;
        public int brilliantThickness;
        public int brilliantIntensity;
        public bool reliefConvex;
        public int reliefThickness;
        public int reliefBlur;
        public double reflectionRatio;
        public double reflectionHeight;
        public int reflectionDirection;
        public double reflectionDistance;
        /// <summary>
        /// Like effect, this choice leaves the scale, projection, pitch, circle and wave fields
        /// untouched.
        /// </summary>
        public TransformType transformation;
        public double scaleX;
        public double scaleY;
        public double projectionHorzDepth;
        public double projectionVertDepth;
        public double pitchHorizontal;
        public double pitchVertical;
        public double circleRadius;
        public double circleInterval;
        public double circleCenter;
        /// <summary>
        /// true is the default; false is the only other direction this flag can express.
        /// </summary>
        public bool waveDirectionHorizontal;
        public double waveLength;
        public double waveHeight;
        /// <summary>
        /// CreateBrush turns a TextBrushInfo into a WPF brush. This default is of the Single type,
        /// so only its centerColor reaches the brush.
        /// </summary>
        public TextBrushInfo innerBrushInfo;
        /// <summary>
        /// This default is of the Transparent type, which CreateBrush turns into a fully
        /// transparent brush and so ignores its three colors, even though edgeWidth defaults to 1.
        /// </summary>
        public TextBrushInfo edgeBrushInfo;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public DecorationInfo()
        {
            // 書体の設定
            fontFamily = new System.Drawing.FontFamily("ＭＳ Ｐゴシック");
            fontSize = 48;
            fontWeight = System.Windows.FontWeights.Normal;
            edgeWidth = 1;
            italicDepth = 0;

            // 効果
            enableEmoji = false;
            effect = EffectType.None;

            // ふきだし
            balloonMargin = 10;
            balloonRound = 0;
            balloonBrushColor = System.Windows.Media.Colors.HotPink;
            balloonPenColor = System.Windows.Media.Colors.White;
            // With a thickness of zero, the white balloonPenColor has no effect until a thickness
            // is set.
            balloonPenThickness = 0;
            balloonDirection = 225;
            balloonArrowLength = 20;

            // シャドウ
            shadowDepth = 10;
            shadowBlurRadius = 10;
            shadowDirection = 315;
            shadowOpacity = 1.0;
            shadowColor = System.Windows.Media.Colors.Black;

            // ブラー効果
            blurBlurRadius = 10;

            // 光彩
            brilliantColor = System.Windows.Media.Colors.Aqua;
            brilliantThickness = 50;
            brilliantIntensity = 5;

            // レリーフ
            reliefConvex = true;
            reliefThickness = 3;
            reliefBlur = 10;

            // 反射
            reflectionRatio = 0.4;
            reflectionHeight = 0.5;
            reflectionDirection = 20;
            reflectionDistance = 0.0;

            // 文字の補正
            transformation = TransformType.None;
            // Scale factors of 1.0 keep the text's proportions, and transformation starts as None.
            scaleX = 1.0;
            scaleY = 1.0;
            projectionHorzDepth = 0.0;
            projectionVertDepth = 0.0;
            pitchHorizontal = 1.0;
            pitchVertical = 0.0;
            circleRadius = 50.0;
            circleInterval = 10.0;
            circleCenter = 0.0;
            waveDirectionHorizontal = true;
            waveLength = 1.0;
            waveHeight = 0.5;

            // 文字の色
            innerBrushInfo = new TextBrushInfo(EnumBrushType.Single,
                System.Windows.Media.Colors.Red, System.Windows.Media.Colors.Blue, System.Windows.Media.Colors.Blue);

            // 文字の周囲の色
            edgeBrushInfo = new TextBrushInfo(EnumBrushType.Transparent,
                System.Windows.Media.Colors.Red, System.Windows.Media.Colors.Blue, System.Windows.Media.Colors.Blue);
        }

        /// <summary>
        /// インスタンスのコピーを新しいインスタンスにして返す
        /// </summary>
        /// <param name="info">コピー元</param>
        public DecorationInfo(DecorationInfo info)
        {
            // 文字の色
            innerBrushInfo = new TextBrushInfo(info.innerBrushInfo);

            // 周囲の色
            edgeBrushInfo = new TextBrushInfo(info.edgeBrushInfo);

            // info is read without a null check, so it must not be null. System.Drawing.FontFamily
            // is a class, so this copy and info share one FontFamily object, while the Color and
            // FontWeight fields are structs and are copied as values.
            this.fontFamily = info.fontFamily;
            this.fontSize = info.fontSize;
            this.fontWeight = info.fontWeight;
            this.edgeWidth = info.edgeWidth;
            this.italicDepth = info.italicDepth;
            this.enableEmoji = info.enableEmoji;
            this.effect = info.effect;
            this.balloonMargin = info.balloonMargin;
            this.balloonRound = info.balloonRound;
            this.balloonBrushColor = info.balloonBrushColor;
            this.balloonPenColor = info.balloonPenColor;
            this.balloonPenThickness = info.balloonPenThickness;
            this.balloonDirection = info.balloonDirection;
            this.balloonArrowLength = info.balloonArrowLength;
            this.shadowDepth = info.shadowDepth;
            this.shadowBlurRadius = info.shadowBlurRadius;
            this.shadowDirection = info.shadowDirection;
            this.shadowOpacity = info.shadowOpacity;
            this.shadowColor = info.shadowColor;
            this.blurBlurRadius = info.blurBlurRadius;
            this.brilliantColor = info.brilliantColor;
            this.brilliantThickness = info.brilliantThickness;
            this.brilliantIntensity = info.brilliantIntensity;
            this.reliefConvex = info.reliefConvex;
            this.reliefThickness = info.reliefThickness;
            this.reliefBlur = info.reliefBlur;
            this.reflectionRatio = info.reflectionRatio;
            this.reflectionHeight = info.reflectionHeight;
            this.reflectionDirection = info.reflectionDirection;
            this.reflectionDistance = info.reflectionDistance;
            this.transformation = info.transformation;
            this.scaleX = info.scaleX;
            this.scaleY = info.scaleY;
            this.projectionHorzDepth = info.projectionHorzDepth;
            this.projectionVertDepth = info.projectionVertDepth;
            this.pitchHorizontal = info.pitchHorizontal;
            this.pitchVertical = info.pitchVertical;
            this.circleRadius = info.circleRadius;
            this.circleInterval = info.circleInterval;
            this.circleCenter = info.circleCenter;
            this.waveDirectionHorizontal = info.waveDirectionHorizontal;
            this.waveLength = info.waveLength;
            // Any field added to this class must also be copied in this constructor; otherwise a
            // copy silently holds that field's type default.
            this.waveHeight = info.waveHeight;
        }
    }
}
