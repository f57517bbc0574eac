/*
 * Checks that with the "for all" box ticked, the overwrite prompt's Replace and Don't Replace
 * handlers give YesAll and NoAll, read back through the private Result property.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using IWatermarkPro;
using Xunit;

namespace IWatermarkPro.Tests
{
    // The overwrite prompt's "for all" box turns Replace / Don't Replace into YesAll / NoAll
    // (plain Yes / No / Stop are covered by the batch tests).
    public class DuplicateFileTests
    {
        [Fact]
        public void ForAllBoxGivesYesAllAndNoAll()
        {
            using (frmDuplicateFile dialog = new frmDuplicateFile("/out", "a.jpg", 1, 4))
            {
                const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                ((CheckBox)typeof(frmDuplicateFile).GetField("checkBoxReplaceAll", flags).GetValue(dialog)).Checked = true;
                // Each click calls the handler and then reads Result. The box stays ticked for
                // both clicks, and the same dialog instance is used for both.
                Func<string, OverwriteOutputChoice> click = handler =>
                {
                    typeof(frmDuplicateFile).GetMethod(handler, flags).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    return (OverwriteOutputChoice)typeof(frmDuplicateFile).GetProperty("Result", flags).GetValue(dialog);
                };

                Assert.Equal(OverwriteOutputChoice.YesAll, click("buttonReplace_Click"));
                Assert.Equal(OverwriteOutputChoice.NoAll, click("buttonDONTReplace_Click"));
            }
        }
    }
}
