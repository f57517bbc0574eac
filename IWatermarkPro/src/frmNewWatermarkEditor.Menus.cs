using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using IWatermarkPro.Watermarks;

namespace IWatermarkPro
{
    /// <summary>
    /// What the main window's Edit, Font, Text, Layout and View menus do to the open editor.
    /// </summary>
    public partial class frmNewWatermarkEditor : Form
    {
        #region Edit

        /// <summary>
        /// The text box the Edit menu works on: the focused one, else the watermark text.
        /// </summary>
        public TextBoxBase EditableTextBox()
        {
            Control active = ActiveControl;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
            {
                active = ((ContainerControl)active).ActiveControl;
            }
            return active as TextBoxBase ?? textBoxText;
        }

        /// <summary>
        /// Takes the watermark object out of the editor.
        /// </summary>
        public void DeleteWatermarkObject()
        {
            Watermark watermark = CurrentWatermark();
            if (watermark == null)
            {
                return;
            }
            ClearPreview();
            switch (SelectedWatermarkType)
            {
                case WatermarkItem.WatermarkTypes.ios_TEXT: textwatermark = null; break;
                case WatermarkItem.WatermarkTypes.ios_ARC_TEXT: textarcwatermark = null; break;
                case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT: bannerwatermark = null; break;
                case WatermarkItem.WatermarkTypes.ios_GRAPHIC: graphicswatermark = null; break;
                case WatermarkItem.WatermarkTypes.ios_QR_CODE: qrcodewatermark = null; break;
                case WatermarkItem.WatermarkTypes.ios_X_LINES: lineswatermark = null; break;
                case WatermarkItem.WatermarkTypes.ios_VECTOR: vectorwatermark = null; break;
                case WatermarkItem.WatermarkTypes.ios_BORDER: borderwatermark = null; break;
            }
        }

        /// <summary>
        /// A small menu of symbols; the chosen one goes in at the caret of the watermark text.
        /// </summary>
        public void ShowSpecialCharacters()
        {
            ContextMenuStrip symbols = new ContextMenuStrip();
            foreach (string symbol in new[] { "©", "®", "™", "•", "°", "€", "£", "¥", "§", "¶" })
            {
                symbols.Items.Add(symbol, null, (s, e) =>
                {
                    textBoxText_Enter(textBoxText, EventArgs.Empty);
                    textBoxText.SelectedText = ((ToolStripItem)s).Text;
                });
            }
            symbols.Show(Cursor.Position);
        }

        #endregion

        #region Font

        private Font CurrentFont()
        {
            switch (SelectedWatermarkType)
            {
                case WatermarkItem.WatermarkTypes.ios_TEXT: return textwatermark?.font;
                case WatermarkItem.WatermarkTypes.ios_ARC_TEXT: return textarcwatermark?.font;
                case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT: return bannerwatermark?.font;
            }
            return null;
        }

        private void ApplyFont(Font font)
        {
            Watermark watermark = CurrentWatermark();
            if (watermark == null || font == null)
            {
                return;
            }
            watermark.font = font;
            if (bannerwatermark != null && watermark == bannerwatermark)
            {
                bannerwatermark.ActualFontSize = font.Size;
            }
            RedrawCurrent();
        }

