using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MaxTool.Tests
{
    /// <summary>
    /// Steps a test takes on a modal form once the program shows it.
    /// </summary>
    public static class Modal
    {
        /// <summary>
        /// Answers a file or colour dialog: types the file name, or makes the colour the selected
        /// one, and presses its OK button.
        /// </summary>
        public static void Answer(Form dialogForm, string file, Color color)
        {
            var owner = dialogForm.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialogForm);
            if (owner is FileDialog)
            {
                Ui.Get<ComboBox>(owner, "fileNameComboBox").Text = file;
                Ui.Click(owner, "openSaveButton");
            }
            else
            {
                Ui.Get<Panel>(owner, "selectedColorPanel").BackColor = color;
                Ui.Click(owner, "okButton");
            }
        }

        /// <summary>
        /// Runs a user's steps on a modal form once it is shown; a failed step closes the form and
        /// is reported when the test ends.
        /// </summary>
        public static void Later(Form f, Action a)
        {
            f.BeginInvoke((Action)(() =>
            {
                try { a(); }
                catch (Exception e) { if (Failure == null) Failure = e; f.Close(); }
            }));
        }

        public static Exception Failure;
    }
}
