using System.Windows.Forms;

namespace IWatermarkPro
{
    /// <summary>
    /// The renaming pattern box. Controls can't be embedded as OLE objects under Mono, so
    /// inserting a control inserts its tag, "[" + Text + "]", as text at the caret.
    /// </summary>
    public class MyExtRichTextBox : RichTextBox
    {
        public void InsertControl(Control control)
        {
            SelectionLength = 0;
            SelectedText = "[" + control.Text + "]";
        }
    }
}
