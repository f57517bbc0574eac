/*
 * Rebuilds a watermarked System.Drawing image as an ImageMagick image so it can be written out
 * with the source file's format, colour space and ICC profile restored. Before converting, a
 * caller fills in the source properties: profile, format, colour space and the self-added flag.
 * SaveOutputImageInNativeFormat runs ConvertImagetoOriginalColorSpaceAndSave, which picks the
 * output format, applies colorProfileAdjustments, attaches metadata and hands the image to
 * setImageDensity for the final write. ConvertImagetoOriginalColorSpace restores profiles on a
 * file already on disk, and addColorProfileToImage does the same in memory for previews. The
 * timing fields are shared across calls: each conversion measures from the last restart of
 * beforeProcessingTime and then restarts it.
 */
using System;
using System.Drawing.Imaging;
using ImageMagick;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using IWatermarkPro.Properties;


namespace IWatermarkPro
{
    class ImageColorSpaceConverter : IDisposable
    {
        /// <summary>
        /// Timing state shared by both conversion methods. beforeProcessingTime is reset near the
        /// start of each conversion, so each duration spans from the previous reset to the moment
        /// it is read.
        /// </summary>
        private TimeSpan nativeConversionDuration;
        private TimeSpan originalConversionDuration;
        private TimeSpan processingDuration;
        private DateTime beforeProcessingTime;
        private DateTime afterProcessingTime;

        //Color Profile
        public ColorProfile sourceImageColorProfile { get; set; }

        //Image Format
        public MagickFormat sourceImageFormat { get; set; }

        //Image Color Space
        public ColorSpace sourceImageColorSpace { get; set; }

        //Self added Color Profile
        public bool selfAddedColorProfile { get; set; }

        /// <summary>
        /// Reopens the file at _watermarkedImagePath, sets quality and format, restores the source
        /// colour space and profiles, and overwrites that same file.
        /// </summary>
        public void ConvertImagetoOriginalColorSpace(string _watermarkedImagePath, int _imageQuality, ImageFormat _format, string RGBProfilePath = null, string CMYKProfilePath = null, string GRAYProfilePath = null)
        {
            // This first duration covers the time since the previous conversion restarted the
            // clock. The clock is then restarted for this call.
            afterProcessingTime = DateTime.Now;
            processingDuration = afterProcessingTime - beforeProcessingTime;
            Console.WriteLine("Duration: " + processingDuration.TotalMilliseconds + "File: " + _watermarkedImagePath);
            this.beforeProcessingTime = DateTime.Now;

            try
            {
                MagickImage NativeColorSpaceImage = new MagickImage(_watermarkedImagePath);
                //Added Quality of Image
                NativeColorSpaceImage.Quality = (uint)_imageQuality;
              


                // Both values print as names, so a Jpeg source saved as ImageFormat.Jpeg keeps the
                // exact source format. Otherwise the switch maps by name, and any name it does not
                // list falls back to Jpeg; for example, ImageFormat.Gif gives "Gif", which becomes
                // Jpeg.
                if (sourceImageFormat.ToString().Equals(_format.ToString()))
                {
                    NativeColorSpaceImage.Format = sourceImageFormat;
                }
                else
                {

                    switch (_format.ToString())
                    {
                        case "Jpeg":
                            NativeColorSpaceImage.Format = MagickFormat.Jpeg;
                            break;
                        case "Png":
                            NativeColorSpaceImage.Format = MagickFormat.Png;
                            break;
                        case "Tiff":
                            NativeColorSpaceImage.Format = MagickFormat.Tiff;
                            break;
                        case "Bmp":
                            NativeColorSpaceImage.Format = MagickFormat.Bmp;
                            break;
                        default:
                            NativeColorSpaceImage.Format = MagickFormat.Jpeg;
                            break;
                    }

                }


                // RGB sources get sRGB first and then their own profile when they have one. With
                // no source profile, the profile chosen in the settings is added instead.
                if (sourceImageColorSpace == ColorSpace.sRGB || sourceImageColorSpace == ColorSpace.RGB)
                {
                    NativeColorSpaceImage.SetProfile(ColorProfiles.SRGB);
                    if (this.sourceImageColorProfile != null)
                    {
                        NativeColorSpaceImage.SetProfile(this.sourceImageColorProfile);
                    }
                    else
                    {
                        NativeColorSpaceImage = this.AddUserSelectedColorProfile(NativeColorSpaceImage);
                    }

                }
                else
                {
                    // Non-RGB sources also get sRGB plus any source profile. The colour space is
                    // then switched back to the source's own.
                    NativeColorSpaceImage.SetProfile(ColorProfiles.SRGB);
                    if (this.sourceImageColorProfile != null)
                    {
                        NativeColorSpaceImage.SetProfile(this.sourceImageColorProfile);
                    }

                    NativeColorSpaceImage.ColorSpace = this.sourceImageColorSpace;

                    // For non-RGB sources the settings profile is added only when
                    // selfAddedColorProfile is set, whether or not a source profile exists.
                    if (selfAddedColorProfile == true)
                    {
                        NativeColorSpaceImage = this.AddUserSelectedColorProfile(NativeColorSpaceImage);
                    }
                }

                // Overwrites the input file in place with the converted image.
                NativeColorSpaceImage.Write(_watermarkedImagePath);
            }
            catch (MagickException magickExp)
            {

                // Magick failures are logged at level 4 and not rethrown. The finally block still
                // records the duration.
                LogManager.GetInstance().GoLogMessage("Error while converting to original color space. Detail:\n\t" + Settings.Default.outputFolderPath
                                                        + " ,Exception Details: " + magickExp.Message, 4);
            }
            finally
            {
                this.afterProcessingTime = DateTime.Now;
                this.originalConversionDuration = this.afterProcessingTime - this.beforeProcessingTime;
                Console.WriteLine("Duration: " + originalConversionDuration.TotalMilliseconds + "File: " + _watermarkedImagePath);              
            }

        }

