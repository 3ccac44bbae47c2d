using System;
using System.Data;

namespace MelriNix.Classes.dbLayer
{
    /// <summary>
    /// The friends that messages and files are exchanged with.
    /// </summary>
    public class Communicate_dbl : MiddleTire
    {
        public DataSet Friends_Master_GetName(string strIPAddress)
        {
            return GetDataSet("Select ID, Name, IPAddress, Email from Friends_Master where IPAddress=@IPAddress", "@IPAddress", strIPAddress.Trim());
        }
    }
}
