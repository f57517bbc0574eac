// Stand-in for the GongSolutions.Shell library: the ShellView control the editor declares.
using System.Windows.Forms;

namespace GongSolutions.Shell
{
    public class ShellView : Control
    {
    }
}