        /// <summary>
        /// Chooses between embedding the profile chosen in the settings and keeping the source
        /// profile. When the settings-profile branch fails, the image is returned without it.
        /// </summary>
        public MagickImage colorProfileAdjustments(MagickImage magickImage, string RGBProfilePath = null, string CMYKProfilePath = null, string GRAYProfilePath = null, bool addNonDefinedProfile = false, bool removeOldAddNewProfile = false)
        {
            // && binds tighter than ||. The settings profile is therefore used when
            // addNonDefinedProfile is set and there is no source profile, or when a source profile
            // exists and removeOldAddNewProfile is set. The single & evaluates both sides but
            // gives the same truth value. Example: a source profile exists, addNonDefinedProfile
            // is true and removeOldAddNewProfile is false, so the else branch runs and the source
            // profile is kept.
            if (addNonDefinedProfile == true && this.sourceImageColorProfile == null ||  
                (this.sourceImageColorProfile != null  & removeOldAddNewProfile == true))
            {
                //this.sourceImageColorProfile is different, so now try to override the existing one
                magickImage = this.AddUserSelectedColorProfile(magickImage);
            }
            else
            {
                // When the source is kept, RGB sources just get their profile back. Other colour
                // spaces have the colour space restored before the profile is set. With no source
                // profile, only the colour space is restored.
                if(this.sourceImageColorProfile != null)
                {
                    if (this.sourceImageColorSpace == ColorSpace.sRGB || this.sourceImageColorSpace == ColorSpace.RGB)
                    {
                        magickImage.SetProfile(this.sourceImageColorProfile);

                    }
                    else
                    {
                        magickImage.ColorSpace = this.sourceImageColorSpace;
                        magickImage.SetProfile(this.sourceImageColorProfile);
                    }
                }
                else
                {
                    magickImage.ColorSpace = this.sourceImageColorSpace;
                }
                
            }

            return magickImage;
        }

