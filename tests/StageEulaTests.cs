/*
 * Runs the assembly's entry point on an STA thread, unchecks one box through the dialog's UI
 * thread and checks the stored choices, then checks that StageRegistryTools writes and reads only
 * string values.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace StageEula
{
    public class StageEulaTests
    {
        [Fact]
        public void ProgramStoresTheChoicesWhenTheDialogCloses()
        {
            const string path = "Software\\Torritix\\StageSoftware\\";
            // Passing false avoids an exception when the key is absent, and clearing it stops
            // values from an earlier run from satisfying the asserts.
            Registry.CurrentUser.DeleteSubKeyTree(path, false);
            var main = new Thread(() => typeof(Eula).Assembly.EntryPoint.Invoke(null, null));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Form form = null;
            // Polls every 100 ms for at most 100 tries, about ten seconds; if no dialog appears,
            // form stays null and Invoke throws.
            for (var i = 0; form == null && i < 100; i++)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.OfType<Eula>().FirstOrDefault();
            }

            // Form members must be used on the thread that created them, so the changes are
            // marshalled there.
            form.Invoke((Action)(() =>
            {
                // The last CheckBox in Controls is the usage data box, added after the updates
                // box, so only UsageData should read "False".
                form.Controls.OfType<CheckBox>().Last().Checked = false;
                form.Close();
            }));
            Assert.True(main.Join(10000));
            Assert.Equal("True", StageRegistryTools.GetCurrentUserRegistryValue(path, "Updates"));
            Assert.Equal("False", StageRegistryTools.GetCurrentUserRegistryValue(path, "UsageData"));
        }

        [Fact]
        public void RegistryToolsWriteAndReadOnlyStringValues()
        {
            const string path = "Software\\StageEulaTests";
            Registry.CurrentUser.DeleteSubKeyTree(path, false);
            Assert.Equal("", StageRegistryTools.SetCurrentUserRegistryValue(path + "\\A\\B", "Name", "Value"));
            Assert.Equal("Value", StageRegistryTools.GetCurrentUserRegistryValue(path + "\\A\\B", "Name"));
            Assert.Equal("", StageRegistryTools.GetCurrentUserRegistryValue(path + "\\A\\B", "Missing"));
            using (var key = Registry.LocalMachine.CreateSubKey(path))
            {
                key.SetValue("Text", "Value");
                key.SetValue("Number", 1, RegistryValueKind.DWord);
            }

            Assert.Equal("Value", StageRegistryTools.GetLocalMachineRegistryValue(path, "Text"));
            // A DWord value reads back as an empty string, as does any value under a missing key.
            Assert.Equal("", StageRegistryTools.GetLocalMachineRegistryValue(path, "Number"));
            Assert.Equal("", StageRegistryTools.GetLocalMachineRegistryValue(path + "\\Missing", "Text"));
        }
    }
}
