/*
 * Asks wininet's InternetGetConnectedState whether the machine reports an internet connection and
 * returns its true or false result. The connection-type flags it fills in are never read.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace MelriNix.Classes
{
    public class cls_Internet_Connection
    {

        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        static extern bool InternetGetConnectedState(ref ConnectionState lpdwFlags, int dwReserved);

        /// <summary>
        /// Flag values the native call can write into its first argument. cheackInternet_connection
        /// does not inspect them.
        /// </summary>
        [Flags]
        enum ConnectionState
        {
            INTERNET_CONNECTION_MODEM = 0x1,
            INTERNET_CONNECTION_LAN = 0x2,
            INTERNET_CONNECTION_PROXY = 0x4,
            INTERNET_RAS_INSTALLED = 0x10,
            INTERNET_CONNECTION_OFFLINE = 0x20,
            INTERNET_CONNECTION_CONFIGURED = 0x40

        }

        /// <summary>
        /// Function used to check internet connection
        /// </summary>
        /// <returns></returns>
        public bool cheackInternet_connection()
        {
            // The flags start at zero and are only passed by reference, and the reserved argument
            // is passed as 0.
            ConnectionState flags = 0;

            return InternetGetConnectedState(ref flags, 0);
        }
    }

  

}