        /// <summary>
        /// Embeds the profile configured in the settings for the source colour space. Only the
        /// listed formats and the CMYK, sRGB, RGB and Gray colour spaces are changed; any other
        /// image is returned as it came in, and so is the image after a MagickException.
        /// </summary>
        private MagickImage AddUserSelectedColorProfile(MagickImage image)
        {
            try
            {
                // getprofileByName turns a display name from the settings into a file path, or
                // passes the setting through unchanged when no list entry matches. The setting may
                // therefore hold either a listed name or a path.
                string profile_rgb = (this.getprofileByName(Settings.Default.ICCProfileRGB, globalDefines._profilesRGB));
                string Format=image.Format.ToString();

                // The image's format name is compared case-insensitively against these names; Jpg
                // and Jpeg are separate MagickFormat values, so both are listed. Any other format,
                // such as Pbm, skips the whole block.
                if(Format.ToLower()==MagickFormat.Jpg.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Tiff.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Eps.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Gif.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Jpeg.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Png.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Nef.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Cr2.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Psd.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Dng.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Orf.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Arw.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Raf.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Bmp.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Bmp2.ToString().ToLower() ||
                    Format.ToLower() == MagickFormat.Bmp3.ToString().ToLower())
                {
                    // CMYK and Gray set the source profile first and the settings profile last.
                    // RGB sets only the settings profile. When the resolved path is empty, that
                    // branch changes nothing.
                    if (this.sourceImageColorSpace == ColorSpace.CMYK)
                    {
                        string profile_cmyk = (this.getprofileByName(Settings.Default.ICCProfileCMYK, globalDefines._profilesCMYK));

                        if (profile_cmyk != "")
                        {
                            ColorProfile cmyk = new ColorProfile(profile_cmyk);
                            image.ColorSpace = this.sourceImageColorSpace;

                            if (this.sourceImageColorProfile != null)
                            {
                                image.SetProfile(this.sourceImageColorProfile);
                            }

                            image.SetProfile(cmyk);
                        }
                    }
                    else if (this.sourceImageColorSpace == ColorSpace.sRGB || this.sourceImageColorSpace == ColorSpace.RGB)
                    {
                        if (profile_rgb != "")
                        {
                            ColorProfile rgb = new ColorProfile(profile_rgb);
                            image.ColorSpace = this.sourceImageColorSpace;
                            image.SetProfile(rgb);
                        }
                    }
                    else if (this.sourceImageColorSpace == ColorSpace.Gray)
                    {
                        string profile_gray = (this.getprofileByName(Settings.Default.ICCProfileGray, globalDefines._profilesGRAY));
                        if (profile_gray != "")
                        {
                            ColorProfile gray = new ColorProfile(profile_gray);
                            image.ColorSpace = this.sourceImageColorSpace;


                            if (this.sourceImageColorProfile != null)
                            {
                                image.SetProfile(this.sourceImageColorProfile);
                            }

                            image.SetProfile(gray);
                        }
                    }
                }
                // The success path and the MagickException path both return the same image object.
                // If a failure comes after ColorSpace was set, the returned image is already
                // partly changed.
                return image;
            }
            catch (MagickException magickExp)
            {
                LogManager.GetInstance().GoLogMessage("Error: Adding Color Profile to Image" + magickExp.Message, 4);

            }
            return image;

        }
        /// <summary>
        /// Releases nothing itself; MagickImage instances are disposed where they are made or
        /// written.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Saves through ConvertImagetoOriginalColorSpaceAndSave, then optionally copies the
        /// input's creation time onto the output and logs the write. Any exception, including those
        /// the inner method lets through, is logged at level 4 and swallowed, so the caller is
        /// never told that a save failed.
        /// </summary>
        public void SaveOutputImageInNativeFormat(System.Drawing.Image underProcessImage, string sourceFilePath, string outputFilePath,
                                                    DateTime creationTimestamp, int _imageQuality, ImageFormat _format, string _RGBProfilePath = null, string _CMYKProfilePath = null,
                                           string _GRAYProfilePath = null, bool addNonDefinedProfile = false, bool removeOldAddNewProfile = false)
        {
            try
            {
                this.ConvertImagetoOriginalColorSpaceAndSave(outputFilePath,underProcessImage, _imageQuality, _format, _RGBProfilePath, _CMYKProfilePath, _GRAYProfilePath, addNonDefinedProfile, removeOldAddNewProfile);

                if (IWatermarkPro.Properties.Settings.Default.checkBoxCopyInputCreationDateToOutputFile)
                {
                    // Needs the output file to exist, so it runs after the save. If the save
                    // produced no file, this throws into the catch below.
                    System.IO.File.SetCreationTime(outputFilePath, creationTimestamp);
                }

                if (IWatermarkPro.Properties.Settings.Default.checkBoxWritingfiles && IWatermarkPro.Properties.Settings.Default.checkBoxGeneral)
                {
                    // Logged only when both logging options are on. The suffixes record which
                    // profile option was requested.
                    LogManager.GetInstance().GoLogMessage("-->" + outputFilePath + (addNonDefinedProfile == true ? ", add profile if not defined" : "") + ( removeOldAddNewProfile == true ? ", replaced profile" : ""), 4);
                }
            }
            catch (Exception exp)
            {
                LogManager.GetInstance().GoLogMessage("Error: Save image (src:" + sourceFilePath + ") in native color format" + exp.Message, 4);
            }
        }

