/*
 * Editor menus of the main window. Each action handler looks up the open frmNewWatermarkEditor
 * with GetForm and does nothing when none is open. Otherwise it forwards to one editor method,
 * passing the alignment, style, direction, offset or step that the menu item stands for. The Edit
 * commands work directly on the editor's text box through EditorTextBox. Opening or clicking a top
 * menu calls EnableEditorItems, so items that need an editor are greyed out while none is open.
 * The object handle item's tick is set from the value the editor returns, not from the click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IWatermarkPro
{
    /// <summary>
    /// The main window's Edit, Font, Text, Layout and View menus: they act on the open watermark
    /// editor (the one last worked in).
    /// </summary>
    public partial class frmIWaterMarkPro : Form
    {
        #region Editor menus

        /// <summary>
        /// File > New and Edit Watermark are turned off when they open an editor; the editor turns
        /// them on again when it closes.
        /// </summary>
        public void EnableNewEditWatermarkMenu()
        {
            toolStripMenuItemNewWatermark.Enabled = true;
            toolStripMenuItemEditWatermark.Enabled = true;
        }

        /// <summary>
        /// The text box of the open editor the Edit menu works on, or null with no editor open.
        /// </summary>
        private TextBoxBase EditorTextBox()
        {
            // A null from GetForm is taken to mean no editor is open, and every caller checks the
            // returned box for null before using it.
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            // EditableTextBox decides which box the Edit commands reach. Typing it as TextBoxBase
            // lets the same calls work on a TextBox or a RichTextBox.
            return editor == null ? null : editor.EditableTextBox();
        }

        /// <summary>
        /// The items of a menu that need an open editor are enabled only while one is open.
        /// </summary>
        private void EnableEditorItems(ToolStripMenuItem menu)
        {
            // Looked up once per call, so every item in the menu gets the same answer.
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            foreach (ToolStripItem item in menu.DropDownItems)
            {
                // Separators and other non-menu items are skipped. The settings item and the next
                // and previous input photo items keep whatever state they already had.
                if (item is ToolStripMenuItem && item.Name != "toolStripMenuItemSettings" &&
                    item.Name != "toolStripMenuItemNextInputPhoto" && item.Name != "toolStripMenuItemPrevInputPhoto")
                {
                    // The state is set when the menu is clicked or opened, not when an editor
                    // opens or closes, so it reflects the moment the menu was shown.
                    item.Enabled = editor != null;
                }
            }
        }

        /// <summary>
        /// Edit, Layout, Text and View: their editor items follow whether an editor is open.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnableEditorItems(editToolStripMenuItem);
        }

        private void layoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnableEditorItems(layoutToolStripMenuItem);
        }

        private void toolStripMenuItemTextMenu_Click(object sender, EventArgs e)
        {
            EnableEditorItems(toolStripMenuItemTextMenu);
        }

        private void viewToolStripMenuItem1_DropDownOpening(object sender, EventArgs e)
        {
            // The View menu is also updated on DropDownOpening, so its items are set before the
            // drop-down list appears.
            EnableEditorItems(viewToolStripMenuItem1);
        }

        private void viewToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EnableEditorItems(viewToolStripMenuItem1);
        }

        /// <summary>
        /// Edit: undo, redo, cut, copy, paste, delete and select all in the editor's text box.
        /// </summary>
        private void toolStripMenuItemUndoPaste_Click(object sender, EventArgs e)
        {
            // TextBoxBase.Undo reverts the last edit made in the box itself.
            TextBoxBase textBox = EditorTextBox();
            if (textBox != null)
            {
                textBox.Undo();
            }
        }

        private void toolStripMenuItemRedo_Click(object sender, EventArgs e)
        {
            TextBoxBase textBox = EditorTextBox();
            if (textBox != null)
            {
                // Redo exists on RichTextBox but not on TextBoxBase, so the box is cast before the
                // call.
                if (textBox is RichTextBox) ((RichTextBox)textBox).Redo(); else textBox.Undo();
            }
        }

        private void toolStripMenuItemCut_Click(object sender, EventArgs e)
        {
            TextBoxBase textBox = EditorTextBox();
            if (textBox != null)
            {
                textBox.Cut();
            }
        }

        private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            TextBoxBase textBox = EditorTextBox();
            if (textBox != null)
            {
                textBox.Copy();
            }
        }

        private void toolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            TextBoxBase textBox = EditorTextBox();
            if (textBox != null)
            {
                // In a RichTextBox, Paste keeps the clipboard's formatting; the next item inserts
                // plain text instead.
                textBox.Paste();
            }
        }

        private void toolStripMenuItemPasteMStyle_Click(object sender, EventArgs e)
        {
            TextBoxBase textBox = EditorTextBox();
            if (textBox != null)
            {
                // Puts the clipboard's plain text in place of the selection, or at the caret when
                // nothing is selected. With no text on the clipboard, nothing changes.
                if (Clipboard.ContainsText()) textBox.SelectedText = Clipboard.GetText();
            }
        }

        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            TextBoxBase textBox = EditorTextBox();
            if (textBox != null)
            {
                // Replacing the selection with an empty string deletes it; with nothing selected,
                // the text stays the same.
                textBox.SelectedText = string.Empty;
            }
        }

        private void toolStripMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            TextBoxBase textBox = EditorTextBox();
            if (textBox != null)
            {
                textBox.SelectAll();
            }
        }

        private void toolStripMenuItemSpecailChararters_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.ShowSpecialCharacters();
            }
        }

        private void toolStripMenuItemDelWatermarkObj_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // Removing the watermark object is left to the editor; this handler only routes
                // the call.
                editor.DeleteWatermarkObject();
            }
        }

        private void toolStripMenuItemShowColor_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.ChooseTextColor();
            }
        }

        /// <summary>
        /// Font: the text watermark's font, style, size and baseline.
        /// </summary>
        private void toolStripMenuItemShowFonts_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // Choosing the font, style and size is handled by the editor; this menu only
                // routes the call.
                editor.ChooseFont();
            }
        }

        private void toolStripMenuItemBold_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // ToggleFontStyle gets one FontStyle flag per item, so Bold, Italic and Underline
                // differ only in that flag.
                editor.ToggleFontStyle(FontStyle.Bold);
            }
        }

        private void toolStripMenuItemItalic_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.ToggleFontStyle(FontStyle.Italic);
            }
        }

        private void toolStripMenuItemUnderline_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.ToggleFontStyle(FontStyle.Underline);
            }
        }

        private void toolStripMenuItemBigger_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // ChangeFontSize takes a signed step: +1 for bigger and -1 for smaller.
                editor.ChangeFontSize(1);
            }
        }

        private void toolStripMenuItemSmaller_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.ChangeFontSize(-1);
            }
        }

        private void toolStripMenuItemBUseDefault_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // MoveBaseline takes a nullable offset: null for the default baseline, 5 and -5
                // for superscript and subscript, and 1 and -1 for raise and lower.
                editor.MoveBaseline(null);
            }
        }

        private void toolStripMenuItemBSuperscript_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.MoveBaseline(5);
            }
        }

        private void toolStripMenuItemBSubscript_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.MoveBaseline(-5);
            }
        }

        private void toolStripMenuItemRaise_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.MoveBaseline(1);
            }
        }

        private void toolStripMenuItemLower_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.MoveBaseline(-1);
            }
        }

        /// <summary>
        /// Text: alignment, writing direction and case of the watermark text.
        /// </summary>
        private void toolStripMenuItemAlignLeft_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // AlignText takes a HorizontalAlignment value; this menu item passes only the
                // value and the editor does the rest.
                editor.AlignText(HorizontalAlignment.Left);
            }
        }

        private void toolStripMenuItemCenter_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.AlignText(HorizontalAlignment.Center);
            }
        }

        private void toolStripMenuItemJustify_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.AlignText(HorizontalAlignment.Center);
            }
        }

        private void toolStripMenuItemAlignRight_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.AlignText(HorizontalAlignment.Right);
            }
        }

        private void toolStripMenuItemTextAlignLeft_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // A second set of alignment items makes the same AlignText calls as the first set.
                editor.AlignText(HorizontalAlignment.Left);
            }
        }

        private void toolStripMenuItemTextCenter_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.AlignText(HorizontalAlignment.Center);
            }
        }

        private void toolStripMenuItemTextjustify_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.AlignText(HorizontalAlignment.Center);
            }
        }

        private void toolStripMenuItemTextAlignRight_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.AlignText(HorizontalAlignment.Right);
            }
        }

        private void toolStripMenuItemTextWritingDirection_Click(object sender, EventArgs e)
        {
            // Enables the writing direction submenu's items by the same rule as the top menus.
            EnableEditorItems(toolStripMenuItemTextWritingDirection);
        }

        private void toolStripMenuItemParaDefault_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // SetWritingDirection takes a RightToLeft value: Inherit for default, No for left
                // to right and Yes for right to left.
                editor.SetWritingDirection(RightToLeft.Inherit);
            }
        }

        private void toolStripMenuItemParaLtoR_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.SetWritingDirection(RightToLeft.No);
            }
        }

        private void toolStripMenuItemParaRtoL_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.SetWritingDirection(RightToLeft.Yes);
            }
        }

        private void toolStripMenuItemSelDefault_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // The selection items pass the same three values as the paragraph items.
                editor.SetWritingDirection(RightToLeft.Inherit);
            }
        }

        private void toolStripMenuItemSelLtoR_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.SetWritingDirection(RightToLeft.No);
            }
        }

        private void toolStripMenuItemSelRtoL_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.SetWritingDirection(RightToLeft.Yes);
            }
        }

        private void toolStripMenuItemUcase_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // TransformText receives the change as a function from string to string. ToUpper
                // and ToLower follow the current culture's casing rules.
                editor.TransformText(text => text.ToUpper());
            }
        }

        private void toolStripMenuItemLCase_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.TransformText(text => text.ToLower());
            }
        }

        private void toolStripMenuItemCapitalize_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // Capitalize is passed as a method group with the same string-to-string shape.
                editor.TransformText(frmNewWatermarkEditor.Capitalize);
            }
        }

        /// <summary>
        /// Layout: the watermark's place on the image and its order among the preview's objects.
        /// </summary>
        private void toolStripMenuItemALEdges_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // AlignWatermark(horizontal, vertical) sets one axis per item and passes null for
                // the other. In the first place, 0, 1 and 2 mean left edges, horizontal centres
                // and right edges. In the second place, they mean top edges, vertical centres and
                // bottom edges.
                editor.AlignWatermark(0, null);
            }
        }

        private void toolStripMenuItemAREdges_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.AlignWatermark(2, null);
            }
        }

        private void toolStripMenuItemATEdges_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.AlignWatermark(null, 0);
            }
        }

        private void toolStripMenuItemABEdges_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.AlignWatermark(null, 2);
            }
        }

        private void toolStripMenuItemHCenters_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.AlignWatermark(1, null);
            }
        }

        private void toolStripMenuItemVCenters_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.AlignWatermark(null, 1);
            }
        }

        private void toolStripMenuItemBTFront_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // ArrangeWatermark takes a bool: true for the items that bring the object forward,
                // false for the items that send it back.
                editor.ArrangeWatermark(true);
            }
        }

        private void toolStripMenuItemBForward_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.ArrangeWatermark(true);
            }
        }

        private void toolStripMenuItemSendBackwards_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.ArrangeWatermark(false);
            }
        }

        private void toolStripMenuItemSendToBack_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                editor.ArrangeWatermark(false);
            }
        }

        /// <summary>
        /// View: handles around the watermark object; an editor holds one object, so select all, next and previous select it.
        /// </summary>
        private void toolStripMenuItemShowObjectHandles_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // Asks the editor for the opposite of the current tick and shows whatever the
                // editor returns, so the tick follows the editor's state.
                toolStripMenuItemShowObjectHandles.Checked = editor.ShowObjectHandles(!toolStripMenuItemShowObjectHandles.Checked);
            }
        }

        private void toolStripMenuItemSelectAllwatermarks_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                // Passes true, so this item and the next and previous items only turn handles on;
                // the tick again comes from the editor's answer.
                toolStripMenuItemShowObjectHandles.Checked = editor.ShowObjectHandles(true);
            }
        }

        private void toolStripMenuItemNextWatermarkObj_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                toolStripMenuItemShowObjectHandles.Checked = editor.ShowObjectHandles(true);
            }
        }

        private void toolStripMenuItemPrevWatermarkObj_Click(object sender, EventArgs e)
        {
            frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>();
            if (editor != null)
            {
                toolStripMenuItemShowObjectHandles.Checked = editor.ShowObjectHandles(true);
            }
        }

        #endregion
    }
}
