/*
 * Shows a message box for an exception that reaches either handler, AppDomain unhandled exceptions
 * or Windows Forms thread exceptions, both of which pass it to HandleException. The user can
 * continue, or end the application after an error report form; with a debugger attached a third
 * choice breaks into it.
 */
namespace Agilent.TMFramework.InstrumentIO.Tracing
{
    using System;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows.Forms;
    using Agilent.TMFramework.InternalUtils.WinForms;

    public class IOMonitorExceptionHandler
    {
        private string m_messageCaption = "Agilent IO Monitor";

        public IOMonitorExceptionHandler()
        {
        }

        public void UnhandledExceptionHandler(object sender,
            UnhandledExceptionEventArgs e)
        {
            HandleException((Exception)e.ExceptionObject);
        }

        public void ThreadExceptionHandler(object sender,
            ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
        }

        private void HandleException(Exception ex)
        {
            // With no debugger attached, OK continues and Cancel reports and exits, and Cancel
            // (Button2) is preselected.
            MessageBoxButtons msgButtons = MessageBoxButtons.OKCancel;
            MessageBoxDefaultButton msgDefaultButton =
                MessageBoxDefaultButton.Button2;
            MessageBoxIcon msgIcon = MessageBoxIcon.Exclamation;

            string msgEnding =
                "\n\n* Press OK to continue" +
                "\n* Press Cancel to terminate and send an error report";

            // If the debugger is attached ...
            if (Debugger.IsAttached)
            {
                // Give the option to abort & send an error report, retry (
                // which will break into the debugger, or ignore ( continue )
                msgButtons = MessageBoxButtons.AbortRetryIgnore;
                // Abort is preselected here, so pressing Enter reports and exits.
                msgDefaultButton = MessageBoxDefaultButton.Button1;
                msgEnding = 
                    "\n\n* Press Abort to terminate and send an error report" +
                    "\n* Press Retry to debug" +
                    "\n* Press Ignore to continue"  ;
            }

            string msgText = ex.Message + msgEnding;

            DialogResult msgResult= MessageBox.Show(null,
                msgText, m_messageCaption,
                msgButtons, msgIcon, msgDefaultButton);

            // OK and Ignore both mean continue: the exception is dropped and the application keeps
            // running.
            if( msgResult == DialogResult.Ignore || 
                msgResult == DialogResult.OK )
            {
                return;   // if ok to continue
            }
            else if( msgResult == DialogResult.Retry )
            {
                // Retry breaks only when a debugger is attached; either way the method then
                // returns without exiting.
                if( Debugger.IsAttached )
                {
                    Debugger.Break();  // break in the debugger
                }
            }
            else  // If 'cancel' or 'yes' or 'no'
            {
                // Reached by Cancel or Abort. The report form is modal, so Application.Exit runs
                // only after the user closes it.
                ErrorReporter errReporter =
                    new ErrorReporter(
                    "Toolkit:errorreports@support.example",
                    m_messageCaption, ex);

                ErrorReporterForm errRptForm =
                    new ErrorReporterForm(errReporter);

                errRptForm.ShowDialog();

                Application.Exit();

            }
        }
    }
}