        /// <summary>
        /// Copies the in-memory image into ImageMagick, sets quality and format, and restores the
        /// colour profile and metadata. setImageDensity then writes the image to
        /// _watermarkedImagePath and disposes it. Only MagickException is caught here; other
        /// exceptions go to the caller.
        /// </summary>
        public void ConvertImagetoOriginalColorSpaceAndSave(string _watermarkedImagePath, System.Drawing.Image _watermarkedImage, int _imageQuality, ImageFormat _format, string RGBProfilePath = null, string CMYKProfilePath = null, string GRAYProfilePath = null, bool addNonDefinedProfile = false, bool removeOldAddNewProfile = false)
        {
            try
            {
                afterProcessingTime = DateTime.Now;
                processingDuration = afterProcessingTime - beforeProcessingTime;
                this.beforeProcessingTime = DateTime.Now;

                MagickImage NativeColorSpaceImage = new MagickImage();
                // The as-cast gives null for any Image that is not a Bitmap, and Read is then
                // passed that null.
                var x = _watermarkedImage as Bitmap;
                NativeColorSpaceImage.Read(x as Bitmap);

                //Added Quality of Image
                NativeColorSpaceImage.Quality = (uint)_imageQuality;
                var ext = null as string;

                // With no ImageFormat, the input file's extension, dot included, picks the format.
                // With one, ImageFormat.ToString gives names such as Jpeg or Png, which the
                // undotted cases below match after ToLower.
                if (_format == null)
                {
                    ext = utilUtilites.inputExt;
                }
                else
                {
                    ext = _format.ToString();
                }
               
                // Any value not listed here leaves Format unchanged.
                switch (ext.ToLower())
                {
                    case ".jpe":
                        NativeColorSpaceImage.Format = MagickFormat.Jpe;
                        break;
                    case ".jpg":
                        NativeColorSpaceImage.Format = MagickFormat.Jpg;
                        break;
                    case "jpeg":
                    case ".jpeg":
                        NativeColorSpaceImage.Format = MagickFormat.Jpeg;
                        // Progressive output forces quality 100 and plane interlacing, overriding
                        // _imageQuality. This applies only to the jpeg and .jpeg spellings, not to
                        // .jpg or .jpe.
                        if (Settings.Default.checkBoxUseJPEGProgressive == true)
                        {
                            NativeColorSpaceImage.Quality = 100;
                            NativeColorSpaceImage.Settings.Interlace = Interlace.Plane;
                        }
                        break;
                    case "png":
                    case ".png":
                        // Turns the 0 to 100 quality scale into ImageMagick's PNG quality, whose
                        // tens digit selects the zlib level. Values below 10 become 90 and 100
                        // becomes 0; any other value is cut down to its tens and subtracted from
                        // 100. Examples: 75 gives 70 and then 30; 10 gives 90; 99 gives 90 and
                        // then 10.
                        if (_imageQuality < 10)
                        {
                            _imageQuality = 90;
                        }
                        else if (_imageQuality == 100)
                        {
                            _imageQuality = 0;
                        }
                        else
                        {
                            _imageQuality = _imageQuality / 10;
                            _imageQuality = _imageQuality * 10;
                            _imageQuality = 100 - _imageQuality;

                        }
                        NativeColorSpaceImage.Quality = (uint)_imageQuality;
                        NativeColorSpaceImage.Format = MagickFormat.Png;
                        break;
                    case "tiff":
                    case ".tiff":
                        NativeColorSpaceImage.Format = MagickFormat.Tiff;
                        break;
                    case ".tif":
                        NativeColorSpaceImage.Format = MagickFormat.Tif;
                        break;
                    case ".psd":
                        NativeColorSpaceImage.Format = MagickFormat.Psd;
                        break;
                    case ".dng":
                        NativeColorSpaceImage.Format = MagickFormat.Dng;
                        break;
                    case "bmp":
                    case ".bmp":
                        NativeColorSpaceImage.Format = MagickFormat.Bmp;
                        break;
                    case ".gif":
                        NativeColorSpaceImage.Format = MagickFormat.Gif;
                        break;

                    case ".nef":
                        NativeColorSpaceImage.Format = MagickFormat.Nef;
                        break;

                    case ".cr2":
                        NativeColorSpaceImage.Format = MagickFormat.Cr2;
                        break;

                    case ".orf":
                        NativeColorSpaceImage.Format = MagickFormat.Orf;
                        break;

                    case ".pbm":
                        NativeColorSpaceImage.Format = MagickFormat.Pbm;
                        break;

                    case ".pef":
                        NativeColorSpaceImage.Format = MagickFormat.Pef;
                        break;

                    case ".arw":
                        NativeColorSpaceImage.Format = MagickFormat.Arw;
                        break;

                    case ".dcr":
                        NativeColorSpaceImage.Format = MagickFormat.Dcr;
                        break;

                    case ".mrw":
                        NativeColorSpaceImage.Format = MagickFormat.Mrw;
                        break;


                }

                // Runs after the format is set, because AddUserSelectedColorProfile acts only on
                // the formats it lists. A .pbm output, for example, never gets the settings
                // profile.
                NativeColorSpaceImage = colorProfileAdjustments(NativeColorSpaceImage, RGBProfilePath, CMYKProfilePath, GRAYProfilePath, addNonDefinedProfile, removeOldAddNewProfile);

                Dictionary<string, string> MeatadataDict = new Dictionary<string, string>();

                if (IWatermarkPro.Properties.Settings.Default.checkBoxAddIPTCandXMPMetadataInformation == true)
                {
                    // The selected EXIF items replace the empty dictionary. If that list already
                    // holds the key "Software Used", the Add below throws; that is not a
                    // MagickException, so it reaches the caller.
                    MeatadataDict = utilFileIOAndImage.GetSelectedEXIFItemsList();
                }
                MeatadataDict.Add("Software Used", "iWatermark Pro");
                // Metadata must be attached before setImageDensity, because that call writes and
                // disposes the image.
                utilUtilites.updateMetaDataOutput(NativeColorSpaceImage, MeatadataDict, _format);

                setImageDensity(NativeColorSpaceImage, _watermarkedImagePath);
            }
            catch (MagickException exp)
            {


                LogManager.GetInstance().GoLogMessage("Error: Converting image to original color space" + exp.Message, 4);


            }
            finally
            {
                // Forces a collection after every image, whether or not the conversion failed.
                GC.Collect();
            }
            // Reached only when no exception escaped; the duration is measured from the clock
            // restart at the top of the try.
            afterProcessingTime = DateTime.Now;
            originalConversionDuration = afterProcessingTime - beforeProcessingTime;
        }

