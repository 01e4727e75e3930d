/*
 * Shows the Eula dialog, then saves its two answers as the current-user registry strings Updates
 * and UsageData under one path.
 */
using System;
using System.Windows.Forms;

namespace StageEula
{
    public static class Program
    {
        [STAThread]
        private static void Main()
        {
            var form = new Eula();
            // Blocks until the dialog is dismissed, so the form's properties are read only
            // afterwards.
            form.ShowDialog();

            // write reg files regardless
            StageRegistryTools.SetCurrentUserRegistryValue("Software\\Torritix\\StageSoftware\\", "Updates", form.CanUpdate);
            StageRegistryTools.SetCurrentUserRegistryValue("Software\\Torritix\\StageSoftware\\", "UsageData", form.CanCollectData);

            form.Close();
        }
    }
}
