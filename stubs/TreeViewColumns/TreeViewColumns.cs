// Stand-in for the TreeViewColumns control library: a tree whose nodes show the strings of their
// Tag (string[]) as columns to the right of the node text. Only the members the program calls.
using System.Drawing;
using System.Windows.Forms;

public class TreeViewColumns : UserControl
{
    private readonly TreeView _treeView = new TreeView();

    public TreeViewColumns()
    {
        _treeView.Dock = DockStyle.Fill;
        _treeView.DrawMode = TreeViewDrawMode.OwnerDrawText;
        _treeView.DrawNode += new DrawTreeNodeEventHandler(TreeView_DrawNode);
        Controls.Add(_treeView);
    }

    public TreeView TreeView
    {
        get { return _treeView; }
    }

    /// <summary>
    /// Left edge of the first value column.
    /// </summary>
    public int FirstColumnWidth { get; set; } = 220;

    private void TreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
    {
        Font font = e.Node.NodeFont ?? _treeView.Font;
        TextRenderer.DrawText(e.Graphics, e.Node.Text, font, e.Bounds.Location, _treeView.ForeColor);
        string[] columns = e.Node.Tag as string[];
        if (columns == null)
        {
            return;
        }
        int x = System.Math.Max(FirstColumnWidth, e.Bounds.Right + 8);
        foreach (string column in columns)
        {
            TextRenderer.DrawText(e.Graphics, column ?? string.Empty, font, new Point(x, e.Bounds.Top), _treeView.ForeColor);
            x += 200;
        }
    }
}
