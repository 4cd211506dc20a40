using System;
using System.Windows.Forms;
using System.Media;

namespace WelroRio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Blocks until the main form closes, after which the process ends.
            Application.Run(new FormMain());
        }

    }

}