        /// <summary>
        /// Font > Show Fonts: the font dialog; family, size and style go to the text watermark.
        /// </summary>
        public void ChooseFont()
        {
            Font current = CurrentFont();
            using (FontDialog dlg = new FontDialog { Font = current ?? Font, ShowEffects = false })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK || current == null)
                {
                    return;
                }
                int index = comboBoxFonts.FindStringExact(dlg.Font.FontFamily.Name);
                if (index >= 0)
                {
                    comboBoxFonts.SelectedIndex = index;
                }
                ApplyFont(dlg.Font);
                textBoxSize.Text = ((int)dlg.Font.Size).ToString();
            }
        }

        /// <summary>
        /// Font > Bold, Italic, Underline: switches that style of the text watermark's font.
        /// </summary>
        public void ToggleFontStyle(FontStyle style)
        {
            Font current = CurrentFont();
            if (current != null)
            {
                ApplyFont(new Font(current, current.Style ^ style));
            }
        }

        /// <summary>
        /// Font > Bigger, Smaller: one point up or down, through the size box.
        /// </summary>
        public void ChangeFontSize(int step)
        {
            Font current = CurrentFont();
            if (current != null)
            {
                textBoxSize.Text = Math.Max(1, Math.Min(100, (int)current.Size + step)).ToString();
            }
        }

        /// <summary>
        /// Edit > Show Colors: the text colour of the watermark.
        /// </summary>
        public void ChooseTextColor()
        {
            labelColor_Click(labelTextColor, EventArgs.Empty);
        }

        /// <summary>
        /// Font > Baseline: raises (positive) or lowers the watermark by that many offset units;
        /// null puts it back on its position's edge.
        /// </summary>
        public void MoveBaseline(int? step)
        {
            Watermark watermark = CurrentWatermark();
            if (watermark == null)
            {
                return;
            }
            // On the bottom row the offset counts upwards from the bottom edge.
            int sign = watermark.LocationOnImage / 3 == 2 ? 1 : -1;
            int value = step.HasValue ? (int)watermark.OffsetY + sign * step.Value : 0;
            value = Math.Max(trackBarOffsetY.Minimum, Math.Min(trackBarOffsetY.Maximum, value));
            setOffSetXYValuesforWatermark(value, false);
        }

        #endregion

        #region Text

        /// <summary>
        /// Text > Align: the editor's alignment buttons (justify is centred).
        /// </summary>
        public void AlignText(HorizontalAlignment alignment)
        {
            if (alignment == HorizontalAlignment.Left)
            {
                buttonLeftAlign_Click(buttonLeftAlign, EventArgs.Empty);
            }
            else if (alignment == HorizontalAlignment.Right)
            {
                buttonRightAlign_Click(buttonRightAlign, EventArgs.Empty);
            }
            else
            {
                buttonMiddleAlign_Click(buttonMiddleAlign, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Text > Writing Direction of the watermark text box.
        /// </summary>
        public void SetWritingDirection(RightToLeft direction)
        {
            textBoxText.RightToLeft = direction;
        }

        /// <summary>
        /// Transformations: the selected text, or all of it, in upper, lower or title case.
        /// </summary>
        public void TransformText(Func<string, string> transform)
        {
            if (textBoxText.Text.Contains(IWatermarkPro.Properties.Resources.getWatermarkPlaceholderText))
            {
                return;
            }
            if (textBoxText.SelectionLength > 0)
            {
                int start = textBoxText.SelectionStart;
                int length = textBoxText.SelectionLength;
                textBoxText.SelectedText = transform(textBoxText.SelectedText);
                textBoxText.Select(start, length);
            }
            else
            {
                textBoxText.Text = transform(textBoxText.Text);
            }
        }

        public static string Capitalize(string text)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
        }

        #endregion

        #region Layout and view

        /// <summary>
        /// Layout > Alignment: column (0 left, 1 centre, 2 right) and/or row (0 top, 1 middle,
        /// 2 bottom) of the watermark's position on the image; null keeps that one.
        /// </summary>
        public void AlignWatermark(int? column, int? row)
        {
            Watermark watermark = CurrentWatermark();
            if (watermark == null || comboBoxLocation.Items.Count < 9)
            {
                return;
            }
            int location = watermark.LocationOnImage;
            int index = (row ?? location / 3) * 3 + (column ?? location % 3);
            comboBoxLocation.SelectedIndex = index;
            LocationPair lp = comboBoxLocation.SelectedItem as LocationPair;
            if (lp != null)
            {
                SetLabelWatermarkLocation(lp);
            }
        }

        /// <summary>
        /// Layout > Bring to Front / Send to Back of the watermark object.
        /// </summary>
        public void ArrangeWatermark(bool toFront)
        {
            Watermark watermark = CurrentWatermark();
            if (watermark == null)
            {
                return;
            }
            if (toFront)
            {
                watermark.BringToFront();
            }
            else
            {
                watermark.SendToBack();
            }
        }

        /// <summary>
        /// View > Show Object Handles: a frame around the watermark object.
        /// </summary>
        public bool ShowObjectHandles(bool show)
        {
            Watermark watermark = CurrentWatermark();
            if (watermark == null)
            {
                return false;
            }
            watermark.BorderStyle = show ? BorderStyle.FixedSingle : BorderStyle.None;
            return show;
        }

        /// <summary>
        /// True when the editor holds a watermark object the menus can act on.
        /// </summary>
        public bool HasWatermarkObject()
        {
            return CurrentWatermark() != null;
        }

        #endregion
    }
}