        /// <summary>
        /// Returns the FilePath of the first profile whose Name equals iccPath exactly, with case
        /// counting. With no match, including an empty list, iccPath itself comes back.
        /// </summary>
        public string getprofileByName(string iccPath, List<ICSProfile> _profiles)
        {
            foreach (ICSProfile profileDetails in _profiles)
            {
                if (profileDetails.Name.Equals(iccPath))
                {
                    return profileDetails.FilePath;
                }
            }
            return iccPath;
        }

        /// <summary>
        /// Preview version of the profile handling: applies the same profile choice to a Bitmap and
        /// returns it re-encoded as JPEG, so the preview carries no alpha channel. On any failure
        /// the original sourceImage is returned.
        /// </summary>
        public Image addColorProfileToImage(Image sourceImage, bool addNonDefinedProfile = false, bool removeOldAddNewProfile = false)
        {
            try
            {
                String RGBProfilePath = this.getprofileByName(Settings.Default.ICCProfileRGB, globalDefines._profilesRGB); ;
                String CMYKProfilePath = this.getprofileByName(Settings.Default.ICCProfileCMYK, globalDefines._profilesCMYK);
                String GRAYProfilePath = this.getprofileByName(Settings.Default.ICCProfileGray, globalDefines._profilesGRAY);

                MagickImage image = new MagickImage(); image.Read((Bitmap)sourceImage);

                image = colorProfileAdjustments(image, RGBProfilePath, CMYKProfilePath, GRAYProfilePath, addNonDefinedProfile, removeOldAddNewProfile);

                // The MemoryStream is left open, because Image.FromStream needs its stream to stay
                // open for as long as the returned Image is used.
                Stream stream = new MemoryStream();
                image.Write(stream, MagickFormat.Jpeg);
                image.Dispose();
                // Rewinds so FromStream reads from the first byte that Write produced.
                stream.Position = 0;
                return Image.FromStream(stream, true);
            }
            catch (Exception exp)
            {

                LogManager.GetInstance().GoLogMessage("Error: Adding Profile To Preview Image" + exp.Message, 4);

                return sourceImage;
            }
        }

