/*
 * Menu renderer that, while toolStripMenuItemPhotoInformation is selected, paints a resource image
 * stretched to that item's width and height. Every other case falls back to the professional
 * renderer's default drawing.
 */
using System.Windows.Forms;
using System.Drawing;

namespace IWatermarkPro
{
    public class BackgroundImageRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Selected)
            {
                base.OnRenderMenuItemBackground(e);
            }
            else
            {
                // The item is matched by its Name string, so renaming it brings back default
                // drawing.
                if (e.Item.Name == "toolStripMenuItemPhotoInformation")
                {
                    Image img = Properties.Resources.WaterMarkEditorContextStripImage;
                    e.Graphics.DrawImage(img, 0, 0, e.Item.Width, e.Item.Height);
                }
                else //Default rendering
                {
                    base.OnRenderMenuItemBackground(e);
                }
            }
        }
    }
}
