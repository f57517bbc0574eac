// Does Explorer's part for the context-menu extension: hands it the selected files, asks for the
// menu, prints it and clicks the item named on the command line.
// Usage: ShellExtensionHost.exe <folder of selected files> [<item text to click>] [--exe <path>]
using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ShellExtensionHost
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // The arguments go into a list so the --exe pair can be cut out wherever it appears,
            // which leaves the folder at index 0 and the item text at index 1; for example "--exe
            // a.exe dir Open" becomes ["dir", "Open"].
            var rest = args.ToList();
            int exeAt = rest.IndexOf("--exe");
            // By default this climbs five folders up from the host's own base directory and points
            // at a sibling project's Debug build output.
            string exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "..", "..", "..", "..", "..", "IWatermarkPro", "bin", "Debug", "net48", "IWatermarkPro.exe");
            if (exeAt >= 0)
            {
                // A path must follow --exe; if --exe is the last argument, this index is out of
                // range and throws.
                exePath = rest[exeAt + 1];
                rest.RemoveRange(exeAt, 2);
            }
            // Exit codes are 2 for a usage error, 1 for an unknown item and 0 otherwise.
            if (rest.Count < 1)
            {
                Console.Error.WriteLine("usage: ShellExtensionHost.exe <folder> [<item>] [--exe <IWatermarkPro.exe>]");
                return 2;
            }

            // The installer's part: the value GetIWatermarkProExecPath reads.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\NorbeTor\iWatermark Pro"))
            {
                // This writes the key's unnamed default value. It stores the full path, so a
                // relative --exe is resolved against the current directory at this point.
                key.SetValue("", Path.GetFullPath(exePath));
            }

            var extension = new iWatermarkProExtension.iWatermarkProExtension();
            // Only the folder's top-level files are passed. They are sorted so the extension gets
            // them, and the menu prints, in the same order on every run.
            extension.Initialize(Directory.GetFiles(rest[0]).OrderBy(p => p));
            ContextMenuStrip menu = extension.QueryContextMenu();
            Print(menu.Items, "");

            if (rest.Count > 1)
            {
                // Find does a depth-first search, and the first exact, case-sensitive match wins.
                ToolStripMenuItem item = Find(menu.Items, rest[1]);
                if (item == null)
                {
                    Console.Error.WriteLine("no menu item \"" + rest[1] + "\"");
                    return 1;
                }
                Console.WriteLine("click: " + item.Text);
                item.PerformClick();
                WaitForLaunchedPrograms();
            }
            return 0;
        }

        // Explorer stays up while the program it started works (it keeps the X display of xvfb-run).
        private static void WaitForLaunchedPrograms()
        {
            string self = Process.GetCurrentProcess().Id.ToString();
            // This polls /proc every 500 ms until no process names this one as its parent. Only
            // direct children are counted.
            while (Directory.GetDirectories("/proc").Any(d => ParentOf(d) == self))
            {
                Thread.Sleep(500);
            }
        }

        private static string ParentOf(string procFolder)
        {
            // A stat line reads "pid (name) state ppid …". Splitting after ')' and then at spaces
            // gives ["", state, ppid, …], so index 2 is the parent; for example ") S 45 …" yields
            // "45". Folders with no stat file, or processes that exit meanwhile, throw here and
            // yield null, which never matches.
            try { return File.ReadAllText(procFolder + "/stat").Split(')')[1].Split(' ')[2]; }
            catch (Exception) { return null; }
        }

        private static void Print(ToolStripItemCollection items, string indent)
        {
            // OfType skips separators and any other non-menu entries, and each submenu level
            // indents four more spaces.
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                Console.WriteLine(indent + item.Text);
                Print(item.DropDownItems, indent + "    ");
            }
        }

        private static ToolStripMenuItem Find(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                if (item.Text == text) return item;
                ToolStripMenuItem found = Find(item.DropDownItems, text);
                if (found != null) return found;
            }
            return null;
        }
    }
}
