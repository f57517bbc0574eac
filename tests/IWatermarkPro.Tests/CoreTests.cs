/*
 * Two xUnit facts check log filtering and output renaming through the shared Settings.Default
 * object. Each test changes the settings it needs, calls the program code, and then puts the
 * settings back, either by copying the old value back or by calling Reload, so later tests in the
 * same process see the earlier values. The log test finds the log file through LogManager's
 * private writer and reads it back.
 */
using System;
using System.IO;
using System.Reflection;
using IWatermarkPro;
using IWatermarkPro.Properties;
using Xunit;

namespace IWatermarkPro.Tests
{
    // The program's base: the log categories and the renaming pattern.
    public class CoreTests
    {
        [Fact]
        public void LogWritesGeneralAndDropsEditorMessagesWhileEditorLoggingIsOff()
        {
            // A fresh GUID tag makes both messages unique, so text left by earlier runs in the
            // same log file cannot satisfy or break the assertions.
            string id = Guid.NewGuid().ToString("N");
            bool editors = Settings.Default.checkBoxEditors;
            Settings.Default.checkBoxEditors = false;
            LogManager log = LogManager.GetInstance();
            log.GoLogMessage("general " + id, 9);
            log.GoLogMessage("editor " + id, 8);
            // The flag is restored straight after the two calls and before any assertion, so a
            // failing assertion cannot leave editor logging switched off.
            Settings.Default.checkBoxEditors = editors;

            // The path comes from the private "logFile" writer. The reader opens it with
            // FileShare.ReadWrite because that writer still holds the file open.
            StreamWriter writer = (StreamWriter)typeof(LogManager).GetField("logFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(log);
            string text;
            using (StreamReader reader = new StreamReader(new FileStream(((FileStream)writer.BaseStream).Name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                text = reader.ReadToEnd();
            }
            Assert.Contains(":General: general " + id + ".", text);
            Assert.DoesNotContain("editor " + id, text);
        }

        [Fact]
        public void RenamingPatternBuildsTheNameFromItsTags()
        {
            Settings.Default.checkBoxRenameImages = true;
            Settings.Default.textBoxFileNamePattern = "[Prefix][fileName][-][Counter][Suffix].[FileExt]";
            Settings.Default.textBoxPrefix = "P_";
            Settings.Default.textBoxSuffix = "_S";
            Settings.Default.textBoxRenameCounterStart = 5;
            Settings.Default.textBoxLowercaseExtension = "JPG";
            Settings.Default.checkBoxLowerCaseExtension = true;
            try
            {
                // Expected result for "photo.jpeg" with counter start 5 and argument 2: prefix
                // "P_", name "photo", "-", counter 6, suffix "_S", then ".jpg". The extension
                // comes from textBoxLowercaseExtension "JPG", lowercased, not from the input's
                // "jpeg".
                Assert.Equal("P_photo-6_S.jpg", frmIWaterMarkPro.makeOutputFileName(Path.Combine(Path.GetTempPath(), "photo.jpeg"), 2));
            }
            finally
            {
                // Reload drops the in-memory changes so that later tests see the stored values.
                Settings.Default.Reload();
            }
        }
    }
}
