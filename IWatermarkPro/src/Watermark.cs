/*
 * Describes one watermark as a Windows Forms PictureBox. It holds the watermark's text and
 * background colours, a name that tells watermarks apart, a position code with offsets, effect
 * settings such as emboss, border and drop shadow, and a font. ApplyOpacity scales a colour's own
 * alpha by a percentage. SetWatermarkLocation reads LocationOnImage and sets both offsets to zero
 * for every one of the nine position codes. For any other value it leaves the offsets unchanged,
 * so LocationOnImage must be set before that call.
 */
using ImageMagick;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IWatermarkPro
{
    public class Watermark : PictureBox
    {
        public Color TextColor { get; set; }
        public Color BackGroundColor { get; set; }

        //**************Misc *****************
        /// <summary>
        /// In order to distinguish watermarks from each other,we need names,
        /// or Ids for each of them.In this version we use names!
        /// </summary>
        public String WatermarkName { get; set; }

        public Point AbsoluteLocationOnImage { get; set; }

        //****************Paddings*******************
        public int LocationOnImage { get; set; }
        public float OffsetX { get; set; }
        public float OffsetY { get; set; }
        public float padding { get; set; }

        //***********************Wetermark Types**************
        public  WatermarkItem.WatermarkTypes _labelWatermarkType;

        //*************Effects********************
        public Int32 LabelEffect { get; set; }
        public Boolean Repeattocover { get; set; }
        public int RepeattoCoverGap { get; set; }

        //Emboss
        public Color EmbossColor { get; set; }
        public int DropAmount { get; set; }

        //DropShadow
        public Boolean Outline { get; set; }
        public int Opacity { get; set; }
        public int BorderThickness { get; set; }
        public Color BorderColor { get; set; }
        
        //extra
        public Boolean DropShadowEnable { get; set; }
        public Int32 DropShadow { get; set; }
        public Color DropShadowColor { get; set; }
        public Int32 DropShadowDirection { get; set; }
        public Int32 DropShadowRadius { get; set; }
        public Int32 DropShadowText { get; set; }
        public Int32 BackgroundOpacity { get; set; }

        //*****************Font*********************
        public Font font;

        //****************Functions*****************
        protected Color ApplyOpacity(Color color, Int32 opacity)
        {
            // A fully transparent colour or zero opacity returns alpha 0 at once, and the colour's
            // RGB channels are kept.
            if (color.A == 0 || opacity == 0)
            {
                return Color.FromArgb(0, color);
            }

            // Scales the existing alpha to a fraction from 0 to 1.
            float alpha1 = color.A / (float)255;

            // This is integer arithmetic that truncates before the cast, so opacity 50 gives 127.
            // Opacity must stay within 0..100, because Color.FromArgb throws for an alpha outside
            // 0..255.
            float alpha2 = (float)(255 * opacity / 100);//int
            // The two are multiplied and truncated, so alpha 128 at opacity 50 gives 128/255 × 127
            // ≈ 63.7, which becomes 63.
            return Color.FromArgb((int)(alpha1 * alpha2), color);
        }

        public void SetWatermarkLocation()
        {
            // The cases match WaterMarkConstants position codes. An unmatched value falls through
            // with no default, so OffsetX and OffsetY keep their previous values.
            switch (LocationOnImage)
            {
                case WaterMarkConstants.TopLeft:  //Top Left

                    OffsetX = 0f;
                    OffsetY = 0f;
                    break;

                case WaterMarkConstants.topcenter: //Top Center
                    OffsetX = 0f;
                    OffsetY = 0f;
                    break;

                case WaterMarkConstants.Topright: //Top Right
                    OffsetX = 0f;
                    OffsetY = 0f;
                    break;

                case WaterMarkConstants.leftcenter: //Center Left
                    OffsetX = 0f;
                    OffsetY = 0f;
                    break;

                case WaterMarkConstants.center: //Center
                    OffsetX = 0f;
                    OffsetY = 0f;
                    break;

                case WaterMarkConstants.rightcenter:  //Center Right
                    OffsetX = 0f;
                    OffsetY = 0f;
                    break;

                case WaterMarkConstants.BottomLeft: //Bottom Left
                    OffsetX = 0f;
                    OffsetY = 0f;
                    break;

                case WaterMarkConstants.bottomcenter: //Bottom Center
                    OffsetX = 0f;
                    OffsetY = 0f;
                    break;

                case WaterMarkConstants.Bottomright: //Bottom Right
                    OffsetX = 0f;
                    OffsetY = 0f;
                    break;
            }

        }
    }
}
