/*
 * Starts the Windows Forms application with one main form, kept in a shared static field, and
 * shows any unhandled startup or runtime exception in a message box.
 */
using System;
using System.Windows.Forms;


namespace MaxTool
{
    static class Program
    {
        /// <summary>
        /// De hoofdingang voor de toepassing.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // The form is stored in Globals.glForm1 before the message loop starts, so other
                // code can reach it.
                Globals.glForm1 = new Form1();
                Application.Run(Globals.glForm1);
            }
            catch (Exception z)
            {
                MessageBox.Show(z.Message);
            }
        }
    }
}
