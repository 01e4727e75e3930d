/*
 * A license dialog with two checkboxes, both checked by default, whose states callers read as the
 * strings "True" or "False" after the user accepts or closes it.
 */
using System.Windows.Forms;

namespace StageEula
{
    public class Eula : Form
    {
        private readonly CheckBox updates = new CheckBox { Text = "Allow automatic updates", Checked = true, Dock = DockStyle.Bottom };
        private readonly CheckBox usageData = new CheckBox { Text = "Send anonymous usage data", Checked = true, Dock = DockStyle.Bottom };

        public Eula()
        {
            Text = "License Agreement";
            var text = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                Dock = DockStyle.Fill,
                Text = "By using this software you accept its license terms. It is provided as is, without warranty of any kind."
            };
            // Setting DialogResult to OK makes a modal dialog close with OK when this is clicked,
            // and AcceptButton lets Enter do the same.
            var accept = new Button { Text = "Accept", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { text, updates, usageData, accept });
            AcceptButton = accept;
        }

        /// <summary>
        /// bool.ToString yields "True" or "False", the text the first test expects to be stored.
        /// </summary>
        public string CanUpdate => updates.Checked.ToString();

        public string CanCollectData => usageData.Checked.ToString();
    }
}
