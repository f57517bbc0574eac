/*
 * Defines part of the watermark editor dialog: the fields behind its controls, one settings object
 * per watermark kind, the parameterless constructor, and the handlers for the metadata tab. The
 * constructor builds the controls, localizes them and restores the saved window position. On the
 * metadata tab, the first change to any control creates a MetaDataWatermark by copying every
 * metadata checkbox and text field at once. Each later change writes only its matching property
 * into that same instance. The handlers share just the metadatawatermark field, which stays null
 * until one of them fires.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Security;
using IWatermarkPro.Forms;
using IWatermarkPro.Watermarks;

namespace IWatermarkPro
{
    public partial class frmNewWatermarkEditor : Form
    {
        int CursorPositiononTextWatermark;

        /// <summary>
        /// Readonly, so only a constructor can assign it; the parameterless constructor below never
        /// sets it, so it stays null when the form is built that way.
        /// </summary>
        private readonly Form _ownerForm;

        public WatermarkMetadataInformation _watermarkMetadataInformation;

        WatermarkItem oldwatermarkitem;
        /// <summary>
        /// Readonly like _ownerForm and likewise not set by the parameterless constructor, so it is
        /// null after that constructor runs.
        /// </summary>
        private readonly Image _currentImage;
        /// <summary>
        /// Each watermark kind has its own settings object here; of these, the code below creates
        /// only metadatawatermark, through CreateMetadataWatermark.
        /// </summary>
        private IWatermarkPro.Watermarks.TextWatermark textwatermark;
        private TextArcWatermark textarcwatermark;
        private BannerWatermark bannerwatermark;
        private IWatermarkPro.Watermarks.GraphicsWatermark graphicswatermark;
        private IWatermarkPro.Watermarks.QRCodeWatermark qrcodewatermark;
        private IWatermarkPro.Watermarks.LinesWatermark lineswatermark;
        private IWatermarkPro.Watermarks.VectorWatermark vectorwatermark;
        private IWatermarkPro.Watermarks.BorderWatermark borderwatermark;
        /// <summary>
        /// Null until the first metadata-tab event fires; from then on every metadata handler edits
        /// this same instance in place until CreateMetadataWatermark is called again.
        /// </summary>
        private IWatermarkPro.Watermarks.MetaDataWatermark metadatawatermark;
        private IWatermarkPro.Watermarks.StegoMarkWatermark stegomarkwatermark;

        public bool _isEditModeOn;

        public bool IsWatermarkModified { get; set; }

        ContextMenuStrip _textLibraryContextMenu;
        private bool textBoxOpacityValueChanged = true;

        /// <summary>
        /// Border settings start at zero thickness, corner radius and padding, with white for both
        /// the background and the border colour, until something assigns them.
        /// </summary>
        frmBackgroundAndBorder backgroundandborderPtr;
        bool backgroundandBorderEnabled;
        private int borderDetailsThickness;
        private int borderDetailsCornerRadius;
        private int borderDetailsPadding;
        private Color borderDetailsBackgroundColor = Color.White;
        private Color borderDetailsBorderColor = Color.White;

        private bool loadOriginal = true;
        private readonly string _imagePath = string.Empty;
        private WatermarkItem.WatermarkTypes SelectedWatermarkType;

        private IWatermarkPro.Forms.CustomColorDialog ptrCustomColorDialog;
        private Image originalImage;
        private bool _isLocationUnitPixel = true;

        /// <summary>
        /// The fields from here on hold the form's controls; the constructor calls
        /// InitializeComponent before anything reads them, so none may be used from a field
        /// initializer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel leftPanel;
        private ContextMenuStrip contextMenuStripTagsOld;
        private ToolStripMenuItem attributesToolStripMenuItem;
        private ToolStripMenuItem addressBookToolStripMenuItem;
        private ToolStripMenuItem eXIFToolStripMenuItem;
        private ToolStripMenuItem iPTCToolStripMenuItem;
        private ToolStripMenuItem iPhotoToolStripMenuItem;
        private ToolStripMenuItem tIFFToolStripMenuItem;
        private ToolStripMenuItem gPSToolStripMenuItem;
        private ToolStripMenuItem fileNameToolStripMenuItem;
        private ToolStripMenuItem fileNameNoExtensionToolStripMenuItem;
        private ToolStripMenuItem fileSizeToolStripMenuItem;
        private ToolStripMenuItem fileTypeToolStripMenuItem;
        private ToolStripMenuItem counterToolStripMenuItem;
        private ToolStripMenuItem yearCreatedToolStripMenuItem;
        private ToolStripMenuItem currentYearToolStripMenuItem;
        private ToolStripMenuItem imageWXHToolStripMenuItem;
        private ToolStripMenuItem orientationToolStripMenuItem;
        private ToolStripMenuItem imageNumberToolStripMenuItem;
        private ToolStripMenuItem imageWXHToolStripMenuItem1;
        private ToolStripMenuItem pixelXDimensionToolStripMenuItem;
        private ToolStripMenuItem pixelYDimensionToolStripMenuItem;
        private ToolStripMenuItem iSOSpeedRatingToolStripMenuItem;
        private ToolStripMenuItem digitalZoomRatioToolStripMenuItem;
        private ToolStripMenuItem dateTimeOfOriginalToolStripMenuItem;
        private ToolStripMenuItem originalYearToolStripMenuItem;
        private ToolStripMenuItem fNumberToolStripMenuItem;
        private ToolStripMenuItem focalLengthToolStripMenuItem;
        private ToolStripMenuItem focalLengthIn35mmFilmToolStripMenuItem;
        private ToolStripMenuItem exposureTimeToolStripMenuItem;
        private ToolStripMenuItem exposureProgramToolStripMenuItem;
        private ToolStripMenuItem lenToolStripMenuItem;
        private ToolStripMenuItem exposureModeToolStripMenuItem;
        private ToolStripMenuItem sensingMethodToolStripMenuItem;
        private ToolStripMenuItem whiteBalanceToolStripMenuItem;
        private ToolStripMenuItem flashToolStripMenuItem;
        private ToolStripMenuItem userCommentToolStripMenuItem;
        private ToolStripMenuItem titleToolStripMenuItem;
        private ToolStripMenuItem keywordsToolStripMenuItem;
        private ToolStripMenuItem categoryToolStripMenuItem;
        private ToolStripMenuItem dateCreatedToolStripMenuItem;
        private ToolStripMenuItem creatorAuthorToolStripMenuItem;
        private ToolStripMenuItem byLineTitleAuthorPositionToolStripMenuItem;
        private ToolStripMenuItem cityToolStripMenuItem;
        private ToolStripMenuItem provinceStateToolStripMenuItem;
        private ToolStripMenuItem countryToolStripMenuItem;
        private ToolStripMenuItem jobIdentifierToolStripMenuItem;
        private ToolStripMenuItem headlineToolStripMenuItem;
        private ToolStripMenuItem creditToolStripMenuItem;
        private ToolStripMenuItem sourceToolStripMenuItem;
        private ToolStripMenuItem copyrightNoticeToolStripMenuItem;
        private ToolStripMenuItem captionAbstractToolStripMenuItem;
        private ToolStripMenuItem descriptionWriterEditorToolStripMenuItem;
        private ToolStripMenuItem titleToolStripMenuItem1;
        private ToolStripMenuItem keywordsToolStripMenuItem1;
        private ToolStripMenuItem captionAbstractToolStripMenuItem1;
        private ToolStripMenuItem starRatingToolStripMenuItem;
        private ToolStripMenuItem albumToolStripMenuItem;
        private ToolStripMenuItem makeToolStripMenuItem;
        private ToolStripMenuItem modelToolStripMenuItem;
        private ToolStripMenuItem dateTimeToolStripMenuItem;
        private ToolStripMenuItem orientationToolStripMenuItem1;
        private ToolStripMenuItem resolutionUnitsToolStripMenuItem;
        private ToolStripMenuItem resolutionXToolStripMenuItem;
        private ToolStripMenuItem resolutionYToolStripMenuItem;
        private ToolStripMenuItem latituteToolStripMenuItem;
        private ToolStripMenuItem latituteRefToolStripMenuItem;
        private ToolStripMenuItem longituteToolStripMenuItem;
        private ToolStripMenuItem longituteRefToolStripMenuItem;
        private ToolStripMenuItem lensIDToolStripMenuItem;
        private ToolStripMenuItem lensInfoToolStripMenuItem;
        private ToolStripMenuItem lensTypeToolStripMenuItem;
        private ToolStripMenuItem flashToolStripMenuItem1;
        private ToolStripMenuItem flashCompensationToolStripMenuItem;
        private ToolStripMenuItem flashIntensityToolStripMenuItem;
        private ContextMenuStrip contextMenuStripDirection;
        private ToolStripMenuItem directionToolStripMenuItem;
        private ToolStripMenuItem blurToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem toolStripMenuItem16;
        private ContextMenuStrip contextMenuStripType;
        private ToolStripMenuItem textToolStripMenuItem;
        private ToolStripMenuItem textOnArcToolStripMenuItem;
        private ToolStripMenuItem textBannerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem stegnomarkinvisibleTextToolStripMenuItem;
        private GroupBox groupBoxLocation;
        private TrackBar trackBarOffsetY;
        private Label label14;
        private ComboBox comboBoxLocation;
        private Label label13;
        private Label label10;
        private Label label12;
        private TrackBar trackBarOffsetX;
        private TextBox textBoxYoffset;
        private Label label11;
        private TextBox textBoxXoffset;
        private GroupBox groupBoxText;
        private TextBox textBoxText;
        private Label label1;
        private GroupBox groupBoxType;
        private Button buttonWatermarkType;
        private Button buttonSave;
        private TextBox textBoxWatermarkName;
        private Label label3;
        private Label label2;
        private GroupBox groupBoxAlignment;
        private Label label8;
        private Button buttonLeftAlign;
        private TextBox txtTextPadding;
        private Button buttonRightAlign;
        private Label label18;
        private Button buttonMiddleAlign;
        private Label label9;
        private NumericUpDown numericUpDownRotation;
        private Label labelRotation;
        private GroupBox groupBoxInsert;
        private Button buttonBorderDetails;
        private Label label4;
        private Label label6;
        private Label label7;
        private ComboBox comboBoxFonts;
        private CheckBox dropShadow;
        private Label label5;
        private Button buttonDropShadowOptions;
        private Button buttonNewLine;
        private TextBox textBoxSize;
        private Button buttonCopyright;
        private Button buttonTrademark;
        private Button buttonDot;
        private Button buttonTags;
        private Label label16;
        private ComboBox comboBoxEffects;
        private GroupBox groupBoxOpacity;
        private Label label20;
        private TrackBar trackBarOpacity;
        private TextBox textBoxOpacity;
        private Label label21;
        private GroupBox groupBoxScaling;
        private ComboBox comboBoxScaling;
        private TrackBar trackBarScaling;
        private TextBox textBoxScaling;
        private Label labelScaling;
        private GroupBox groupBoxAutosizeRadius;
        private TextBox TextBoxTextArcAngle;
        private TextBox textBoxTextArcRadius;
        private TrackBar trackBarTextArcAngle;
        private Label label23;
        private Label label22;
        private CheckBox CheckBoxTextArcInvert;
        private CheckBox checkBoxTextArcAutosizeRadius;
        private GroupBox groupBox;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelPictureBox;
        private PictureBox pictureContainer;
        private GroupBox groupBoxGraphicSelection;
        private PictureBox pictureBoxGraphic;
        private Button buttonSelect;
        private Label labelGraphicsPadding;
        private TextBox txtGraphicsPadding;
        private Label labelGraphicsBackground;
        private CheckBox checkBoxGraphicsWhiteTransparent;
        private CheckBox checkBoxRepeatToCoverImage;
        private NumericUpDown numericUpDownGraphicsRotation;
        private Label labelGraphicsRotation;
        private Label labelTest;
        private GroupBox groupBoxOffsets;
        private TrackBar trackBarRepeattoCoverGap;
        private Label labelRepeattoCoverGap;
        private CheckBox checkBoxBackgroundColor;
        private TrackBar trackBarTextArcRadius;
        private RadioButton radioButtonVertical;
        private RadioButton radioButtonHorizontal;
        private CheckBox checkBoxInvertText;
        private GroupBox groupBoxGrphicsRotationandFlip;
        private Button buttonFlipVertical;
        private Button buttonFlipHorizontal;
        private ComboBox comboBoxGraphicsRotation;
        private GroupBox groupBoxGrphicWatermarkOptions;
        private Label labelGraphicsPaddingPercentage;
        private Label labelGraphicsBackgroundOpacity;
        private TrackBar trackBarGraphicBackgroundOpacity;
        private GroupBox groupBoxQRCode;
        private Label labelQRCodeText;
        private Label labelQRCodErrorCorrection;
        private RichTextBox richTextBoxQRCodText;
        private ComboBox comboBoxQRCodeErrorCorrection;
        private Label labelQRCodeOpacity;
        private TrackBar trackBarQRCodeOpacity;
        private Label labelQRCodePaddingPercentage;
        private TextBox textBoxQRCodePadding;
        private Label labelQRCodeColor;
        private Label labelQRCodePadding;
        private GroupBox groupBoxLine;
        private Label labelLineTip2;
        private Label labelLineTip;
        private TrackBar trackBarLinebroder;
        private TrackBar trackBarLineYmargin;
        private TrackBar trackBarLineXmargin;
        private Label labelLineborder;
        private Label labelLineYmargin;
        private Label labelLineXmargin;
        private Label labelLineColor;
        private TrackBar trackBarLineWidth;
        private Label labelLineWidth;
        private CheckBox checkBoxLinePatternPlus;
        private CheckBox checkBoxLinePatternX;
        private Label labelLinePattern;
        private Label labelLineBorderpercent;
        private Label labelLineYmarginpercent;
        private Label labelLineXmarginpercent;
        private TextBox textBoxLinebroderpercent;
        private TextBox textBoxLineYmarginpercent;
        private TextBox textBoxLineXmarginpercent;
        private GongSolutions.Shell.ShellView shellViewVectorImages;
        private GroupBox groupBoxBorders;
        private GroupBox groupBoxBorderInset;
        private TrackBar trackBarBorderInset;
        private Label labelBorderInset;
        private GroupBox groupBoxBorderOpacity;
        private TrackBar trackBarBorderOpacity;
        private Label labelBorderOpacityTrackBar;
        private GroupBox groupBoxVectorBorder;
        private ColorButton colorButtonBorderStokeColor;
        private ColorButton colorButtonBorderFillColor;
        private Label labelBorderStokeColor;
        private Label labelBorderFillColor;
        private TrackBar trackBarBorderLineWidth;
        private Label labelBorderLineWidth;
        private Label labelVectorBorder;
        private GroupBox groupBoxStegomark;
        private TextBox textBoxStegomarkPassword;
        private Label labelStegomarkPassword;
        private GroupBox groupBoxStegormarkText;
        private RichTextBox richTextBoxStegomarkText;
        private Label labelStegomarkText;
        /// <summary>
        /// Each control in this group maps one-to-one to a MetaDataWatermark property in
        /// CreateMetadataWatermark; a new field here needs a copy there and a matching handler in
        /// the region below, or its value is never stored.
        /// </summary>
        private GroupBox groupBoxMetadata;
        private Label labelMetadataDescription;
        private Label labelMetadatafrominput;
        private CheckBox checkBoxMetadatacopycreation;
        private CheckBox checkBoxMetadataappendkeywords;
        private CheckBox checkBoxMetadatadontcopyGPS;
        private CheckBox checkBoxMetadatareplace;
        private CheckBox checkBoxMetadatacopyall;
        private GroupBox groupBoxMetadataDetails;
        private TextBox textBoxMetadataState;
        private TextBox textBoxMetadataCountry;
        private TextBox textBoxMetadataCity;
        private RichTextBox richTextBoxMetadataComment;
        private RichTextBox richTextBoxMetadataKeywords;
        private TextBox textBoxMetadataCopyright;
        private TextBox textBoxMetadataAuther;
        private TextBox textBoxMetadataHeadline;
        private TextBox textBoxMetadataTitle;
        private Label labelMetadataCountry;
        private Label labelMetadataState;
        private Label labelMetadataCity;
        private Label labelMetadataComment;
        private CheckBox checkBoxMetadataDetect;
        private Label labelMetadataKeywords;
        private Label labelMetadataCopyright;
        private Label labelMetadataAuther;
        private Label labelMetadataHeadline;
        private Label labelMetadataTitle;
        private KnobControl.KnobControl knobControlRotation;
        private Label labelTextDropShadowColor;
        private Label labelTextDropShadowColorBack;
        private Label labelBackgroundColor;
        private Label labelBackgroundColorBack;
        private Label label15;
        private Label labelTextColor;
        private Label label17;
        private Label labelGraphicsBackgroundColor;
        private Label labelBackgroundGraphics;
        private Label labelQRCodeBackgroundColor;
        private Label labelBackgroundQRCode;
        private Label labelLinesBackgroundColor;
        private Label labelBackgroundLines;
        private Button btnBorderDetailsGraphics;

        public frmNewWatermarkEditor()
        {
            // Must run first, because it creates the controls that Localize walks and that every
            // handler reads.
            InitializeComponent();
            // Localize receives the form's control collection, a resource key naming this form and
            // the form itself; called before InitializeComponent, the collection would still be
            // empty.
            globalDefines.Localize(this.Controls, "IWatermarkPro.frmNewWatermarkEditor", this);
            // Restores the window position from the saved EditWindowLocation setting; as a plain
            // Location assignment it only sticks if the form's StartPosition allows a manual
            // location.
            this.Location = IWatermarkPro.Properties.Settings.Default.EditWindowLocation;
        }

        /// <summary>
        /// Builds the metadata watermark from the current state of every metadata control, so its
        /// result always matches what the tab shows at the moment of the call.
        /// </summary>
        private void CreateMetadataWatermark()
        {
            // Drops any previous instance, so each call yields a fresh object; anything set on the
            // old object outside these controls is not carried over.
            if (metadatawatermark != null)
            {
                metadatawatermark = null;
            }

            metadatawatermark = new IWatermarkPro.Watermarks.MetaDataWatermark();

            // The type label is the only property here not read from a control, and it is always
            // ios_EXIF_TAGS.
            metadatawatermark._labelWatermarkType = WatermarkItem.WatermarkTypes.ios_EXIF_TAGS;

            // The six checkboxes are copied as their Checked states; the flags are stored
            // independently, so copy-all and don't-copy-GPS can both be true and nothing here
            // reconciles them.
            metadatawatermark.CopyAllMetadata = this.checkBoxMetadatacopyall.Checked;
            metadatawatermark.DontCopyGPS = this.checkBoxMetadatadontcopyGPS.Checked;
            metadatawatermark.CopyCreationDate = this.checkBoxMetadatacopycreation.Checked;
            metadatawatermark.ReplaceMetaData = this.checkBoxMetadatareplace.Checked;
            metadatawatermark.AppendKeywords = this.checkBoxMetadataappendkeywords.Checked;
            metadatawatermark.DetectFace = this.checkBoxMetadataDetect.Checked;
            // The nine text fields are copied verbatim, empty strings included; no trimming or
            // validation happens at this point.
            metadatawatermark.Title = this.textBoxMetadataTitle.Text;
            metadatawatermark.HeadLine = this.textBoxMetadataHeadline.Text;
            metadatawatermark.Auther = this.textBoxMetadataAuther.Text;
            metadatawatermark.Copyright = this.textBoxMetadataCopyright.Text;
            // Keywords and Comment come from rich text boxes, so their Text can span several lines
            // and is stored unsplit.
            metadatawatermark.Keywords = this.richTextBoxMetadataKeywords.Text;
            metadatawatermark.Comment = this.richTextBoxMetadataComment.Text;
            metadatawatermark.City = this.textBoxMetadataCity.Text;
            metadatawatermark.State = this.textBoxMetadataState.Text;
            metadatawatermark.Country = this.textBoxMetadataCountry.Text;
        }

        #region Metadata Tab Events

        /// <summary>
        /// Pattern shared by every handler in this region: with no metadata watermark yet, build
        /// one from all controls and return, because the box already holds its new state when
        /// CheckedChanged fires and CreateMetadataWatermark copies it. Example: ticking this box
        /// first gives a new instance with CopyAllMetadata true and every text property equal to
        /// the current boxes.
        /// </summary>
        private void checkBoxMetadatacopyall_CheckedChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            // With an instance present, only this one property is written, so the same object is
            // kept rather than rebuilt.
            metadatawatermark.CopyAllMetadata = this.checkBoxMetadatacopyall.Checked;
        }

        /// <summary>
        /// Writes the GPS flag without touching CopyAllMetadata, so both can end up true at once;
        /// the first event still goes through the full build.
        /// </summary>
        private void checkBoxMetadatadontcopyGPS_CheckedChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.DontCopyGPS = this.checkBoxMetadatadontcopyGPS.Checked;
        }

        /// <summary>
        /// Takes the box's state at the moment the event fires, so ticking and then unticking
        /// leaves CopyCreationDate false.
        /// </summary>
        private void checkBoxMetadatacopycreation_CheckedChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.CopyCreationDate = this.checkBoxMetadatacopycreation.Checked;
        }

        /// <summary>
        /// ReplaceMetaData and AppendKeywords are separate flags; turning one on here does not
        /// clear or change the other.
        /// </summary>
        private void checkBoxMetadatareplace_CheckedChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.ReplaceMetaData = this.checkBoxMetadatareplace.Checked;
        }

        /// <summary>
        /// Same lazy build on first use; afterwards only AppendKeywords follows the checkbox.
        /// </summary>
        private void checkBoxMetadataappendkeywords_CheckedChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.AppendKeywords = this.checkBoxMetadataappendkeywords.Checked;
        }

        /// <summary>
        /// TextChanged fires on each edit, so typing "Dawn" into an empty title writes "D", "Da",
        /// "Daw" and "Dawn" in turn and only the last stays; if this is the first metadata event,
        /// the first keystroke builds the whole watermark.
        /// </summary>
        private void textBoxMetadataTitle_TextChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.Title = this.textBoxMetadataTitle.Text;
        }

        /// <summary>
        /// Headline text is stored exactly as typed on every change, with no length limit applied
        /// here.
        /// </summary>
        private void textBoxMetadataHeadline_TextChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.HeadLine = this.textBoxMetadataHeadline.Text;
        }

        /// <summary>
        /// The property is spelled Auther on both the control and the watermark; the text is copied
        /// as typed.
        /// </summary>
        private void textBoxMetadataAuther_TextChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.Auther = this.textBoxMetadataAuther.Text;
        }

        private void textBoxMetadataCopyright_TextChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.Copyright = this.textBoxMetadataCopyright.Text;
        }

        /// <summary>
        /// Keywords are kept as the rich text box's whole plain Text, line breaks included; this
        /// handler does not split them into separate keywords.
        /// </summary>
        private void richTextBoxMetadataKeywords_TextChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.Keywords = this.richTextBoxMetadataKeywords.Text;
        }

        /// <summary>
        /// DetectFace follows this checkbox; on the first metadata event it is set by the full
        /// build together with all the other fields.
        /// </summary>
        private void checkBoxMetadataDetect_CheckedChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.DetectFace = this.checkBoxMetadataDetect.Checked;
        }

        /// <summary>
        /// Like Keywords, the comment comes from a rich text box, so only its plain Text is stored
        /// and any formatting is dropped.
        /// </summary>
        private void richTextBoxMetadataComment_TextChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.Comment = this.richTextBoxMetadataComment.Text;
        }

        /// <summary>
        /// City is stored per keystroke, like the other text fields, and an emptied box stores an
        /// empty string.
        /// </summary>
        private void textBoxMetadataCity_TextChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.City = this.textBoxMetadataCity.Text;
        }

        /// <summary>
        /// State follows the same rule as City and is independent of Country; neither is checked
        /// against the other.
        /// </summary>
        private void textBoxMetadataState_TextChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.State = this.textBoxMetadataState.Text;
        }

        /// <summary>
        /// Last of the location fields; like the rest, the first change on a null watermark builds
        /// everything and later changes write only Country.
        /// </summary>
        private void textBoxMetadataCountry_TextChanged(object sender, EventArgs e)
        {
            if (metadatawatermark == null)
            {
                CreateMetadataWatermark();
                return;
            }
            metadatawatermark.Country = this.textBoxMetadataCountry.Text;
        }

        #endregion
    }
}
