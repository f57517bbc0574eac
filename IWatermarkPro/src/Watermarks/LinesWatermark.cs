/*
 * Renders a transparent overlay of straight line segments (a plus shape, a diagonal cross or both)
 * sized to a target picture, and converts its settings to and from a WatermarkItem. WatermarkImage
 * sets the picture size, then calls DrawLines. DrawLines builds a fresh bitmap and passes it to
 * DrawPlusLines and DrawCrossLines, and WatermarkImage paints the result onto the source image.
 * Both drawing helpers derive pixel gaps from the same percentage properties and from the
 * inherited colour and opacity, so those must be set before drawing. ToWatermarkItem and
 * ToLinesWatermark translate opacity between a 0–100 percentage and a 0–255 alpha.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace IWatermarkPro.Watermarks{    
public class LinesWatermark : Watermark
{
    //Lines watermark extra properties   
    public int PictureWidth { get; set; }
    public int PictureHeight { get; set; }
    public bool CreatePlusLines { get; set; }
    public bool CreateCrossLines { get; set; }
    public int LineWidth { get; set; }
    public int XMargin { get; set; }
    public int YMargin { get; set; }
    public int BorderMargin { get; set; }
    
    public void DrawLines()
    {
        try
        {
            this.BackColor = Color.Transparent;
            // The overlay takes the picture's full size, which is why the offset calculation in
            // WatermarkImage normally yields a zero position.
            this.Width = this.PictureWidth;
            this.Height = this.PictureHeight;
            // A new blank bitmap on each call starts fully transparent, so plus and cross lines
            // both land on it when both flags are set and nothing from an earlier draw survives.
            Image SourceImage = new Bitmap(this.PictureWidth, this.PictureHeight);
            if (this.CreatePlusLines == true)
            {
                DrawPlusLines(SourceImage);
            }

            if (this.CreateCrossLines == true)
            {
                this.DrawCrossLines(SourceImage);
            }

            // The new image is assigned before the old one is disposed, so the control never
            // refers to a disposed image; the identity check keeps the bitmap just installed from
            // being disposed.
            Image oldImage = this.Image;
            this.Image = SourceImage;
            if (oldImage != null && oldImage != SourceImage)
            {
                oldImage.Dispose();
            }
        }
        catch (Exception err)
        {
            // A drawing failure is shown as a localized error dialog rather than rethrown, so
            // WatermarkImage carries on with whatever Image and size were already set.
            MessageBox.Show(string.Format(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", System.Threading.Thread.CurrentThread.CurrentCulture) + " {0}", err.Message), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Function to draw PlusLines for Lines Watermarks
    /// </summary>
    /// <param name="SourceImage">Image of the watermark</param>
    

    private void DrawPlusLines(Image SourceImage)
    {
        Graphics g = Graphics.FromImage(SourceImage);
        int xMargin, yMargin;
        // Margins are percentages of half the dimension: XMargin 20 on an 800-pixel width gives
        // 20*800/200 = 80, an 80-pixel gap on each side of the centre, and 100 reaches the edge.
        xMargin = (this.XMargin * this.PictureWidth) / 200;
        yMargin = (this.YMargin * this.PictureHeight) / 200;
        int inBetweenSpace = 0;

        // The border inset uses the shorter side so it is the same on all four edges: BorderMargin
        // 10 on an 800x600 picture gives 10*600/200 = 30 pixels.
        if (this.PictureWidth < this.PictureHeight)
        {
            inBetweenSpace = (this.BorderMargin * this.PictureWidth) / 200;
        }
        else
        {
            inBetweenSpace = (this.BorderMargin * this.PictureHeight) / 200;
        }

        // The pen colour carries the watermark opacity; round caps extend each segment by half the
        // line width past its end points.
        Pen p = new Pen(this.ApplyOpacity(this.BackGroundColor, this.Opacity), this.LineWidth);
        p.StartCap = LineCap.Round;
        p.EndCap = LineCap.Round;

        //upper line
        Point pt1 = new Point(SourceImage.Width / 2, inBetweenSpace);
        // Each arm runs from the inset edge toward the centre and stops short of it by the margin,
        // so the four arms leave an open gap around the centre.
        Point pt2 = new Point(SourceImage.Width / 2, (SourceImage.Height / 2) - yMargin);
        g.DrawLine(p, pt1, pt2);

        //lower line
        Point pt3 = new Point(SourceImage.Width / 2, (SourceImage.Height / 2) + yMargin);
        Point pt4 = new Point(SourceImage.Width / 2, SourceImage.Height - inBetweenSpace);
        g.DrawLine(p, pt3, pt4);

        //left line
        Point pt5 = new Point(inBetweenSpace, SourceImage.Height / 2);
        Point pt6 = new Point((SourceImage.Width / 2) - xMargin, SourceImage.Height / 2);
        g.DrawLine(p, pt5, pt6);

        //right line
        Point pt7 = new Point((SourceImage.Width / 2) + xMargin, SourceImage.Height / 2);
        Point pt8 = new Point(SourceImage.Width - inBetweenSpace, SourceImage.Height / 2);
        g.DrawLine(p, pt7, pt8);
    }

    /// <summary>
    /// Function to draw CrossLines for Lines Watermarks
    /// </summary>
    /// <param name="SourceImage">Image of the watermark</param>
    private void DrawCrossLines(Image SourceImage)
    {
        Graphics g = Graphics.FromImage(SourceImage);
        int xMargin, yMargin;
        xMargin = (this.XMargin * this.PictureWidth) / 200;
        yMargin = (this.YMargin * this.PictureHeight) / 200;
        int inBetweenSpace = 0;

        if (this.PictureWidth < this.PictureHeight)
        {
            inBetweenSpace = (this.BorderMargin * this.PictureWidth) / 200;
        }
        else
        {
            inBetweenSpace = (this.BorderMargin * this.PictureHeight) / 200;
        }

        Pen p = new Pen(this.ApplyOpacity(this.BackGroundColor, this.Opacity), this.LineWidth);
        p.StartCap = LineCap.Round;
        p.EndCap = LineCap.Round;

        //top left line
        Point pt1 = new Point(inBetweenSpace, inBetweenSpace);
        // Diagonal arms run from the inset corners to the corners of a 2*xMargin by 2*yMargin box
        // around the centre, forming an X with an open middle.
        Point pt2 = new Point((SourceImage.Width / 2) - xMargin, (SourceImage.Height / 2) - yMargin);
        g.DrawLine(p, pt1, pt2);

        //right bottom line
        Point pt3 = new Point((SourceImage.Width / 2) + xMargin, (SourceImage.Height / 2) + yMargin);
        Point pt4 = new Point(SourceImage.Width - inBetweenSpace, SourceImage.Height - inBetweenSpace);
        g.DrawLine(p, pt3, pt4);

        //top right line
        Point pt5 = new Point(this.PictureWidth - inBetweenSpace, inBetweenSpace);
        Point pt6 = new Point((SourceImage.Width / 2) + xMargin, (SourceImage.Height / 2) - yMargin);
        g.DrawLine(p, pt5, pt6);

        //bottom left line
        Point pt7 = new Point((SourceImage.Width / 2) - xMargin, (SourceImage.Height / 2) + yMargin);
        Point pt8 = new Point(inBetweenSpace, SourceImage.Height - inBetweenSpace);
        g.DrawLine(p, pt7, pt8);
    }

    public Image WatermarkImage(Image sourceimage)
    {

        // The picture size must be set before DrawLines so that the overlay matches the source
        // image.
        this.PictureWidth = sourceimage.Width;
        this.PictureHeight = sourceimage.Height;
        int WMarkImageWidth = sourceimage.Width;
        int WMarkImageHeight = sourceimage.Height;

        this.DrawLines();

        int tmpImageWidth = this.Width;

        int tmpImageHeight = this.Height;


        float PosX = this.OffsetX;
        float PosY = this.OffsetY;

        // The offset is a percentage of the free space: Xpos = OffsetX*(source width − overlay
        // width)/100, with the offset truncated to an integer first. Because DrawLines sizes the
        // overlay to the source, the free space, and with it the position, is normally zero.
        int Xpos = ((int)PosX * (WMarkImageWidth - tmpImageWidth)) / 100;
        int Ypos = ((int)PosY * (WMarkImageHeight - tmpImageHeight)) / 100;

        this.AbsoluteLocationOnImage = new Point(Xpos, Ypos);

        this.Location = this.AbsoluteLocationOnImage;


        // Draws onto the caller's image in place and returns that same object.
        Graphics canvas = Graphics.FromImage(sourceimage);
        canvas.DrawImage(this.Image, this.Location.X, this.Location.Y, this.Width, this.Height);
        canvas.Dispose();
        return sourceimage;

    }
    public WatermarkItem ToWatermarkItem()
    {
        try
        {
            WatermarkItem watermarkitem = new WatermarkItem();

            // Start and end line colours are both taken from the single background colour and are
            // kept equal.
            watermarkitem.Type = this._labelWatermarkType;
            watermarkitem.LineColorStart = this.BackGroundColor;
            watermarkitem.LineColorEnd = this.BackGroundColor;


            // The opacity percentage becomes alpha: 50 gives 255*50/100 = 127. With opacity 0 the
            // colour keeps its own alpha, while the named Transparent colour is stored with alpha
            // 0.
            if (this.BackGroundColor != Color.Transparent)
            {
                if (this.Opacity != 0)
                {
                    int alpha = (255 * this.Opacity) / 100;
                    watermarkitem.LineColorStart = Color.FromArgb(alpha, this.BackGroundColor);
                    watermarkitem.LineColorEnd = Color.FromArgb(alpha, this.BackGroundColor);
                }
            }
            else
            {
                watermarkitem.LineColorStart = Color.FromArgb(0, this.BackGroundColor);
                watermarkitem.LineColorEnd = Color.FromArgb(0, this.BackGroundColor);
            }
            watermarkitem.LineWidth = this.LineWidth;
            watermarkitem.LineHSpace = this.XMargin;
            watermarkitem.LineVSpace = this.YMargin;
            watermarkitem.LineBSpace = this.BorderMargin;
            watermarkitem.LinePlusTemplate = this.CreatePlusLines;
            watermarkitem.LineXTemplate = this.CreateCrossLines;
            watermarkitem.OffsetX = this.OffsetX;
            watermarkitem.OffsetY = this.OffsetY;
            watermarkitem.Opacity = this.Opacity;
            watermarkitem.Name = this.WatermarkName;
            return watermarkitem;
        }
        catch (Exception ex)
        {
            LogManager logManager = LogManager.GetInstance();
            logManager.GoLogMessage("Error while converting from watermarkitem to TextWatermark. Error detail is:\n\t" + ex.Message, 9);

            // Failures are logged and null is returned, so callers must check the result.
            return null;
        }
    }
    public void ToLinesWatermark(WatermarkItem watermarkitem)
    {
        try
        {
            this._labelWatermarkType = watermarkitem.Type;
            // Alpha is mapped back to a percentage: alpha 127 gives 100*127/255 = 49, so a stored
            // opacity of 50 comes back as 49 because both directions use integer division.
            this.BackGroundColor = Color.FromArgb(watermarkitem.LineColorStart.A, watermarkitem.LineColorStart);
            this.Opacity = watermarkitem.LineColorStart.A;

            if (this.Opacity != 0)
            {
                this.Opacity = 100 * this.Opacity / 255;
            }

            // A colour with Transparent's RGB is swapped for the named Color.Transparent, because
            // System.Drawing colour equality also compares the name and ToWatermarkItem tests
            // against Color.Transparent.
            if (this.BackGroundColor.R == Color.Transparent.R && this.BackGroundColor.G == Color.Transparent.G && this.BackGroundColor.B == Color.Transparent.B && this.BackgroundOpacity == Color.Transparent.A)
            {
                this.BackGroundColor = Color.Transparent;
                this.Opacity = 0;
            }

            // Width and spacing values are cast to int, dropping any fractional part.
            this.LineWidth = (int)watermarkitem.LineWidth;
            this.XMargin = (int)watermarkitem.LineHSpace;
            this.YMargin = (int)watermarkitem.LineVSpace;
            this.BorderMargin = (int)watermarkitem.LineBSpace;
            this.CreatePlusLines = watermarkitem.LinePlusTemplate;
            this.CreateCrossLines = watermarkitem.LineXTemplate;
            this.WatermarkName = watermarkitem.Name;
        }
        catch (Exception ex)
        {
            LogManager logManager = LogManager.GetInstance();

            logManager.GoLogMessage("Error while converting from watermarkitem to TextWatermark. Error detail is:\n\t" + ex.Message, 9);
        }
    }
}
}
