/*
 * Starts the WinForms application. It sets up the logger and sends unhandled exceptions from the
 * UI thread and from the application domain to error logging. It then calls SetConfigFile on a new
 * Configure and runs DockFrmMain as the main form until that form closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Moons.Common20;

namespace dmx
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            EnvironmentUtils.Logger = ConfigBase.InitLogConfigAndGetDefaultLogger(null);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // CatchException sends UI-thread exceptions to the ThreadException handler instead of
            // ending the process, and it must be set before any window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Configure cfg = new Configure();
            cfg.SetConfigFile();
            Application.Run(new DockFrmMain());
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // The empty catch stops a failure during logging from raising a second exception
            // inside the handler.
            try
            {
                TraceUtils.Error("Unhandled exception in ui thread.", e.Exception);
            }
            catch
            {
            }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                TraceUtils.Error("Unhandled exception in application.", (Exception)e.ExceptionObject);
            }
            catch
            {
            }
        }
    }
}
