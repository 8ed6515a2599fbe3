/*
 * Starts the Windows Forms application: visual styles and text rendering are set before any form
 * exists, then FrmMain runs the message loop.
 */
using System;
using System.Windows.Forms;

namespace Garvevia
{
    using Garvevia.ui;

    static class Program
    {
        /// <summary>
        /// Main application entry point.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
         }
     }
}
