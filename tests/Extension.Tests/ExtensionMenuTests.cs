/*
 * Drives the shell extension as Explorer would: point the settings folder at a fresh temp folder,
 * hand over a selection, read the built menu and, in the first test, click a preset and check the
 * arguments the program received.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Extension.Tests
{
    // Explorer's part of the context menu: hand the extension the selection, ask for its menu, click an item.
    public class ExtensionMenuTests
    {
        private static ToolStripMenuItem MenuIn(string appData, params string[] selected)
        {
            // On Unix, .NET resolves the ApplicationData folder from XDG_CONFIG_HOME, so per-user
            // lookups land in appData; it is set on each call because the variable is
            // process-wide.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            var extension = new iWatermarkProExtension.iWatermarkProExtension();
            extension.Initialize(selected);
            return (ToolStripMenuItem)extension.QueryContextMenu().Items[0];
        }

        private static string[] Texts(ToolStripMenuItem item)
        {
            return item.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void PresetClickStartsTheProgramWithShellApplyPresetAndFiles()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string watermarks = Directory.CreateDirectory(Path.Combine(dir, "iWatermark Pro", "watermarks")).FullName;
            File.WriteAllText(Path.Combine(watermarks, "Logo.iwk4"), "");
            Directory.CreateDirectory(Path.Combine(dir, "iWatermark Pro", "Text"));
            File.WriteAllLines(Path.Combine(dir, "iWatermark Pro", "Text", "currentSettings.txt"), new[] { "800", "600", "/out", "True", "False", "True" });
            // A stand-in for IWatermarkPro.exe that records its arguments one per line.
            string program = Path.Combine(dir, "program.sh"), recorded = Path.Combine(dir, "args.txt");
            File.WriteAllText(program, "#!/bin/sh\nprintf '%s\\n' \"$@\" > '" + recorded + "'\n");
            Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
            // Mono keeps its emulated registry under this path, so the key below, which names the
            // script as the program, stays in the temp folder.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\NorbeTor\iWatermark Pro"))
                key.SetValue("", program);

            ToolStripMenuItem menu = MenuIn(dir, "/pics/a b.jpg", "/pics/c.png");
            Assert.Equal(new[] { "Current Settings", "Logo" }, Texts(menu));
            // The six settings lines feed these entries in order: 800 and 600 give Resize: 800 x
            // 600, then come the output path and the three flags.
            Assert.Equal(new[] { "Open iWatermark Pro to Change Setting", "Resize: 800 x 600", "Output Path: /out", "Copy Medatada: True", "Remove GPS: False", "Renaming: True" },
                Texts((ToolStripMenuItem)menu.DropDownItems[0]));

            menu.DropDownItems[1].PerformClick();
            // Waits up to 100 × 100 ms; the extra 200 ms covers the shell creating the file before
            // printf has written into it.
            for (int i = 0; i < 100 && !File.Exists(recorded); i++) Thread.Sleep(100);
            Thread.Sleep(200);
            // The script writes one argument per line, so 'a b.jpg' arriving whole shows that the
            // path with a space reached the program as one argument.
            Assert.Equal(new[] { "-shellapply", Path.Combine(watermarks, "Logo.iwk4"), "/pics/a b.jpg", "/pics/c.png" }, File.ReadAllLines(recorded));
        }

        [Fact]
        public void WithoutSettingsFileOrWatermarksFolderOnlyTheOpenItemIsOffered()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

            ToolStripMenuItem menu = MenuIn(dir, "/pics/a.jpg");

            Assert.Equal(new[] { "Current Settings" }, Texts(menu));
            Assert.Equal(new[] { "Open iWatermark Pro to Change Setting" }, Texts((ToolStripMenuItem)menu.DropDownItems[0]));
        }
    }
}
