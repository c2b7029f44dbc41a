/*
 * Runs SIPPhoneForm as the main window with visual styles on. Any exception escaping startup or
 * the message loop is shown in a message box, and then the program exits.
 */
namespace MlSampleWindowCS_IVR
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new SIPPhoneForm());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK);
            }
        }
    }
}
