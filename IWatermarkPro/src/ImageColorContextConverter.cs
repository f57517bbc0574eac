/*
 * Records a source image's embedded color profile, GDI+ container format and color space, and
 * turns non-RGB bitmaps into 24-bit RGB so they can be drawn on. Afterwards it re-encodes the
 * edited image back into CMYK, grayscale or RGB with a matching profile.
 * LoadImageandConverttoNativeFormat must run first, because it fills the instance fields that the
 * save methods read to pick the destination pixel format and profile.
 * SaveOutputImageInNativeFormat drives the save side: it tries
 * ConvertImagetoOriginalFormatandSave, then falls back to
 * ConvertImagetoOriginalFormatandUserSelectedColorProfile, and hands the in-memory result to
 * ImageMagick to add metadata and write the file. The timestamp fields are chained across these
 * calls, so the console shows how long loading, the work in between and re-encoding each took.
 */
using MetadataExtractor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace IWatermarkPro {
    /// <summary>
    /// One instance carries a single image's color state from LoadImageandConverttoNativeFormat to
    /// the save methods. Loading another image overwrites those fields, so interleaving two images
    /// on one converter would save the first image with the second image's profile and color space.
    /// </summary>
    internal class ImageColorContextConverter : IDisposable {
        /// <summary>
        /// Profile read from the source file's first frame, or null when none could be read. When
        /// set, ConvertImagetoOriginalFormatandSave re-attaches it instead of loading a profile
        /// file.
        /// </summary>
        private ColorContext _sourceImageColorContext;
        /// <summary>
        /// Color space detected at load; it selects both the destination pixel format and which
        /// profile path applies when the image is saved.
        /// </summary>
        private ImageColorSpace _sourceImageColorSpace;
        private ImageFormat _sourceImageFormat;
        private TimeSpan _nativeConversionDuration;
        private TimeSpan _originalConversionDuration;
        private TimeSpan _processingDuration;
        /// <summary>
        /// Start of the current timed phase. It is reset at the end of each phase, so
        /// _nativeConversionDuration covers reading color info, _processingDuration covers the time
        /// between load and save, and _originalConversionDuration covers re-encoding.
        /// </summary>
        private DateTime _beforeProcessingTime;
        private DateTime _afterProcessingTime;

        public bool SelfAddedColorProfile { get; set; }

        /// <summary>
        /// Frees the GDI bitmap handle created by Bitmap.GetHbitmap, which the garbage collector
        /// does not release on its own.
        /// </summary>
        [DllImport( "gdi32.dll" )]
        public static extern bool DeleteObject( IntPtr hObject );

        /// <summary>
        /// Has an empty body: disposing the converter releases nothing and leaves the stored color
        /// context and timings in place.
        /// </summary>
        public void Dispose() {
        }

        /// <summary>
        /// get the ColorContext of the PNG/JPG/BMP/TIFF
        /// </summary>
        /// <param name="sourceImagePath"></param>
        /// <returns></returns>
        private ColorContext GetImageColorContext(string sourceImagePath) {
            Stream imageStreamSource = null;
            try {
                // The file is opened a second time, independently of the caller's Bitmap, with
                // FileShare.Read so it can be read while other readers hold it open.
                imageStreamSource = new FileStream( sourceImagePath, FileMode.Open, FileAccess.Read , FileShare.Read);
                // WPF decoding exposes embedded profiles; only the first frame is inspected, so a
                // multi-page TIFF contributes the profile of its first page only.
                BitmapFrame imageStatus = BitmapFrame.Create( imageStreamSource );
                if (imageStatus.ColorContexts != null) {
                    // Only the first profile is kept. A frame with an empty collection makes this
                    // index throw, which lands in the catch and ends in a null result, the same as
                    // a file without profiles.
                    return imageStatus.ColorContexts[0];
                }
            } catch (Exception ex) {
                LogManager.GetInstance().GoLogMessage( "Error while get image color context. Detail:\n\t" + Properties.Settings.Default.outputFolderPath + " ,Exception Details: " + ex.Message, 4 );
                LogManager.GetInstance().GoLogMessage( $"\nStackTrace ---\n{ex.StackTrace}", 4 );
            } finally {
                // Closed in finally so the file handle is released on both the success path and
                // the error path.
                imageStreamSource?.Close();
            }

            // Reached when ColorContexts is null or any exception was caught; the save methods
            // treat null as having no embedded profile.
            return null;
        }

        public ImageColorSpace GetImageColorSpace() {
            return _sourceImageColorSpace;
        }

        /// <summary>
        /// Tests run in a fixed order: the CMYK and YCCK flags, then the gray flag, then raw
        /// pixel-format values. A flagged image is therefore classified by its flags whatever its
        /// pixel format reads. Example: a JPEG flagged YCCK returns Cmyk at the first test, while
        /// an 8-bit palette PNG without those flags reaches the Indexed bit test and returns
        /// Indexed.
        /// </summary>
        private ImageColorSpace GetImageColorSpace(Bitmap bitmap) {
            var flags = (ImageFlags)bitmap.Flags;

            if (flags.HasFlag( ImageFlags.ColorSpaceCmyk ) || flags.HasFlag( ImageFlags.ColorSpaceYcck )) {
                return ImageColorSpace.Cmyk;
            }

            if (flags.HasFlag( ImageFlags.ColorSpaceGray )) {
                return ImageColorSpace.Grayscale;
            }

            // Cast to int so exact raw values can be compared and the Indexed bit tested with a
            // mask.
            var bitmapPixelFormat = (int)bitmap.PixelFormat;
            if (bitmapPixelFormat == 8207) {
                return ImageColorSpace.Cmyk;
            }

            // Any pixel format carrying the Indexed bit is reported as Indexed, since
            // Graphics.FromImage cannot draw onto such a bitmap and it must go through
            // ConvertToRGB.
            if ((bitmapPixelFormat & (int)System.Drawing.Imaging.PixelFormat.Indexed) != 0) {
                return ImageColorSpace.Indexed;
            }

            if (bitmapPixelFormat == 4100) {
                return ImageColorSpace.Grayscale;
            }

            // Everything else, including formats with alpha, counts as RGB and is later passed
            // through load unconverted.
            return ImageColorSpace.Rgb;
        }

        private ImageFormat GetImageFromat(Bitmap sourceImage) {
            // Returns the container format GDI+ recorded when decoding, such as JPEG or PNG; for a
            // Bitmap created in memory this is MemoryBmp.
            return sourceImage.RawFormat;
        }

        /// <summary>
        /// Read the source color information and convert the image to RGB when needed
        /// </summary>
        /// <param name="myBitmap"></param>
        /// <param name="sourcePath"></param>
        /// <param name="collectiveWatermarkObjects"></param>
        /// <returns></returns>
        public System.Drawing.Image LoadImageandConverttoNativeFormat(Bitmap myBitmap, string sourcePath, List<WatermarkItem> collectiveWatermarkObjects = null) {
            // Starts the first timed phase; the finally block below closes it and restarts the
            // clock for the next phase.
            _beforeProcessingTime = DateTime.Now;
            try {
                // GetImageColorContext catches its own errors, so a file without a readable
                // profile yields null here rather than reaching the catch.
                _sourceImageColorContext = GetImageColorContext( sourcePath );
                _sourceImageFormat = GetImageFromat( myBitmap );
                // These three calls fill the fields that the save methods rely on later, which is
                // why this method must run before them.
                _sourceImageColorSpace = GetImageColorSpace( myBitmap );
            } catch (Exception ex) {
                LogManager.GetInstance().GoLogMessage( "Error while converting to native color space. Detail:\n\t" + Properties.Settings.Default.outputFolderPath + " ,Exception Details: " + ex.Message, 4 );
                // The finally still runs, so the duration is logged and the clock restarted even
                // for this null result.
                return null;
            } finally {
                _afterProcessingTime = DateTime.Now;
                _nativeConversionDuration = _afterProcessingTime - _beforeProcessingTime;
                Console.WriteLine( "Duration: " + _nativeConversionDuration.TotalMilliseconds + "File: " + sourcePath );
                // Restarting here makes _processingDuration in the save methods measure the work
                // done on the image between load and save.
                _beforeProcessingTime = System.DateTime.Now;
            }

            // RGB input is returned as the same instance, so the caller keeps ownership of it.
            if (this._sourceImageColorSpace == ImageColorSpace.Rgb) {
                return myBitmap;
            }

            // Every other color space, CMYK, grayscale and indexed alike, is redrawn as 24-bit
            // RGB. ConvertToRGB disposes myBitmap, so the caller must use only the returned image
            // afterwards.
            return ConvertToRGB( myBitmap );
        }

        /// <summary>
        /// Takes ownership of bitmap: the using block disposes it once the BitmapSource is built,
        /// so callers must not use it afterwards.
        /// </summary>
        public BitmapSource CreateBitmapSourceFromBitmap(Bitmap bitmap) {
            using (bitmap) {
                // GetHbitmap allocates a GDI handle, which the finally block deletes even when the
                // interop call throws.
                IntPtr hBitmap = bitmap.GetHbitmap();
                try {
                    // The empty rectangle and default size options copy the whole bitmap at its
                    // own size, and no palette handle is passed.
                    return System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                        hBitmap,
                        IntPtr.Zero,
                        System.Windows.Int32Rect.Empty,
                        BitmapSizeOptions.FromEmptyOptions() );
                } finally {
                    DeleteObject( hBitmap );
                }
            }
        }

        /// <summary>
        /// Unlike the public overload, this one leaves bitmap undisposed and goes through an
        /// encoded copy in the target format, so the decoded frame has that format's pixel layout.
        /// Any failure while encoding or decoding returns null, while a null bitmap throws before
        /// the try.
        /// </summary>
        private BitmapSource CreateBitmapSourceFromBitmap(Bitmap bitmap, ImageFormat format) {
            if (bitmap == null)
                throw new ArgumentNullException( "bitmap" );

            using (var stream = new MemoryStream()) {
                try {
                    // For JPEG this step is already a lossy encode with default GDI+ settings,
                    // before the final encoder applies imageQuality.
                    bitmap.Save( stream, format );
                    // Rewinds so the decoder reads from the start of what was just written.
                    stream.Seek( 0, SeekOrigin.Begin );
                    var decoder = BitmapDecoder.Create(
                        stream,
                        BitmapCreateOptions.PreservePixelFormat,
                        BitmapCacheOption.OnLoad );
                    // Single throws if the decoder reports other than exactly one frame, and the
                    // catch turns that into null.
                    var source = decoder.Frames.Single();
                    // Needs to be frozen for cross-thread operations.
                    var target = new WriteableBitmap( source );
                    target.Freeze();
                    return target; // This is a WriteableBitmap
                } catch (Exception) {
                    return null;
                }
            }
        }

        /// <summary>
        /// The BitmapSource is encoded as a single-frame BMP in memory and then decoded by GDI+
        /// into a Bitmap.
        /// </summary>
        public Bitmap CreateBitmapFromBitmapSource(BitmapSource bitmapSource) {
            Bitmap tempBitmap;
            using (MemoryStream outStream = new MemoryStream()) {
                var encoder = new BmpBitmapEncoder();
                encoder.Frames.Add( BitmapFrame.Create( bitmapSource ) );
                encoder.Save( outStream );
                tempBitmap = new Bitmap( outStream );
            }

            return tempBitmap;
        }

        /// <summary>
        /// Save output image
        /// </summary>
        /// <param name="image"></param>
        /// <param name="destinationPath"></param>
        /// <param name="imageQuality"></param>
        /// <param name="format"></param>
        /// <param name="RGBProfilePath"></param>
        /// <param name="CMYKProfilePath"></param>
        /// <param name="GRAYProfilePath"></param>
        /// <returns></returns>
        public System.Drawing.Image ConvertImagetoOriginalFormatandSave
            (System.Drawing.Image image,
            string destinationPath,
            int imageQuality,
            ImageFormat format,
            string RGBProfilePath,
            string CMYKProfilePath,
            string GRAYProfilePath) {
            // Closes the phase started at the end of loading, so this duration is the time spent
            // on the image between load and save.
            _afterProcessingTime = DateTime.Now;
            _processingDuration = _afterProcessingTime - _beforeProcessingTime;
            Console.WriteLine( "Duration: " + _processingDuration.TotalMilliseconds + "File: " + destinationPath );

            _beforeProcessingTime = DateTime.Now;
            try {
                // as gives null for an Image that is not a Bitmap. The overload below then throws
                // ArgumentNullException and the catch returns null, so
                // SaveOutputImageInNativeFormat retries with the method that copies any Image into
                // a new Bitmap.
                Bitmap bitmap = image as Bitmap;

                BitmapSource tempImage = CreateBitmapSourceFromBitmap( bitmap, format );
                // The caller's image is disposed only after encoding succeeds, so a null return
                // leaves it intact for the fallback method in SaveOutputImageInNativeFormat.

                var imageConverter = new FormatConvertedBitmap();
                imageConverter.BeginInit();
                imageConverter.Source = tempImage;
                var isColorProfileSelf = false;
                var isColorProfileEmbedded = false;
                ColorContext colorContext = null;
                // An embedded source profile always wins; otherwise a profile file is loaded for
                // the detected color space when its path is non-empty. Example: a CMYK JPEG
                // without a profile, saved as JPEG with a CMYK path, gets that CMYK profile; saved
                // as PNG, it gets the RGB profile instead.
                if (this._sourceImageColorContext == null) {
                    if (this._sourceImageColorSpace == ImageColorSpace.Rgb) {
                        if (!string.IsNullOrEmpty( RGBProfilePath )) {
                            // builtin color profile for converting rgb to native color space
                            colorContext = new ColorContext( this.GetProfilePath( RGBProfilePath ) ); // to get it from the directory where the iwp is
                            isColorProfileSelf = true;
                        }
                    } else if (this._sourceImageColorSpace == ImageColorSpace.Cmyk) {
                        if (!string.IsNullOrEmpty( CMYKProfilePath )) {
                            // builtin color profile for converting cmyk to native color space
                            if (( format == ImageFormat.Png || format == ImageFormat.Bmp )) {
                                if (!string.IsNullOrEmpty( RGBProfilePath ))
                                    colorContext = new ColorContext( this.GetProfilePath( RGBProfilePath ) );
                            } else {
                                colorContext = new ColorContext( this.GetProfilePath( CMYKProfilePath ) );
                            }
                            isColorProfileSelf = true;
                        }
                    } else if (this._sourceImageColorSpace == ImageColorSpace.Grayscale) {
                        if (!string.IsNullOrEmpty( GRAYProfilePath )) {
                            // builtin color profile for converting gray to native color space
                            colorContext = new ColorContext( this.GetProfilePath( GRAYProfilePath ) ); // to get it from the directory where the iwp is
                            isColorProfileSelf = true;
                        }
                    } else if (Properties.Settings.Default.checkBoxGeneral) {
                        LogManager.GetInstance().GoLogMessage( "Error unsupported ColorSpace\n\t", 4 );
                    }
                } else {
                    // The embedded profile is reused as is, whatever color space was detected.
                    isColorProfileEmbedded = true;
                    colorContext = this._sourceImageColorContext;
                }

                System.Windows.Media.PixelFormat pixelFormat;
                // The destination pixel format restores the source color space: CMYK goes back to
                // 32-bit CMYK, grayscale to 16-bit gray, and everything else stays premultiplied
                // 32-bit BGRA.
                switch (this._sourceImageColorSpace) {
                    case ImageColorSpace.Cmyk:
                        pixelFormat = PixelFormats.Cmyk32;
                        break;
                    case ImageColorSpace.Grayscale:
                        pixelFormat = PixelFormats.Gray16;
                        break;
                    case ImageColorSpace.Rgb:
                        pixelFormat = PixelFormats.Pbgra32;
                        break;
                    case ImageColorSpace.Indexed:
                        // Indexed sources were converted to 24-bit RGB on load, so the output
                        // stays in RGB.
                        pixelFormat = PixelFormats.Pbgra32;
                        break;
                    default:
                        pixelFormat = PixelFormats.Pbgra32;
                        if (Properties.Settings.Default.checkBoxGeneral) {
                            LogManager.GetInstance().GoLogMessage( "Error unsupported ColorSpace\n\t", 4 );
                        }
                        break;
                }

                imageConverter.DestinationFormat = pixelFormat;
                // Source and DestinationFormat, set since BeginInit, take effect together here.
                imageConverter.EndInit();
                // This method only encodes into memory; removing an existing output now leaves the
                // path free for the ImageMagick write in SaveOutputImageInNativeFormat.
                if (File.Exists( destinationPath ))
                    File.Delete( destinationPath );

                MemoryStream memoryStreamOutput = new MemoryStream();
                // TIFF metadata is used for the TIFF, PNG and BMP encoders below, while JPEG
                // builds its own jpg metadata.
                var metadata = new BitmapMetadata( "tiff" );
                metadata.ApplicationName = "iWatermark Pro";
                var colorContextList = new List<ColorContext>();
                // The list holds exactly one entry, which is attached only when a profile was
                // embedded or loaded.
                colorContextList.Add( colorContext );
                if (format == ImageFormat.Jpeg) {
                    var encoder = new JpegBitmapEncoder();
                    // imageQuality goes straight to QualityLevel, which accepts 1 to 100; a value
                    // outside that range makes the setter throw, and the method returns null.
                    encoder.QualityLevel = imageQuality;
                    var metadataJpg = new BitmapMetadata( "jpg" );
                    metadataJpg.ApplicationName = "iWatermark Pro";
                    if (isColorProfileEmbedded || isColorProfileSelf) {
                        encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, metadataJpg, new ReadOnlyCollection<ColorContext>( colorContextList ) ) );
                    } else {
                        encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, metadataJpg, null ) );
                    }
                    encoder.Save( memoryStreamOutput );
                } else if (format == ImageFormat.Tiff) {
                    var encoder = new TiffBitmapEncoder();
                    if (isColorProfileEmbedded || isColorProfileSelf) {
                        encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, metadata, new ReadOnlyCollection<ColorContext>( colorContextList ) ) );
                    } else {
                        encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, metadata, null ) );
                    }
                    encoder.Save( memoryStreamOutput );
                } else if (format == ImageFormat.Png) {
                    var encoder = new PngBitmapEncoder();
                    if (isColorProfileEmbedded || isColorProfileSelf) {
                        encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, metadata, new ReadOnlyCollection<ColorContext>( colorContextList ) ) );
                    } else {
                        encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, metadata, null ) );
                    }
                    encoder.Save( memoryStreamOutput );
                } else if (format == ImageFormat.Bmp) {
                    var encoder = new BmpBitmapEncoder();
                    if (isColorProfileEmbedded || isColorProfileSelf) {
                        encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, metadata, new ReadOnlyCollection<ColorContext>( colorContextList ) ) );
                    } else {
                        encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, metadata, null ) );
                    }
                    encoder.Save( memoryStreamOutput );
                    encoder = null;
                } else {
                    if (Properties.Settings.Default.checkBoxGeneral) {
                        LogManager.GetInstance().GoLogMessage( "Error unsupported format. ", 4 );
                    }
                }

                memoryStreamOutput.Position = 0;
                var resultImage = System.Drawing.Image.FromStream( memoryStreamOutput );
                bitmap.Dispose();
                return resultImage;
            } catch (Exception ex) {
                LogManager.GetInstance().GoLogMessage( "Error while convert image to original color context. Detail:\n\t" + Properties.Settings.Default.outputFolderPath + " ,Exception Details: " + ex.Message, 4 );
                return null;
            } finally {
                // Runs on success and failure alike, so the re-encode time is logged even when
                // null is returned.
                _afterProcessingTime = DateTime.Now;
                _originalConversionDuration = _afterProcessingTime - _beforeProcessingTime;
                Console.WriteLine( "Duration: " + _originalConversionDuration.TotalMilliseconds + " File: " + destinationPath );
            }
        }

        /// <summary>
        /// Second attempt, used after ConvertImagetoOriginalFormatandSave returns null. It ignores
        /// any embedded source profile and attaches only a profile file named by the caller, chosen
        /// by the color space detected at load. It works on a copy made by new Bitmap(image), so
        /// the caller's image need not be a Bitmap and is not disposed here.
        /// </summary>
        public System.Drawing.Image ConvertImagetoOriginalFormatandUserSelectedColorProfile
            (System.Drawing.Image image,
            string destinationPath,
            int imageQuality,
            ImageFormat format,
            string RGBProfilePath,
            string CMYKProfilePath,
            string GRAYProfilePath) {
            // The clock was last restarted at the start of the first attempt's encoding, so after
            // a failed first attempt this duration includes that attempt's time.
            _afterProcessingTime = DateTime.Now;
            _processingDuration = _afterProcessingTime - _beforeProcessingTime;
            Console.WriteLine( "Duration: " + _processingDuration.TotalMilliseconds + "File: " + destinationPath );
            _beforeProcessingTime = DateTime.Now;

            try {
                BitmapSource tempImage = CreateBitmapSourceFromBitmap( new Bitmap( image ), format );
                var imageConverter = new FormatConvertedBitmap();
                imageConverter.BeginInit();
                imageConverter.Source = tempImage;
                var isColorProfileSelf = false;
                var isColorProfileEmbedded = false;
                var colorContext = new ColorContext( PixelFormats.Pbgra32 );
                ColorContext colorContext1 = null;
                // Only RGB, CMYK and grayscale are handled; an indexed source matches no branch,
                // so no profile is chosen and DestinationFormat is not set.
                if (this._sourceImageColorSpace == ImageColorSpace.Rgb) {
                    if (!string.IsNullOrEmpty( RGBProfilePath )) {
                        colorContext1 = new ColorContext( this.GetProfilePath( RGBProfilePath ) ); // to get it from the directory where the iwp is
                        isColorProfileSelf = true;
                    }
                    imageConverter.DestinationFormat = PixelFormats.Pbgra32;
                } else if (this._sourceImageColorSpace == ImageColorSpace.Cmyk) {
                    if (!string.IsNullOrEmpty( CMYKProfilePath )) {
                        // As in the first attempt, PNG and BMP output take the RGB profile for a
                        // CMYK source.
                        if (( format == ImageFormat.Png || format == ImageFormat.Bmp )) {
                            if (!string.IsNullOrEmpty( RGBProfilePath ))
                                colorContext1 = new ColorContext( this.GetProfilePath( RGBProfilePath ) );
                        } else {
                            colorContext1 = new ColorContext( this.GetProfilePath( CMYKProfilePath ) );
                        }
                        isColorProfileSelf = true;
                    }
                    imageConverter.DestinationFormat = PixelFormats.Cmyk32;
                } else if (this._sourceImageColorSpace == ImageColorSpace.Grayscale) {
                    if (!string.IsNullOrEmpty( GRAYProfilePath )) {
                        colorContext1 = new ColorContext( this.GetProfilePath( GRAYProfilePath ) ); // to get it from the directory where the iwp is
                        isColorProfileSelf = true;
                    }
                    imageConverter.DestinationFormat = PixelFormats.Gray16;
                }

                imageConverter.EndInit();

                if (File.Exists( destinationPath ))
                    File.Delete( destinationPath );

                var colorContextList = new List<ColorContext>();
                // isColorProfileEmbedded is never set in this method, so a profile is attached
                // only when a file path was loaded above.
                colorContextList.Add( colorContext1 );

                // The stream is not disposed because GDI+ reads from it for the life of the image.
                var memoryStreamOutput = new MemoryStream();
                {
                    if (format == ImageFormat.Jpeg) {
                        var encoder = new JpegBitmapEncoder();
                        encoder.QualityLevel = imageQuality;
                        var metadata = new BitmapMetadata( "jpg" );
                        metadata.ApplicationName = "iWatermark Pro";
                        if (isColorProfileEmbedded || isColorProfileSelf) {
                            encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, metadata, new ReadOnlyCollection<ColorContext>( colorContextList ) ) );
                        } else {
                            encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, metadata, null ) );
                        }
                        encoder.Save( memoryStreamOutput );
                    } else if (format == ImageFormat.Tiff) {
                        var encoder = new TiffBitmapEncoder();
                        var metadata = new BitmapMetadata( "tiff" );
                        metadata.ApplicationName = "iWatermark Pro";
                        if (isColorProfileEmbedded || isColorProfileSelf) {
                            encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, metadata, new ReadOnlyCollection<ColorContext>( colorContextList ) ) );
                        } else {
                            // Without a profile, the TIFF and PNG frames are created without
                            // metadata, so these encoders write no application name.
                            encoder.Frames.Add( BitmapFrame.Create( imageConverter ) );
                        }
                        encoder.Save( memoryStreamOutput );
                    } else if (format == ImageFormat.Png) {
                        var encoder = new PngBitmapEncoder();
                        if (isColorProfileEmbedded || isColorProfileSelf) {
                            // With a profile, the PNG and BMP frames carry the profile but null
                            // metadata.
                            encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, null, new ReadOnlyCollection<ColorContext>( colorContextList ) ) );
                        } else {
                            encoder.Frames.Add( BitmapFrame.Create( imageConverter ) );
                        }
                        encoder.Save( memoryStreamOutput );
                    } else if (format == ImageFormat.Bmp) {
                        var metadataBmp = new BitmapMetadata( "bmp" );
                        metadataBmp.ApplicationName = "iWatermark Pro";
                        var encoder = new BmpBitmapEncoder();
                        if (isColorProfileEmbedded || isColorProfileSelf) {
                            encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, null, new ReadOnlyCollection<ColorContext>( colorContextList ) ) );
                        } else {
                            // BMP metadata is attached only on this no-profile branch.
                            encoder.Frames.Add( BitmapFrame.Create( imageConverter, null, metadataBmp, null ) );
                        }
                        encoder.Save( memoryStreamOutput );
                    } else {
                        if (Properties.Settings.Default.checkBoxGeneral) {
                            LogManager.GetInstance().GoLogMessage( "Error unsupported format. ", 4 );
                        }
                    }

                    memoryStreamOutput.Position = 0;
                    return System.Drawing.Image.FromStream( memoryStreamOutput );
                }
            } catch (Exception ex) {
                LogManager.GetInstance().GoLogMessage( "Error while convert image to original color context. Detail:\n\t" + Properties.Settings.Default.outputFolderPath + " ,Exception Details: " + ex.Message, 4 );
                return null;
            } finally {
                _afterProcessingTime = DateTime.Now;
                _originalConversionDuration = _afterProcessingTime - _beforeProcessingTime;
                Console.WriteLine( "Duration: " + _originalConversionDuration.TotalMilliseconds + " File: " + destinationPath );
            }
        }

        /// <summary>
        /// Resolves name against the folder of the assembly that defines Program and returns it as
        /// a Uri for ColorContext. Path.Combine returns name unchanged when it is already rooted,
        /// so absolute profile paths are used as given.
        /// </summary>
        private Uri GetProfilePath(string name) {
            return new Uri( System.IO.Path.Combine( System.IO.Path.GetDirectoryName(Assembly.GetAssembly( typeof(Program) ).CodeBase),name));
        }

        /// <summary>
        /// Redraws the source into a new 24-bit RGB canvas. It takes ownership of myBitmap and
        /// disposes it; the returned Bitmap is an independent copy.
        /// </summary>
        private Bitmap ConvertToRGB(Bitmap myBitmap) {
            // to handled Indexed pixel format
            Bitmap rgbBitMap = new Bitmap( myBitmap.Width, myBitmap.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb );
            var graphics = Graphics.FromImage( rgbBitMap );
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            // Drawing into an explicit rectangle of the source's pixel size maps pixels one to
            // one, whereas DrawImage with only a point would scale by the source's DPI.
            System.Drawing.Rectangle bitmapRectangle = new System.Drawing.Rectangle( 0, 0, myBitmap.Width, myBitmap.Height );
            graphics.DrawImage( myBitmap, bitmapRectangle );
            // The copy is taken before the canvas is disposed below, so the returned image does
            // not depend on rgbBitMap.
            Bitmap tempBitmap = new Bitmap( rgbBitMap );
            graphics.Dispose();
            rgbBitMap.Dispose();
            // The caller's bitmap is disposed here, which is why callers of
            // LoadImageandConverttoNativeFormat must switch to the returned image.
            myBitmap.Dispose();
            return tempBitmap;
        }

        /// <summary>
        /// Convert image to original format.
        /// </summary>
        /// <param name="underProcessImage">Image object</param>
        /// <param name="sourceFilePath">file path of source image</param>
        /// <param name="outputFilePath">file path to save output</param>
        /// <param name="creationTimestamp">output creation time</param>
        /// <param name="format">output file format</param>
        /// <returns></returns>
        public bool SaveOutputImageInNativeFormat
            (System.Drawing.Image underProcessImage,
            string sourceFilePath,
            string outputFilePath,
            DateTime creationTimestamp,
            int imageQuality,
            ImageFormat format,
            string RGBProfilePath,
            string CMYKProfilePath,
            string GRAYProfilePath
           ) {
            // Any exception from conversion, metadata or writing is logged and reported as false,
            // so the caller sees only success or failure.
            try {
                var image = this.ConvertImagetoOriginalFormatandSave(
                    underProcessImage,
                    outputFilePath,
                    imageQuality,
                    format,
                    RGBProfilePath,
                    CMYKProfilePath,
                    GRAYProfilePath);
                // Null from the first attempt means it failed and left its input undisposed, so
                // the fallback can still copy it.
                if (image == null) {
                    image = this.ConvertImagetoOriginalFormatandUserSelectedColorProfile(
                        underProcessImage,
                        outputFilePath,
                        imageQuality,
                        format,
                        RGBProfilePath,
                        CMYKProfilePath,
                        GRAYProfilePath);
                    if (image == null) {
                        return false;
                    }
                }
                // From here on the converted image replaces the caller's reference; a successful
                // first attempt has already disposed the original.
                underProcessImage = image;
                utilMetaData.SetResolution( underProcessImage );

                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                // Image.FromStream decodes JPEG, TIFF, PNG and BMP data to a Bitmap, so this cast
                // gives the bitmap ImageMagick reads below.
                Bitmap tempBitmap = ( underProcessImage ) as System.Drawing.Bitmap;

                if (Properties.Settings.Default.checkBoxAddIPTCandXMPMetadataInformation) {
                    // Without the IPTC and XMP option, only the software entry below is written.
                    dictionary = utilFileIOAndImage.GetSelectedEXIFItemsList();
                }

                // Dictionary.Add throws if the selected items already hold this key, and the catch
                // then makes the whole save return false.
                dictionary.Add( "Software Used", "iWatermark Pro" );

                ImageMagick.MagickImage magikImageOutput = new ImageMagick.MagickImage();
                // ImageMagick, not the WPF encoders, writes the output file, taking its pixels
                // from the GDI+ bitmap.
                magikImageOutput.Read( tempBitmap );

                utilUtilites.updateMetaDataOutput( magikImageOutput, dictionary, format );
                magikImageOutput.Write( outputFilePath );
                magikImageOutput.Dispose();

                if (Properties.Settings.Default.checkBoxCopyInputCreationDateToOutputFile) {
                    // Applied after the write, because the file exists only once ImageMagick has
                    // created it.
                    System.IO.File.SetCreationTime( outputFilePath, creationTimestamp );
                }

                if (Properties.Settings.Default.checkBoxWritingfiles && Properties.Settings.Default.checkBoxGeneral) {
                    LogManager.GetInstance().GoLogMessage( "-->" + outputFilePath, 4 );
                }
            } catch (Exception ex) {
                LogManager.GetInstance().GoLogMessage( "Error: Save image in native color format" + ex.Message, 4 );
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// The colour space of a source bitmap, as read from its pixel format and flags.
    /// </summary>
    internal enum ImageColorSpace {
        /// <summary>
        /// Result of GetImageColorSpace when no other test matches; such sources are returned from
        /// load without being redrawn.
        /// </summary>
        Rgb,
        /// <summary>
        /// Covers both CMYK and YCCK-flagged sources, which both save attempts encode back as
        /// 32-bit CMYK.
        /// </summary>
        Cmyk,
        /// <summary>
        /// Restored as 16-bit gray by both save attempts.
        /// </summary>
        Grayscale,
        Indexed
    }
}
