/*
 * Renders text bent around a circle into a square bitmap and stamps that bitmap onto a picture.
 * WatermarkImage records the picture size and calls DrawArcText. DrawArcText sizes the font and
 * the bitmap, splits the text into lines and hands each line to DrawTextonCircle on a ring smaller
 * than the last. DrawTextonCircle places every character and calls ShowDropShadow for shadow
 * copies. The result is then placed at one anchor position, or tiled by
 * PerformArcTextRepeatToCover. ToWatermarkItem and ToArcTextWatermark move the settings to and
 * from a WatermarkItem. PictureWidth and PictureHeight must be set before drawing, because the
 * percentage font size and scaling read them.
 */
namespace IWatermarkPro
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// This class is used to Create Text Arc Watermark
    /// </summary>
    public class TextArcWatermark : Watermark
    {
        /// <summary>
        /// ArcText Picture Width
        /// </summary>
        public int PictureWidth { get; set; }

        /// <summary>
        /// TextArcText Picture Height
        /// </summary>
        public int PictureHeight { get; set; }
        
        /// <summary>
        /// ArkAngle property
        /// </summary>
        public int ArkAngle { get; set; }

        /// <summary>
        /// ArcText TextArcWatermarkText
        /// </summary>
        public string TextArcWatermarkText { get; set; }

        /// <summary>
        /// RotationAngle property
        /// </summary>
        public int RotationAngle { get; set; }

        /// <summary>
        /// ArcAngle property
        /// </summary>
        public int ArcAngle { get; set; }

        private int _radiusOfCircle = 150;

        /// <summary>
        /// RadiusOfCircle property
        /// </summary>
        public int RadiusOfCircle { get; set; }

        /// <summary>
        /// TextInvert property
        /// </summary>
        public bool TextInvert { get; set; }

        /// <summary>
        /// Chooses which picture side, if any, DrawArcText fits the font to; when it is None the
        /// size comes from LocationUnit alone.
        /// </summary>
        public WatermarkItem.ScaleOrientations scaleOrientations = new WatermarkItem.ScaleOrientations();

        /// <summary>
        /// AutoRadius property
        /// </summary>
        public bool AutoRadius { get; set; }

        /// <summary>
        /// ControlAddedOnEditor property
        /// </summary>
        public bool ControlAddedOnEditor { get; set; }

        private int _scalePercent = 25;
        /// <summary>
        /// Percentage of the fit-to-side size that GetScaleFactor returns. For example, 25 makes
        /// the text a quarter of the size that would span the chosen side.
        /// </summary>
        public int ScalePercent { get; set; }

        /// <summary>
        /// ActualFontSizeStored property
        /// </summary>
        public Boolean ActualFontSizeStored { get; set; }

        /// <summary>
        /// ActualFontSize property
        /// </summary>
        public float ActualFontSize { get; set; }

        /// <summary>
        /// LocationUnits property
        /// </summary>
        public WatermarkItem.LocationUnits LocationUnit { get; set; }

        /// <summary>
        /// ArcText watermark object
        /// </summary>
        public TextArcWatermark()
            : base() {

        }

        /// <summary>
        /// Creates a copy of this watermark
        /// </summary>
        public TextArcWatermark CreateCopy()
        {
            // Copies settings one by one without redrawing. Padding is set to zero rather than
            // copied.
            TextArcWatermark textarcWatermarkcopy = new TextArcWatermark();
            textarcWatermarkcopy.Text = this.Text;
            textarcWatermarkcopy.Width = this.Width ;
            textarcWatermarkcopy.Height = this.Height ;
            textarcWatermarkcopy.Padding = new Padding(0);
            textarcWatermarkcopy.BackColor = this.BackColor;
            textarcWatermarkcopy.BackGroundColor = this.BackGroundColor;
            textarcWatermarkcopy.Size = this.Size;
            textarcWatermarkcopy.font = this.font;
            textarcWatermarkcopy.RotationAngle = this.RotationAngle ;
            textarcWatermarkcopy.BorderColor = this.BorderColor;
            textarcWatermarkcopy.ForeColor = this.ForeColor;
            textarcWatermarkcopy.RotationAngle = this.RotationAngle ;
            textarcWatermarkcopy.WatermarkName = this.WatermarkName;
            textarcWatermarkcopy.AbsoluteLocationOnImage = this.AbsoluteLocationOnImage;
            textarcWatermarkcopy.LocationOnImage = this.LocationOnImage;
            textarcWatermarkcopy.LabelEffect = this.LabelEffect;
            textarcWatermarkcopy._labelWatermarkType = this._labelWatermarkType;
            textarcWatermarkcopy.Repeattocover = this.Repeattocover;
            textarcWatermarkcopy.EmbossColor = this.EmbossColor;
            textarcWatermarkcopy.DropAmount = this.DropAmount;
            textarcWatermarkcopy.Outline = this.Outline;
            textarcWatermarkcopy.Opacity = this.Opacity;
            textarcWatermarkcopy.BorderThickness = this.BorderThickness;
            textarcWatermarkcopy.BorderColor = this.BorderColor;
            textarcWatermarkcopy.ArkAngle = this.ArkAngle;
            textarcWatermarkcopy.RadiusOfCircle = this.RadiusOfCircle;
            textarcWatermarkcopy.DropShadowEnable = this.DropShadowEnable;
            textarcWatermarkcopy.DropShadow = this.DropShadow;
            textarcWatermarkcopy.DropShadowColor = this.DropShadowColor;
            textarcWatermarkcopy.DropShadowDirection = this.DropShadowDirection;
            textarcWatermarkcopy.DropShadowRadius = this.DropShadowRadius;
            textarcWatermarkcopy.DropShadowText = this.DropShadowText;
            textarcWatermarkcopy.ArkAngle = this.ArkAngle;
            textarcWatermarkcopy.TextArcWatermarkText = this.TextArcWatermarkText;
            textarcWatermarkcopy.BackgroundOpacity = BackgroundOpacity;
            textarcWatermarkcopy.RotationAngle = RotationAngle;
            textarcWatermarkcopy.ArcAngle = ArkAngle;
            textarcWatermarkcopy.RadiusOfCircle = RadiusOfCircle;
            textarcWatermarkcopy.TextInvert = TextInvert;
            textarcWatermarkcopy.AutoRadius = AutoRadius;
            // Carrying Image over lets a copy be drawn without calling DrawArcText again;
            // PerformArcTextRepeatToCover relies on this for every tile.
            textarcWatermarkcopy.Image = this.Image;
            textarcWatermarkcopy.ScalePercent = this.ScalePercent; 
            textarcWatermarkcopy.scaleOrientations = this.scaleOrientations;
            textarcWatermarkcopy.PictureWidth = this.PictureWidth;
            textarcWatermarkcopy.PictureHeight = this.PictureHeight;
            textarcWatermarkcopy.LocationUnit = this.LocationUnit;
            return textarcWatermarkcopy;
        }
        
        /// <summary>
        /// DrawTextonCircle
        /// </summary>
        private void DrawTextonCircle(System.Drawing.Graphics graphics,
            string text,
            int textheight,
            System.Drawing.Point center,
            float radius)
        {
            // A pen's stroke is centred on its path, so this full 360-degree arc paints a band one
            // line high, centred on radius. For example, radius 130 and textheight 40 paint from
            // 110 to 150 pixels out from the centre.
            Color backcolor = ApplyOpacity(BackGroundColor, BackgroundOpacity);
            System.Drawing.Pen Pen = new System.Drawing.Pen(
                    System.Drawing.Color.FromArgb(backcolor.A,
                                            backcolor.R,
                                            backcolor.G,
                                            backcolor.B),
                    textheight);

            graphics.DrawArc(Pen,
                center.X - radius, center.Y - radius,
                radius * 2, radius * 2, 0, 360);

            // Inverted glyphs are turned 180 degrees, so they grow outward from their anchor
            // instead of inward. With radius r and height h, the anchor moves from r + h/2 to r -
            // h/2, and the glyph then spans r - h/2 to r + h/2, the same band as normal text.
            if (TextInvert)
                radius -= textheight;

            Color textcolor = this.TextColor;
            //Implementation of different effects

            switch (LabelEffect)
            {
                // Effects 98 and 99 draw in the complement of TextColor: each channel is
                // subtracted from WaterMarkConstants.Rgbmax.
                case 98:
                    textcolor = Color.FromArgb(WaterMarkConstants.Rgbmax - TextColor.R,
                      WaterMarkConstants.Rgbmax - TextColor.G,
                      WaterMarkConstants.Rgbmax - TextColor.B);
                    break;

                // These cases overwrite the shadow properties on this object itself, so the values
                // outlive the draw and ToWatermarkItem saves them. The radius (100 - Opacity) / 10
                // makes ShowDropShadow's shadow opacity close to the text's. For example, Opacity
                // 70 gives 3, which gives shadow opacity 70, while Opacity 75 gives 2 by integer
                // division, which gives 80.
                case 6:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = (100 - Opacity) / 10;
                    DropShadowDirection = 315;
                    break;

                case 7:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = (100 - Opacity) / 10;
                    DropShadowDirection = 45;
                    DropShadowColor = Color.Black;
                    break;

                case 3:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = (100 - Opacity) / 10;
                    DropShadowDirection = 45;
                    DropShadowColor = Color.White;
                    break;
                // Effects 8 and 10 set only the offset and direction; DropShadowRadius and
                // DropShadowColor keep whatever they held.
                case 8:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowDirection = 330;
                    break;
                case 9:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowRadius = (100 - Opacity) / 10;
                    DropShadowDirection = 315;
                    break;
                case 10:
                    DropShadowEnable = true;
                    DropShadow = 7;
                    DropShadowDirection = 330;
                    break;
                case 99:
                    textcolor = Color.FromArgb(WaterMarkConstants.Rgbmax - TextColor.R,
                      WaterMarkConstants.Rgbmax - TextColor.G,
                      WaterMarkConstants.Rgbmax - TextColor.B);
                    break;
            }


            // seedAngle holds the first character's angle. That is always -π/2, the top of the
            // circle with y pointing down, for normal text, and 1.5π for inverted text. Dividing
            // it by 90 or by 270 respectively gives π/180 in both cases, so the offset added below
            // is ArcAngle degrees turned into radians.
            double seedAngle= 0.0f;
            bool firsttime = false;
            for (int i = 0; i < text.Length; i++)
            {
                string singlecharactertext = new string(text[i], 1);
                SizeF size = graphics.MeasureString(singlecharactertext, this.font);
                float radiusOfText = radius + size.Height / 2;
                // Characters are spread evenly around a whole turn, starting at the top. With 4
                // characters, normal text sits at -90, 0, 90 and 180 degrees, which runs clockwise
                // on screen. Inverted text counts i down from the length, so it sits at 270, 180,
                // 90 and 0 degrees, which runs the other way.
                double angle = ((float)i / (float)text.Length - 0.25) * 2 * Math.PI;
                if (TextInvert)
                    angle = ((float)(text.Length - i) / (float)text.Length - 0.25) * 2 * Math.PI;

                if(!firsttime)
                {
                    seedAngle=angle;
                    firsttime=true;
                }

                if (TextInvert)
                    angle -= (Math.Abs(seedAngle)/270)*ArcAngle;
                else
                    angle +=(Math.Abs(seedAngle)/90)*ArcAngle; 


                // Character anchors are truncated to whole pixels.
                var x = (int)(center.X + Math.Cos(angle) * radiusOfText);
                var y = (int)(center.Y + Math.Sin(angle) * radiusOfText);

                // Rotate text
                graphics.TranslateTransform(x, y);
                // Converts the angle to degrees and turns the glyph's baseline along the circle.
                // At the top, normal text comes out upright (-90 + 90 = 0) and inverted text is
                // turned 180 degrees.
                if (TextInvert)
                    graphics.RotateTransform((float)(360 * angle / (2 *Math.PI) - 90));
                else
                    graphics.RotateTransform((float)( 90 + 360 * angle / (2 * Math.PI)));

                // Draw each character

                //For Normal
                  if (LabelEffect == 1 ||
                    LabelEffect == 99)
                    {
                        //position to Zero becasuse of translate transform we have already applied.
                        if (LabelEffect == 1)
                        {
                            // For effect 1 a shadow is drawn only when DropShadowEnable is set;
                            // the 6, 7, 3 and 9 branch below always draws one. Drawing the shadow
                            // first puts the character on top.
                            if (DropShadowEnable)
                                ShowDropShadow(singlecharactertext, new System.Drawing.Point(0,0), graphics);
                        }
                                // The origin has already been translated and rotated to the
                                // character's anchor, so drawing at (0, 0) places it on the
                                // circle.
                                graphics.DrawString( singlecharactertext, this.font , new SolidBrush(ApplyOpacity(textcolor, Opacity)),0, 0);
                      
                }

                // For recessed
                  if (LabelEffect == 4 ||
                    LabelEffect == 98)
                    {
                        //position to Zero becasuse of translate transform we have already applied.
                        System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                        // Builds only the outline of the character. The point size is turned into
                        // pixels with DpiY / 72, so 12 pt at 96 dpi becomes 16 px. Style 0 is
                        // regular, and DrawPath strokes the path with a default pen without
                        // filling it.
                        gp.AddString(
                            singlecharactertext,// text to draw
                            this.font.FontFamily,  // or any other font family
                            0,      // font style (bold, italic, etc.)
                            graphics.DpiY * this.font.Size / 72,  // em size
                            new System.Drawing.Point(0, 0), // location where to draw text
                            new System.Drawing.StringFormat());  // set options here (e.g. center alignment)

                        // Draw path to screen
                        graphics.DrawPath(new System.Drawing.Pen(ApplyOpacity(textcolor, Opacity)), gp);
                    }

                  //for others 6,7,3,9
                    if (LabelEffect == 6
                    || LabelEffect == 7
                    || LabelEffect == 3
                    || LabelEffect == 9)
                    {
                        //position to Zero becasuse of translate transform we have already applied.
                        ShowDropShadow(singlecharactertext,new System.Drawing.Point(0,0), graphics);
                        // Same shadow-then-text order as effect 1, but the shadow values come from
                        // the switch above.
                        graphics.DrawString(singlecharactertext, this.font , new SolidBrush(ApplyOpacity(textcolor, Opacity)),0, 0);
                    }
                    // Effects 8 and 10 fill glyphs with the shared globalDefines.imageBrush. Its
                    // wrap mode and transform are set here on that shared object, so the change
                    // stays for any other code that uses the brush.
                    if (LabelEffect == 8 ||
                    LabelEffect == 10)
                    {
                        globalDefines.imageBrush.WrapMode = WrapMode.Tile;
                        // Scales the brush image down by fixed factors on x and y before it is
                        // tiled inside the glyph.
                        globalDefines.imageBrush.Transform = new Matrix(0.140625F,0,0,0.1875F,0,0);
                        ShowDropShadow(singlecharactertext,new System.Drawing.Point(0,0), graphics);
                        graphics.DrawString(singlecharactertext, this.font,globalDefines.imageBrush,0,0);
                    }

                // Clears the translate and rotate so the next character starts from the identity
                // transform; without this the moves would pile up. This also clears any transform
                // the caller had set on graphics.
                graphics.ResetTransform();
            }
        }

        /// <summary>
        /// Function to show Dropsahdow
        /// </summary>
        private void ShowDropShadow(string Text,System.Drawing.Point TextPosition, System.Drawing.Graphics graphics)
        {
            // Draws two faint copies of the text at two small offsets. It runs after the character
            // transform, so the offsets are in the rotated frame and the shadow turns with each
            // character.
            System.Drawing.Point position1 = new System.Drawing.Point(TextPosition.X, TextPosition.Y);
            System.Drawing.Point position2 = new System.Drawing.Point(TextPosition.X, TextPosition.Y);


            switch (DropShadowDirection)
            {
                // Direction 0 adds two vertical copies to the two horizontal ones, giving four
                // copies one pixel around the text.
                case 0:
                    position1.X += 1;
                    position2.X -= 1;
                    //Bottom
                    System.Drawing.Point positionbottom1 = new System.Drawing.Point(TextPosition.X, TextPosition.Y);
                    System.Drawing.Point positionbottom2 = new System.Drawing.Point(TextPosition.X, TextPosition.Y);
                    positionbottom1.Y -= 1;
                    positionbottom2.Y += 1;
                    graphics.DrawString(Text, this.font , new SolidBrush(ApplyOpacity(DropShadowColor, 100 - DropShadowRadius * 10)), (System.Drawing.PointF)positionbottom1);
                    graphics.DrawString(Text, this.font , new SolidBrush(ApplyOpacity(DropShadowColor, 100 - DropShadowRadius * 10)), (System.Drawing.PointF)positionbottom2);

                    break;
                case 45:
                    position1.X += 1;
                    position1.Y -= 1;
                    position2.X += 2;
                    position2.Y -= 2;
                    break;
                case 135:
                    position1.X -= 1;
                    position1.Y -= 1;
                    position2.X -= 2;
                    position2.Y -= 2;
                    break;
                case 225:
                    position1.X -= 1;
                    position1.Y += 1;
                    position2.X -= 2;
                    position2.Y += 2;
                    break;
                // For 315 and 330 both positions are equal, so one offset copy is drawn twice and
                // comes out denser. Any direction not listed leaves both copies exactly under the
                // text.
                case 315:
                    position1.X += 0;
                    position1.Y += 1;
                    position2.X += 0;
                    position2.Y += 1;
                    break;
                case 330:
                    position1.X += 1;
                    position1.Y += 3;
                    position2.X += 1;
                    position2.Y += 3;
                    break;

            }
            // The shadow opacity is 100 - DropShadowRadius * 10, so radius 3 gives 70 and radius 0
            // gives 100.
            graphics.DrawString(Text, this.font , new SolidBrush(ApplyOpacity(DropShadowColor, 100 - DropShadowRadius * 10)), (System.Drawing.PointF)position1);
            graphics.DrawString(Text, this.font , new SolidBrush(ApplyOpacity(DropShadowColor, 100 - DropShadowRadius * 10)), (System.Drawing.PointF)position2);
        }

        /// <summary>
        /// Draw ArcText
        /// </summary>
        public void DrawArcText()
        {
            // Any exception in the draw is caught below and shown in a message. Image then keeps
            // whatever it held before, and WatermarkImage carries on with it.
            try
            {
                // Empty or null text clears Image; WatermarkImage checks this to skip drawing.
                if (string.IsNullOrEmpty(TextArcWatermarkText))
                    this.Image = null;
                else
                {

                   
                    // this.font is replaced with a resized font on every call, so the first size
                    // seen is kept in ActualFontSize. All later sizes are worked out from that
                    // value, which stops repeated draws from compounding the scale.
                    if (!ActualFontSizeStored)
                    {
                        ActualFontSize = font.Size;
                        ActualFontSizeStored = true;
                    }
                    
                    
                    float fontsize = 0;
                    // Pixel units use the stored size as it is. Otherwise the size is a percentage
                    // of the smaller picture side: 5 on a 2000 x 1500 picture gives 75. A picture
                    // size of 0 gives size 0, which the Font constructor rejects with an
                    // exception.
                    if (LocationUnit.Equals(WatermarkItem.LocationUnits.Pixel))

                        fontsize = ActualFontSize;

                    else
                        fontsize = (ActualFontSize / 100) * (Math.Min(PictureWidth, PictureHeight));
                   
                    // Fitting to a picture side replaces either size above with the unscaled size
                    // times GetScaleFactor.
                    if (scaleOrientations != WatermarkItem.ScaleOrientations.None)
                        fontsize = ActualFontSize * GetScaleFactor();

                    this.font = new System.Drawing.Font(font.FontFamily,fontsize, font.Style);
                    // With AutoRadius the bitmap is a square whose side equals the measured width
                    // of the text on one line, newlines turned into spaces. The side is never less
                    // than 100. For example, text measuring 340 px wide gives a 340 x 340 bitmap.
                    if (AutoRadius)
                    {

                        this.Width=100;
                        this.Height=100;

                        // The 1 x 1 bitmap exists only to supply a Graphics for measuring.
                        System.Drawing.Bitmap textsizeBitmap = new System.Drawing.Bitmap(1, 1);
                        System.Drawing.Graphics textsizeGraphics = System.Drawing.Graphics.FromImage(textsizeBitmap);
                        string tempTextarcText=TextArcWatermarkText.Replace('\n',' ');
                        SizeF textsize = textsizeGraphics.MeasureString(tempTextarcText, font);
                       
                        if (this.Width<(int)textsize.Width)
                        {
                            this.Width = (int)textsize.Width  ;
                            this.Height = (int)textsize.Width ;  
                        }
                        
                        textsizeGraphics.Dispose();
                    }
                    else
                    {
                        // Without AutoRadius the bitmap is a square of side twice RadiusOfCircle.
                        this.Width = this.Height = RadiusOfCircle * 2 ;
                    }


                    System.Drawing.Bitmap arcBitmap = new System.Drawing.Bitmap(Width, Height);
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(arcBitmap);
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    System.Drawing.Point center = new System.Drawing.Point(this.Width / 2, this.Height / 2);
                    // The ring radius starts at half the smaller side and shrinks for each line,
                    // so later lines sit inside earlier ones.
                    int circleradius = Math.Min(Width, Height) / 2;

                    // Splitting on both \n and \r makes "\r\n" leave an empty piece. Empty pieces
                    // are skipped and do not change the radius, but they still count as indexes.
                    string[] lines = TextArcWatermarkText.Split(new char[] { '\n','\r' });

                    for (int index = 0; index < lines.Length; index++)
                    {
                        if (!string.IsNullOrEmpty(lines[index]))
                        {
                            int textheight = (int)g.MeasureString(lines[index],font ).Height;
                            // The first line moves in by half its height, so its band just touches
                            // the bitmap edge; the radius is clamped to at least 1. Later lines
                            // move in by a full height. For example, a 300 px bitmap with 40 px
                            // lines gives radius 130 (band 110 to 150) and then 90 (band 70 to
                            // 110). If the text starts with a newline, its first drawn line takes
                            // the full-height step.
                            if (index == 0)
                            {
                                circleradius += -textheight / 2;
                                if (circleradius <= 0)
                                    circleradius = 1;
                            }
                            else
                            {
                                circleradius += -textheight;
                                // A negative radius aborts the whole draw; the catch below shows
                                // the message.
                                if (circleradius < 0)
                                    throw new Exception("ArcText radius is too small to adjust text");
                            }
                            DrawTextonCircle(g,lines[index], textheight, center,circleradius);
                        }
                    }
                    g.Dispose();
                    this.Image = arcBitmap;

                }
            }
            catch (Exception ex)
            {
                // The message is a localized prefix from the resource set followed by the
                // exception text.
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", System.Threading.Thread.CurrentThread.CurrentCulture) + ex.Message);
            }
        }

        /// <summary>
        /// To convert to WatermarkItem object
        /// </summary>
        public WatermarkItem ToWatermarkItem()
        {
            // Writes the settings into a WatermarkItem; ToArcTextWatermark reads the same fields
            // back.
            WatermarkItem item = new WatermarkItem();
            item.Type = this._labelWatermarkType;
            item.Name = this.WatermarkName;
            item.Text = TextArcWatermarkText;
            item.BackgroundColor = BackGroundColor;

            // Background opacity is stored as a percentage, and the item keeps it as the colour
            // alpha from 0 to 255. For example, 50 gives 127 by integer division, and 0 gives a
            // clear background. A background that is switched off stays transparent.
            if (BackGroundColor != Color.Transparent)
            {
                int newBgOpacity = (255 * BackgroundOpacity) / 100;
                item.BackgroundColor = Color.FromArgb(newBgOpacity, BackGroundColor); ;
            }

            item.Rotation = RotationAngle;
            item.DropAmount = DropAmount;
            item.Outline = Outline;
            item.OffsetX = OffsetX;
            item.OffsetY = OffsetY;

            item.LocationUnit = WatermarkItem.LocationUnits.Percentage;
            

            item.FontName = font.Name;
            item.fontStyle = font.Style;
            // Saves the unscaled size, since font.Size holds whatever DrawArcText last computed.
            item.FontSize = ActualFontSize;
            item.ShadowColor = DropShadowColor;
            item.ShadowAngle = DropShadowDirection;
            item.ShadowBlur = DropShadowRadius;
            item.ShadowOffset = DropShadow;
            // The shadow flag is set only for a nonzero offset; otherwise it keeps the item's
            // default.
            if (DropShadow != 0)
                item.DropshadowTextOnOff = true;
            // Border thickness and repeat gap are stored times 10, and ToArcTextWatermark divides
            // both by 10, so 3 comes back as 3.
            item.BorderThickness = BorderThickness*10;
            item.BorderColor = BorderColor;
            item.location = LocationOnImage;
            item.Opacity = Opacity;
            item.Effect = LabelEffect;
            // For the inverted-colour effects the item keeps the chosen colour too: drawing
            // inverts it.
            item.TextColor = TextColor;
            item.RepeatToCoverImage = Repeattocover;
            item.RepeatToCoverGap = RepeattoCoverGap * 10;

            // Now Text Arc specific values
            if (AutoRadius)
                item.TextArcSizeToFix = AutoRadius;

            item.TextArcRadius_ios =RadiusOfCircle;
            item.TextArcAngleStart_ios = ArcAngle;
            item.TextArcOutward_ios = TextInvert;
            item.ScaleOrientation = scaleOrientations;
            item.ScalePercent = ScalePercent;
            item.LocationUnit = LocationUnit;
            

            return item;
        }

        /// <summary>
        /// To convert a watermarkitem to Arc Text Watermark
        /// </summary>
        public void ToArcTextWatermark(WatermarkItem watermarkitem)
        {
            // Loads every setting from a WatermarkItem, the reverse of ToWatermarkItem.
            _labelWatermarkType=watermarkitem.Type;
            WatermarkName = watermarkitem.Name;
            this.TextArcWatermarkText  = watermarkitem.Text ;
            this.BackGroundColor = watermarkitem.BackgroundColor;
            // The colour alpha (0 to 255) becomes a percentage by integer division: 127 gives 49.
            // A background saved at 50 therefore reloads as 49. The colour itself keeps the item's
            // alpha.
            this.BackgroundOpacity = watermarkitem.BackgroundColor.A;
            if (BackgroundOpacity != 0)
            {
                BackgroundOpacity=(100 * BackgroundOpacity )/255;
             }
            
            this.RotationAngle = watermarkitem.Rotation;
            this.DropAmount = watermarkitem.DropAmount;
            this.Outline = watermarkitem.Outline;
            this.Location = watermarkitem.LocationOnImage;
            this.LocationOnImage = watermarkitem.location;
            
            // Builds the font from the saved name, size and style; the FontFamily constructor
            // throws if no installed family has that name. DrawArcText adopts this size as
            // ActualFontSize only while ActualFontSizeStored is still false.
            this.font = new System.Drawing.Font(new FontFamily(watermarkitem.FontName), watermarkitem.FontSize, watermarkitem.fontStyle);

            this.OffsetX = watermarkitem.OffsetX;
            this.OffsetY = watermarkitem.OffsetY;
            this.DropShadowColor =watermarkitem.ShadowColor;
            this.DropShadowDirection = watermarkitem.ShadowAngle ;
            this.DropShadowRadius = watermarkitem.ShadowBlur;
            this.DropShadow = watermarkitem.ShadowOffset;;
            // A positive shadow offset turns the shadow on; zero or less leaves DropShadowEnable
            // as it was.
            if (DropShadow > 0)
                DropShadowEnable = true;
            this.BorderThickness = watermarkitem.BorderThickness/10;
            this.BorderColor = watermarkitem.BorderColor;
           
            this.Opacity = watermarkitem.Opacity;
            this.LabelEffect = watermarkitem.Effect;
            this.TextColor = watermarkitem.TextColor;
            this.Repeattocover = watermarkitem.RepeatToCoverImage;
            // Divided by 10 to undo the factor ToWatermarkItem applies.
            this.RepeattoCoverGap = watermarkitem.RepeatToCoverGap/10;

            // Now Arc Text specific values
            this.RadiusOfCircle = watermarkitem.TextArcRadius_ios;
            this.AutoRadius = watermarkitem.TextArcSizeToFix;
            this.ArcAngle = watermarkitem.TextArcAngleStart_ios;
            this.TextInvert = watermarkitem.TextArcOutward_ios;
            this.scaleOrientations = watermarkitem.ScaleOrientation;
            this.ScalePercent = watermarkitem.ScalePercent;
            this.LocationUnit = watermarkitem.LocationUnit;

        }

        /// <summary>
        /// Function to watermark the source image
        /// </summary>
        public Image WatermarkImage(Image sourceimage)
        {

            // Both sizes must be set before DrawArcText, which reads them for percentage font
            // sizes and scaling.
            this.PictureWidth = sourceimage.Width;

            this.PictureHeight = sourceimage.Height;

            DrawArcText();
            // Empty text draws nothing: the photo is returned as it is.
            if (this.Image == null)
                return sourceimage;
            int WatermarkWidth = this.Width;
            int WatermarkHeight = this.Height;
            // SetWatermarkLocation runs only when both offsets are zero, and the offsets are read
            // after it.
            if (OffsetX == 0 && OffsetY == 0)
                SetWatermarkLocation();
            float OffsetXValue = OffsetX;
            float OffsetYValue = OffsetY;
            float xval = 0.0f;
            float yval = 0.0f;


            // Offsets count inward from the nearest edges, and centred axes ignore their offset.
            // For example, Bottomright on a 1000 x 800 picture with a 300 x 300 watermark and
            // offsets 20 and 10 gives (680, 490), while topcenter gives x = 350. A watermark
            // larger than the picture gets negative values, and an unmatched LocationOnImage
            // leaves (0, 0).
            switch (LocationOnImage)
            {
                case WaterMarkConstants.TopLeft:
                    {
                        xval = OffsetXValue;
                        yval = OffsetYValue;
                        break;
                    }
                case WaterMarkConstants.topcenter:
                    {
                        yval = OffsetYValue;
                        xval = (PictureWidth - WatermarkWidth) / 2;
                        break;
                    }
                case WaterMarkConstants.Topright:
                    {
                        yval = OffsetYValue;
                        xval = PictureWidth -WatermarkWidth - OffsetXValue;
                        break;
                    }
                case WaterMarkConstants.leftcenter:
                    {
                        yval = (PictureHeight - WatermarkHeight) / 2;
                        xval = OffsetXValue;
                        break;
                    }
                case WaterMarkConstants.center:
                    {
                        yval = (PictureHeight - WatermarkHeight) / 2;
                        xval = (PictureWidth - WatermarkWidth) / 2;
                        break;
                    }
                case WaterMarkConstants.rightcenter:
                    {
                        yval = (PictureHeight - WatermarkHeight) / 2;
                        xval = PictureWidth - WatermarkWidth - OffsetXValue;
                        break;
                    }
                case WaterMarkConstants.BottomLeft:
                    {
                        yval = PictureHeight - WatermarkHeight - OffsetYValue;
                        xval =OffsetXValue;
                        break;
                    }
                case WaterMarkConstants.bottomcenter:
                    {
                        yval = PictureHeight - WatermarkHeight - OffsetYValue;
                        xval = (PictureWidth - WatermarkWidth) / 2;
                        break;

                    }
                case WaterMarkConstants.Bottomright:
                    {
                        yval = PictureHeight - WatermarkHeight - OffsetYValue;
                        xval = PictureWidth - WatermarkWidth - OffsetXValue;
                        break;
                    }
            }

            this.AbsoluteLocationOnImage = new Point((int)xval, (int)yval);
            this.Location = AbsoluteLocationOnImage;
            // Both branches draw straight onto sourceimage, so the caller's picture is changed and
            // returned as the same object. Tiling starts from (0, 0) and does not use the computed
            // location.
            if (Repeattocover == true)
                sourceimage = PerformArcTextRepeatToCover(this, sourceimage);

            else
            {
                Graphics gImg = Graphics.FromImage(sourceimage);
                gImg.DrawImage(this.Image, this.Location.X, this.Location.Y, this.Width, this.Height);
                gImg.Dispose();
            }
            return sourceimage;
        }

        /// <summary>
        /// Function to perform Repeat to cover
        /// </summary>
        private Image PerformArcTextRepeatToCover(TextArcWatermark textarcwatermark, Image sourceImage)
        {


            // Tiles the watermark from the top-left corner, stepping by its size plus five times
            // RepeattoCoverGap on each axis. The limits reach one watermark past the picture so
            // the edges are covered. For example, a 1000 px width, a 300 px watermark and gap 2
            // give a step of 310 and columns at 0, 310, 620, 930 and 1240.
            int width = textarcwatermark.Width;
            int height = textarcwatermark.Height;
            int xoffset = 0;
            int yoffset = 0;
            int imagewidth = sourceImage.Width+width ;
            int imageheight = sourceImage.Height+height;
            width += (textarcwatermark.RepeattoCoverGap*5);
            height += (textarcwatermark.RepeattoCoverGap*5);

            Graphics gImg = Graphics.FromImage(sourceImage);

            for (int j = yoffset; j <= imageheight; j += height)
            {
                for (int i = xoffset; i <= imagewidth; i += width)
                {
                    TextArcWatermark copytextwatermark = textarcwatermark.CreateCopy();
                    copytextwatermark.Location = new Point(i, j);
                    // Every tile draws the Image carried over by CreateCopy, so all tiles show the
                    // same rendering.
                    gImg.DrawImage(copytextwatermark.Image, i, j, copytextwatermark.Width , copytextwatermark.Height );

                }
            }
            gImg.Dispose();


            return sourceImage;
        }

        /// <summary>
        /// Returns the correct scale factor for scaling the ArcText to fit to picture width or height
        /// </summary>
        private float GetScaleFactor()
        {
            // Measures the whole text, newlines included, at the unscaled size. It returns the
            // picture side divided by the matching text extent, times ScalePercent / 100. For
            // example, a 2000 px width, text 400 px wide and ScalePercent 25 give 5 x 0.25 = 1.25.
            // An orientation matched by neither case gives 0.
            float scaleValue;
            try
            {
                scaleValue = 0;

                System.Drawing.Bitmap textsizeBitmap = new System.Drawing.Bitmap(1, 1);
                System.Drawing.Graphics textsizeGraphics = System.Drawing.Graphics.FromImage(textsizeBitmap);
                SizeF textsize = textsizeGraphics.MeasureString(TextArcWatermarkText, new System.Drawing.Font(this.font.FontFamily, ActualFontSize));

                switch (scaleOrientations)
                {

                    case WatermarkItem.ScaleOrientations.Horizontal:
                        scaleValue = PictureWidth / textsize.Width;
                        break;
                    case WatermarkItem.ScaleOrientations.Vertical:
                        scaleValue = PictureHeight / textsize.Height;
                        break;
                }
                
                return scaleValue * ScalePercent / 100;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("Error", System.Threading.Thread.CurrentThread.CurrentCulture), ex.Message);
                // On an exception it shows the message and returns 1, which keeps the font at its
                // unscaled size.
                return 1;
            }
        }
    }
}