        /// <summary>
        /// Copies every EXIF PropertyItem of the source file onto the in-memory image. Returns
        /// false when copying is switched off, the path is null or missing, or the image is null.
        /// Returns true when no EXIF data is found.
        /// </summary>
        private bool CopyMetadataFromInputToOutputFiles(string sourceFilePath, Image image)
        {
            //if no image or user has explicitly selected not to write metadata or if the source image doesn't exist anymore, just return
            if (Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles == false)
            {
                return false;
            }
            if ((sourceFilePath == null) || (!File.Exists(sourceFilePath)) || (image == null))
            {
                return false;
            }

            try
            {
                PropertyItem[] exifProps = EXIFextractor.GetExifProperties(sourceFilePath);
                if (exifProps != null)
                {
                    foreach (PropertyItem property in exifProps)
                    {
                        image.SetPropertyItem(property);
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                // A failure partway through leaves the earlier properties already set on the
                // image. It is logged at level 3 and reported as false.
                LogManager.GetInstance().GoLogMessage("Failed to set EXIF property in output image - Exception -> " + exp.Message, 3);
                return false;
            }
        }

        /// <summary>
        /// Modifies a PropertyItem to contain the specified string value
        /// </summary>
        /// <param name="prop">The PropertyItem to modify</param>
        /// <param name="ID">The PropertyTagId</param>
        /// <param name="value">The string to use for the value</param>
        private void SetProperty(ref PropertyItem prop, int ID, string value)
        {
            try
            {
                // Builds a zero-terminated ASCII value with one byte per char; the cast keeps only
                // the low 8 bits. Example: "ab" gives {0x61, 0x62, 0x00} with Len 3. A null value
                // throws here, so prop is left unchanged.
                int nLen = value.Length + 1;
                byte[] bTagValue = new byte[nLen];
                for (int i = 0; i < nLen - 1; i++)
                {
                    bTagValue[i] = (byte)(value[i]);
                }
                bTagValue[nLen - 1] = 0;

                prop.Id = ID;
                // Type 2 is the EXIF ASCII type. Len must equal the byte count including the
                // terminator.
                prop.Type = 2; //Ascii
                prop.Value = bTagValue;
                prop.Len = nLen;
            }
            catch (Exception ex)
            {
                //Don't crash the application if any issue with EXIF metadata properties
                if (Settings.Default.checkBoxWritingfiles)
                {
                    LogManager.GetInstance().GoLogMessage("Cannot set output image properties" + ex.Message, 4);
                }
            }
        }

        /// <summary>
        /// Sets the output DPI from the settings, then writes and disposes the image, so callers
        /// must not use it afterwards. The cases are checked in order. Resizing on with a
        /// resolution other than same-as-input uses that resolution. Resampling off uses the
        /// input's density, and so does same-as-input. Anything else gets 96. Example: resizing
        /// off, resampling on, and a resolution other than same-as-input gives 96.
        /// </summary>
        public void setImageDensity(MagickImage NativeColorSpaceImage, string _watermarkedImagePath)
        {
            Density dpi =null;
            if (IWatermarkPro.Properties.Settings.Default.checkBoxMainPanelResizeImages && IWatermarkPro.Properties.Settings.Default.comboBoxResampleResolution != globalDefines.sameAsInput)
            {
                dpi = new Density(utilMetaData.GetSelectedResolutionFromResizingPanel());
                NativeColorSpaceImage.Density = dpi;
            }
            else if (!IWatermarkPro.Properties.Settings.Default.checkBoxResampleImages)
            {

                NativeColorSpaceImage.Density = utilUtilites.Actualdensity;
            }
            else if (IWatermarkPro.Properties.Settings.Default.comboBoxResampleResolution == globalDefines.sameAsInput)
            {
                NativeColorSpaceImage.Density = utilUtilites.Actualdensity;
            }
            else
            {
                dpi = new Density(96);
                NativeColorSpaceImage.Density = dpi;
            }

            // The density chosen above takes effect in this write.
            NativeColorSpaceImage.Write(_watermarkedImagePath);
            NativeColorSpaceImage.Dispose();
        }
    }

}
