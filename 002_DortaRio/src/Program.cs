/*
 * Starts the language selection dialog after hooking handlers for unhandled exceptions on the UI
 * thread and on other threads. Both handlers hand the exception to LogExceptionDetails, which
 * walks the inner-exception chain and writes messages, target sites and stack traces into one log
 * entry.
 */
using System;
using System.Windows.Forms;

using obmeno.Util;

namespace DortaRio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Handle exception thrown on main thread
            System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            // Handle exception thrown on secondary threads
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Both calls must come before the first window is created;
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // ShowDialog, so that OK and Abbruch close the window through DialogResult.
            new FRM_Sprache().ShowDialog();
        }

        // Handle exception thrown on main thread
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            LogExceptionDetails(e.Exception);
        }

        // Handle exception thrown on secondary threads
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogExceptionDetails(e.ExceptionObject as Exception);
        }

        static void LogExceptionDetails(Exception ex)
        {
            Exception InnerEx = ex.InnerException;
            string InnerMessages = string.Empty;
            string InnerTargetSites = string.Empty;
            string InnerExceptionStack = string.Empty;
            // For A wrapping B wrapping C, InnerMessages becomes "\nB.Message\nC.Message"; the
            // outer exception itself is left out here.
            while (InnerEx != null)
            {
                InnerMessages += "\n" + InnerEx.Message;
                InnerTargetSites += "\n" + InnerEx.TargetSite;
                InnerExceptionStack += "\n" + InnerEx.StackTrace;
                InnerEx = InnerEx.InnerException;
            }

            // Groups output by kind: outer and inner messages, then target sites, then stack
            // traces, with a dashed line between outer and inner parts of the last two.
            Logger.writeToLogFile("Exception caught: " + ex.Message + InnerMessages +
                                      "\nTarget Sites:\n" + ex.TargetSite.ToString() + "\n--------\n" + InnerTargetSites +
                                      "\nException-Stacktrace:\n" + ex.StackTrace + "\n--------\n" + InnerExceptionStack);
        }
    }
}
