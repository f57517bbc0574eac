/*
 * Starts the replacement Seldetra server on a free loopback port and drives the real main window
 * against it: a login through the window's own APIMessages, then an album made from the
 * create-album dialog. Replies reach the window through BeginInvoke, so WaitFor pumps messages
 * until private fields, read by reflection, show the outcome.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using iWatermarkSeldetraAPI;
using Xunit;

namespace IWatermarkPro.Tests
{
    // The main window's Seldetra side against the replacement server on a free loopback port.
    public class SeldetraSideTests
    {
        /// <summary>
        /// Static is included so the same flags also reach the static _myInstance field.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Runs once before the first use of this class, so the native setup is done before the
        /// form is built.
        /// </summary>
        static SeldetraSideTests()
        {
            Program.InitializeNativeLibraries();
        }

        static T Field<T>(object target, string name)
        {
            // GetField looks only at the runtime type, so private fields declared on a base class
            // are not found; a missing field then fails as a null dereference.
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        // Pumps the UI thread until the condition holds (replies are marshalled with BeginInvoke).
        static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Gives up after 15 seconds; the condition is checked again afterwards so a timeout
            // fails with "no reply".
            while (!condition() && watch.ElapsedMilliseconds < 15000)
            {
                Application.DoEvents();
            }
            Assert.True(condition(), "no reply");
        }

        [Fact]
        public void LoginReplyLogsTheWindowInAndAPrivateAlbumMadeOnThePanelBecomesTheOutputAlbum()
        {
            string work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "seldetra-side-" + Guid.NewGuid().ToString("N"))).FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", work);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // Port 0 lets the system pick a free port, and the probe is stopped so the server can
            // bind it.
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            SeldetraServer.Server server = new SeldetraServer.Server("127.0.0.1", port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed-users.json"), Path.Combine(work, "server"));
            server.Start();
            // Static, so every APIMessages call made after this line goes to this server.
            SeldetraService.BaseAddress = server.BaseAddress;
            // Clearing the cached panel makes the new window build its own instead of reusing one
            // from an earlier window.
            typeof(frmSlidingMainPanelManageANDEdit).GetField("_myInstance", Any).SetValue(null, null);
            try
            {
                using (frmIWaterMarkPro form = new frmIWaterMarkPro())
                {
                    form.Show();
                    Application.DoEvents();
                    APIMessages api = Field<APIMessages>(form, "_seldetraAPI");
                    Label state = Field<Label>(form, "labelProcessingState");

                    api.Login("alice@example.com", "alice-pass");
                    WaitFor(() => Field<bool>(form, "_seldetraLoggedIn"));
                    // The display name comes from seed-users.json.
                    Assert.Equal("Logged in to Seldetra as Alice Example", state.Text);
                    Assert.True(Field<ToolStripMenuItem>(Field<frmSlidingMainPanelManageANDEdit>(form, "_oSlideForm"), "logoutToolStripMenuItemSeldetra").Enabled);

                    // The panel's create dialog sends the album dialog's access codes (Public 1, Private 2).
                    frmSeldetraCreateAlbum dialog = frmSeldetraCreateAlbum.GetFormInstance;
                    dialog.SetSeldetraAPIObject(api);
                    Field<TextBox>(dialog, "textBoxSeldetraAlbumName").Text = "Holiday";
                    Field<ComboBox>(dialog, "comboBoxSeldetraAlbumAccess").SelectedItem = "Private";
                    // The handler is private, so it is called by reflection, as a click would.
                    dialog.GetType().GetMethod("buttonSeldetraCreateAlbum_Click", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    WaitFor(() => Field<Label>(form, "LabelSeldetraSelectedAlbum").Text == "Holiday");
                    // "Private" in the dialog is sent as access code "2".
                    Assert.Equal("2", api.GetAlbumFromName("Holiday").access);
                }
            }
            finally
            {
                // Stops the server even when an assertion above fails.
                server.Stop();
            }
        }
    }
}
