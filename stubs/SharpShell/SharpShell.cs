// Stand-in for the SharpShell shell library: only the members the extension calls, plus the
// host-side entry points through which Explorer hands over the selection and asks for the menu.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace SharpShell.Attributes
{
    public enum AssociationType
    {
        FileExtension,
        AllFiles
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class COMServerAssociationAttribute : Attribute
    {
        public COMServerAssociationAttribute(AssociationType associationType, params string[] associations)
        {
            AssociationType = associationType;
            Associations = associations;
        }

        public AssociationType AssociationType { get; }

        public IEnumerable<string> Associations { get; }
    }
}

namespace SharpShell.Diagnostics
{
    public static class Logging
    {
        private static bool loggingEnabled;

        public static bool IsLoggingEnabled()
        {
            return loggingEnabled;
        }

        public static void EnableLogging(bool enable)
        {
            loggingEnabled = enable;
        }

        public static void Error(string message, Exception exception = null)
        {
            Trace.TraceError(message + exception);
        }
    }
}

namespace SharpShell.SharpContextMenu
{
    public abstract class SharpContextMenu
    {
        private List<string> selectedItemPaths = new List<string>();

        public IEnumerable<string> SelectedItemPaths
        {
            get { return selectedItemPaths; }
        }

        protected abstract bool CanShowMenu();

        protected abstract ContextMenuStrip CreateMenu();

        /// <summary>Explorer's IShellExtInit.Initialize: hands over the selected paths.</summary>
        public void Initialize(IEnumerable<string> paths)
        {
            selectedItemPaths = paths.ToList();
        }

        /// <summary>Explorer's IContextMenu.QueryContextMenu: asks for the menu.</summary>
        public ContextMenuStrip QueryContextMenu()
        {
            return CanShowMenu() ? CreateMenu() : null;
        }
    }
}
