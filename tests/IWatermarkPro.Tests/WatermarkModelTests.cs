/*
 * Tests the watermark model. It covers the .iwk4 round trip through IWKExporter and IWKParser,
 * refusal of non-XML files, where ApplyWaterMark draws each kind, text style and background alpha
 * kept through ToWatermarkItem, horizontal scaling, and tag expansion in text. xUnit makes a new
 * instance for each test, so the constructor gives every test its own XDG_CONFIG_HOME folder and
 * Dispose restores the old value and deletes the folder. Drawing is checked by comparing pixels
 * against a plain background of one colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using IWatermarkPro;
using IWatermarkPro.Watermarks;
using Xunit;

namespace IWatermarkPro.Tests
{
    // The watermark model: .iwk4 files (IWKExporter / IWKParser) and drawing (WaterMarking.ApplyWaterMark).
    // Data folder = $XDG_CONFIG_HOME/iWatermark Pro (Mono), set to a temporary folder per test.
    public class WatermarkModelTests : IDisposable
    {
        private readonly string _work = Path.Combine(Path.GetTempPath(), "wm-model-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The previous value is kept so Dispose can put it back; it may be null, which removes the
        /// variable again.
        /// </summary>
        private readonly string _oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public WatermarkModelTests()
        {
            Directory.CreateDirectory(_work);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _work);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfig);
            // Deletes recursively, which also removes watermarks and pictures the tests wrote
            // under the data folder.
            Directory.Delete(_work, true);
        }

        private static Bitmap Plain(int w, int h, Color c)
        {
            // 32-bit ARGB filled with one colour; the caller owns and disposes the bitmap.
            Bitmap b = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
            return b;
        }

        private static bool Marked(Bitmap b, Rectangle area, Color background)
        {
            // Compares exact ARGB values, so any pixel that differs counts. Right and Bottom are
            // exclusive, and the area must lie inside the bitmap or GetPixel throws.
            for (int y = area.Top; y < area.Bottom; y++)
                for (int x = area.Left; x < area.Right; x++)
                    if (b.GetPixel(x, y).ToArgb() != background.ToArgb()) return true;
            return false;
        }

        private static void AssertSameMembers(WatermarkItem expected, WatermarkItem actual, params string[] except)
        {
            // Compares every public WatermarkItem property with object.Equals, skipping the names
            // in except. A failure message names the property and shows both values.
            foreach (var p in typeof(WatermarkItem).GetProperties())
                if (Array.IndexOf(except, p.Name) < 0)
                    Assert.True(Equals(p.GetValue(expected), p.GetValue(actual)), p.Name + ": " + p.GetValue(expected) + " <> " + p.GetValue(actual));
        }

        [Fact]
        public void TextAndGraphicRoundTripThroughIwk4()
        {
            // Almost every text member is set away from its default, so the round trip checks each
            // one.
            TextWatermark text = new TextWatermark { _labelWatermarkType = WatermarkItem.WatermarkTypes.ios_TEXT, WatermarkName = "T",
                TextWatermarkText = "Line 1\nLine 2", font = new Font(FontFamily.GenericSansSerif, 18, FontStyle.Italic), ForeColor = Color.FromArgb(10, 20, 30),
                BackGroundColor = Color.Yellow, BackgroundOpacity = 40, Opacity = 70, LabelEffect = 99, LocationOnImage = 8, OffsetX = 2.5f, OffsetY = 3,
                LocationUnit = WatermarkItem.LocationUnits.Pixel, RotationAngle = 15, ScalePercent = 30, TextAlignment = ContentAlignment.MiddleRight,
                scaleOrientations = WatermarkItem.ScaleOrientations.Horizontal, Repeattocover = true, RepeattoCoverGap = 4, Padd = 6 };
            text.DrawText();

            string logo = Path.Combine(_work, "logo.png");
            using (Bitmap red = Plain(8, 6, Color.Red)) red.Save(logo, ImageFormat.Png);
            // The graphic comes from an 8x6 red PNG written just above.
            GraphicsWatermark graphic = new GraphicsWatermark { _labelWatermarkType = WatermarkItem.WatermarkTypes.ios_GRAPHIC, WatermarkName = "G",
                SourceImagePath = logo, SourceImage = Image.FromFile(logo), Opacity = 55, MakeWhiteTransparent = true, BorderCornerRadius = 3 };

            List<WatermarkItem> saved = new List<WatermarkItem> { text.ToWatermarkItem(), graphic.ToWatermarkItem() };
            string file = Path.Combine(_work, "Both.iwk4");
            Assert.True(new IWKExporter().SaveWatermarkToFile(file, saved, "Both"));
            // Disposing the image releases the lock GDI+ holds on a file opened with
            // Image.FromFile, so the logo can then be deleted.
            graphic.SourceImage.Dispose();
            File.Delete(logo);

            // The path constructor reads only the file's metadata, looked up by key. Name is the
            // name passed to SaveWatermarkToFile.
            IWKParser meta = new IWKParser(file);
            Assert.Equal("Both", meta["Name"]);
            Assert.False(meta["ReadOnly"]);
            // Items load in saved order. FileFullyQualifiedName is skipped for the graphic because
            // after loading it points to the copy restored under the watermarks folder.
            List<WatermarkItem> loaded = new IWKParser().Load(file, true);
            Assert.Equal(2, loaded.Count);
            AssertSameMembers(saved[0], loaded[0]);
            AssertSameMembers(saved[1], loaded[1], "FileFullyQualifiedName");
            // The picture comes back from the file alone, under the watermarks folder.
            Assert.Equal(globalDefines.GetWatermarkFullyQualifiedPath(saved[1].FileRelativePath), loaded[1].FileFullyQualifiedName);
            // Pixel (4,3) sits in the middle of the 8x6 picture, so it must be red.
            using (Bitmap restored = new Bitmap(loaded[1].FileFullyQualifiedName))
                Assert.Equal(Color.Red.ToArgb(), restored.GetPixel(4, 3).ToArgb());
        }

        [Fact]
        public void FileThatIsNotXmlIsRefusedWithXmlException()
        {
            string file = Path.Combine(_work, "Broken.iwk4");
            File.WriteAllText(file, "not a watermark");
            // Plain text is not XML, and the path constructor throws XmlException rather than
            // returning an empty parser.
            Assert.Throws<XmlException>(() => new IWKParser(file));
        }

        [Fact]
        public void EachKindIsDrawnWhereItBelongs()
        {
            string photo = Path.Combine(_work, "photo.jpg");
            // ApplyWaterMark takes a file path along with the bitmap; a one-byte file serves as
            // that path.
            File.WriteAllBytes(photo, new byte[] { 1 });
            // Builds a black 30-point text item at full opacity in pixel units. Only the kind and
            // the location code change between calls; the asserts show 0 as top left, 4 as centre
            // and 8 as bottom right.
            WatermarkItem Item(WatermarkItem.WatermarkTypes type, int location) => new WatermarkItem { Type = type, location = location, Opacity = 100, Effect = 1,
                Text = "WWWW", FontName = FontFamily.GenericSansSerif.Name, FontSize = 30, TextColor = Color.Black, LocationUnit = WatermarkItem.LocationUnits.Pixel };

            // Text, top left; nothing at the bottom right.
            Bitmap img = (Bitmap)WaterMarking.ApplyWaterMark(Plain(300, 200, Color.White), Item(WatermarkItem.WatermarkTypes.ios_TEXT, 0), photo);
            // On a 300x200 white picture, the top-left 150x60 area holds ink and the bottom-right
            // quarter stays white.
            Assert.True(Marked(img, new Rectangle(0, 0, 150, 60), Color.White));
            Assert.False(Marked(img, new Rectangle(150, 100, 150, 100), Color.White));

            // Arc text on a circle of radius 50 at the centre.
            WatermarkItem arc = Item(WatermarkItem.WatermarkTypes.ios_ARC_TEXT, 4);
            arc.FontSize = 14; arc.TextArcRadius_ios = 50; arc.Text = "ARC TEXT ARC TEXT";
            img = (Bitmap)WaterMarking.ApplyWaterMark(Plain(300, 200, Color.White), arc, photo);
            // A radius of 50 around the centre (150,100) lies inside the square from (100,50) to
            // (200,150); the top-left 90x40 corner stays white.
            Assert.True(Marked(img, new Rectangle(100, 50, 100, 100), Color.White));
            Assert.False(Marked(img, new Rectangle(0, 0, 90, 40), Color.White));

            // A red graphic at half opacity, bottom right.
            Directory.CreateDirectory(globalDefines.GetWatermarksFolderFullyQualifiedPath());
            // The 40x40 red picture goes into the watermarks folder, which the relative path
            // /watermarks/red.png points to.
            using (Bitmap red = Plain(40, 40, Color.Red)) red.Save(Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), "red.png"), ImageFormat.Png);
            WatermarkItem graphic = Item(WatermarkItem.WatermarkTypes.ios_GRAPHIC, 8);
            graphic.Opacity = 50; graphic.FileRelativePath = "/watermarks/red.png";
            img = (Bitmap)WaterMarking.ApplyWaterMark(Plain(300, 200, Color.White), graphic, photo);
            Color c = img.GetPixel(280, 180);
            // Red at 50% over white mixes to R = 255 and G ≈ 0.5·0 + 0.5·255 = 128. The bounds
            // allow for rounding.
            Assert.True(c.R > 240 && c.G > 100 && c.G < 160, c.ToString());
            // Everything above and left of (250,150) stays white, so the graphic lies in the
            // bottom-right corner.
            Assert.False(Marked(img, new Rectangle(0, 0, 250, 150), Color.White));

            // A QR code half the width of the picture, top left (its finder pattern is dark).
            QRCodeWatermark qr = new QRCodeWatermark { _labelWatermarkType = WatermarkItem.WatermarkTypes.ios_QR_CODE, QRCodeText = "hello", Opacity = 100,
                scaleOrientations = WatermarkItem.ScaleOrientations.Horizontal, ScalePercent = 50, LocationUnit = WatermarkItem.LocationUnits.Pixel };
            // The code is drawn before ToWatermarkItem converts it.
            qr.DrawQRCode(true);
            img = (Bitmap)WaterMarking.ApplyWaterMark(Plain(300, 200, Color.White), qr.ToWatermarkItem(), photo);
            // At 50% horizontal scale on a 300-pixel-wide photo the code is 150 pixels wide from
            // the left edge. (25,25) falls in its top-left finder pattern, and columns from 160 on
            // stay white.
            Assert.True(img.GetPixel(25, 25).R < 60);
            Assert.False(Marked(img, new Rectangle(160, 0, 140, 200), Color.White));
        }

        // Banner and arc text keep a bold font and the chosen colour of an inverted effect through
        // drawing and saving, and an empty text leaves the photo as it is.
        [Fact]
        public void BannerAndArcTextKeepStyleAndColourAndSkipAnEmptyText()
        {
            // One item feeds both the banner and the arc. Effect 99 is the inverted effect named
            // in the test's comment, and TextColor is the chosen colour that must survive.
            WatermarkItem item = new WatermarkItem { Type = WatermarkItem.WatermarkTypes.ios_BANNER_TEXT, Text = "Banner", FontName = FontFamily.GenericSansSerif.Name,
                FontSize = 20, fontStyle = FontStyle.Bold, TextColor = Color.FromArgb(200, 10, 10), Effect = 99, Opacity = 100, TextArcRadius_ios = 50,
                LocationUnit = WatermarkItem.LocationUnits.Pixel };
            BannerWatermark banner = new BannerWatermark { PictureWidth = 300, PictureHeight = 200 };
            banner.ToBannerTextWatermark(item);
            banner.DrawBanner();
            TextArcWatermark arc = new TextArcWatermark { PictureWidth = 300, PictureHeight = 200 };
            arc.ToArcTextWatermark(item);
            arc.DrawArcText();
            // Each converter is called twice, once for the style check and once for the colour
            // check.
            foreach (Func<WatermarkItem> save in new Func<WatermarkItem>[] { banner.ToWatermarkItem, arc.ToWatermarkItem })
            {
                Assert.Equal(FontStyle.Bold, save().fontStyle);
                Assert.Equal(item.TextColor.ToArgb(), save().TextColor.ToArgb());
            }

            // With empty text, WatermarkImage returns the same bitmap instance and draws nothing
            // on it.
            item.Text = string.Empty;
            banner.ToBannerTextWatermark(item);
            arc.ToArcTextWatermark(item);
            using (Bitmap photo = Plain(300, 200, Color.White))
            {
                Assert.Same(photo, banner.WatermarkImage(photo));
                Assert.Same(photo, arc.WatermarkImage(photo));
                Assert.False(Marked(photo, new Rectangle(0, 0, 300, 200), Color.White));
            }
        }

        // Arc text and banner draw a background at opacity 0 clear, and save it clear, so it stays
        // clear when the watermark is opened again; an arc text whose background was switched off
        // saves no background.
        [Fact]
        public void ABackgroundAtOpacityZeroOrSwitchedOffIsSavedClear()
        {
            // Both watermarks share one font object; a red background at opacity 0 must be saved
            // with alpha 0.
            TextArcWatermark arc = new TextArcWatermark { BackGroundColor = Color.Red, BackgroundOpacity = 0, font = new Font(FontFamily.GenericSansSerif, 12) };
            BannerWatermark banner = new BannerWatermark { BackGroundColor = Color.Red, BackgroundOpacity = 0, font = arc.font };
            foreach (WatermarkItem item in new[] { arc.ToWatermarkItem(), banner.ToWatermarkItem() })
                Assert.Equal(0, item.BackgroundColor.A);

            // A transparent background colour keeps alpha 0 even at opacity 100.
            arc.BackGroundColor = Color.Transparent;
            arc.BackgroundOpacity = 100;
            Assert.Equal(0, arc.ToWatermarkItem().BackgroundColor.A);
        }

        // Horizontal scaling takes its share of the photo's width.
        [Fact]
        public void HorizontalScaleSizesTheWatermarkByThePhotoWidth()
        {
            // A 400-pixel-wide photo at 50% gives a width of 200. The 100x50 mark keeps its 2:1
            // shape, so its height is 100.
            WatermarkItem item = new WatermarkItem { ScaleOrientation = WatermarkItem.ScaleOrientations.Horizontal, ScalePercent = 50, LocationUnit = WatermarkItem.LocationUnits.Pixel };
            using (Bitmap photo = Plain(400, 200, Color.White))
            using (Bitmap mark = Plain(100, 50, Color.Red))
            {
                Assert.Equal(new Size(200, 100), WaterMarking.GetWatermarkPosition(photo, mark, item).Size);
            }
        }

        [Fact]
        public void TagsInTextAreExpandedFromTheFile()
        {
            string photo = Path.Combine(_work, "photo.jpg");
            File.WriteAllBytes(photo, new byte[] { 1 });
            WatermarkItem item = new WatermarkItem { Type = WatermarkItem.WatermarkTypes.ios_TEXT, Text = "<file name no extension> (c) <current year>" };
            // The tag expander is an internal type, reached by its full name through reflection;
            // its static method takes the item and the photo path.
            var expand = typeof(WaterMarking).Assembly.GetType("IWatermarkPro.WatermarkTagValues").GetMethod("GetWatermarkTextString");
            Assert.Equal("photo (c) " + DateTime.Now.Year, expand.Invoke(null, new object[] { item, photo }));
        }
    }
}
