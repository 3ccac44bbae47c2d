using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;

namespace MelriNix.Classes.ContextMenu1
{
    /// <summary>
    /// Lets only one instance run: a later launch signals a named system event, and the first
    /// instance listens for it and brings its window forward.
    /// </summary>
    public static class Taldalin_Single_ins
    {
        /// <summary>
        /// System event name for communication back to the main instance of
        /// the application.
        /// </summary>
        private static string SingleAppComEventName;

        /// <summary>
        /// Thread for listening for activation requests from
        /// secondary instances of the application.
        /// </summary>
        private static BackgroundWorker singleAppComThread;

        //Wait event
        private static EventWaitHandle threadComEvent;

        /// <summary>
        /// Object whose finalizer will cleanup us
        /// </summary>
        private static CleanupCode cleanupCode;

        [DllImport("USER32.DLL", CharSet = CharSet.Unicode)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        private delegate void SetFormVisableDelegate(Form frm);

        /// <summary>
        /// Class to get a notification when the application is closing.
        /// </summary>
        private class CleanupCode
        {
            /// <summary>
            /// The finalizer runs when the object is collected at process end, which stops the
            /// listener and closes the event handle.
            /// </summary>
            ~CleanupCode()
            {
                Cleanup();
            }
        }

        /// <summary>
        /// Perform cleanup operations on controls and thread management object.
        /// </summary>
        private static void Cleanup()
        {
            //If exist
            if (singleAppComThread != null)
                singleAppComThread.CancelAsync();
            
            if (threadComEvent != null)
                threadComEvent.Close();
        }

        /// <summary>
        /// Function will try to attach to already running instance, if not exists then goes farther
        /// </summary>
        /// <returns>True is other app exists else false</returns>
        public static bool CheckForOtherApp(string uniqueName)
        {
            // The name must be the same in every launch, or instances cannot find each other.
            SingleAppComEventName = uniqueName;

            // Attempt to open the named event.
            try
            {
                // Open the event.
                threadComEvent = EventWaitHandle.OpenExisting(SingleAppComEventName);

                // Notify the other instance so it can bring itself to the foreground.
                threadComEvent.Set();

                // Terminate this instance.
                threadComEvent.Close();
                // OpenExisting succeeded, so another instance owns the event; this caller should
                // exit.
                return true;
            }
            catch { /*Error = no other app*/}

            // This instance of the application is the first instance. Set up to listen
            // for events from later instances for our lifetime.
            threadComEvent = new EventWaitHandle(false, EventResetMode.AutoReset, SingleAppComEventName);
            // Holding this in a static field keeps the finalizer from running until the
            // application shuts down.
            cleanupCode = new CleanupCode();
            CreateInterAppComThread();

            // Returns false for the first instance, which now owns the event and its listener.
            return false;
        }

        /// <summary>
        /// Start the background thread that listens for notifications from later instances.
        /// </summary>
        private static void CreateInterAppComThread()
        {
            //Thread
            singleAppComThread = new BackgroundWorker();
            singleAppComThread.WorkerReportsProgress = false;
            // Cancellation support is needed so Cleanup can end the listening loop.
            singleAppComThread.WorkerSupportsCancellation = true;
            singleAppComThread.DoWork += new DoWorkEventHandler(singleAppComThread_DoWork);
            singleAppComThread.RunWorkerAsync();
        }

        /// <summary>
        /// Listen for notifications from later instances and bring
        /// the main instances window to the foreground.
        /// </summary>
        private static void singleAppComThread_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgWorker = sender as BackgroundWorker;

            //Array of wait handles
            var waitHandles = new WaitHandle[] { threadComEvent };

            
            while (!bgWorker.CancellationPending)
            {
                // The one-second timeout lets the loop check CancellationPending regularly; index
                // 0 means the event was signalled.
                if (System.Threading.WaitHandle.WaitAny(waitHandles, 1000) == 0)
                {
                    //When another instance flags that it has been activated
                    //lets check for visable UI or not
                    if (Application.OpenForms.Count > 0)
                    {
                        // Only the first open form is brought forward.
                        Form frm = Application.OpenForms[0];

                        // Invoke marshals to the UI thread, because the form cannot be touched
                        // from the worker thread.
                        frm.Invoke(new SetFormVisableDelegate(ThreadFormVisable), frm);
                    }
                }
            }
        }

        private static void ThreadFormVisable(Form frm)
        {
            if (frm != null)
            {
                // The form may be hidden or minimised, so it is made visible and restored before
                // focus is requested.
                frm.Visible = true;
                frm.WindowState = FormWindowState.Normal;
                //When the application is launched it will have a lost focus
                //So Bring the orgainzer form in focus
                frm.Show();
                SetForegroundWindow(frm.Handle);
            }
        }

    }

}
