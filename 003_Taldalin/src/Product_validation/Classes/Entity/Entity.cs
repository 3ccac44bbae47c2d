using System;
using System.Collections.Generic;

namespace Taldalin.Product_validation.Classes.Entity
{
    public class Country
    {
        public int ID { get; set; }
        public string Country_Name { get; set; }
    }


    /// <summary>
    /// Parses the service reply, which decrypts to a '|'-separated record: status, payment, email,
    /// code, plan ID, valid-from, valid-to. Missing fields become "".
    /// </summary>
    public class LicenceDetails_From_Server
    {
        MelriNix.Classes.MiddleTire obj = new MelriNix.Classes.MiddleTire();
        System.Collections.ArrayList arrstatus = new System.Collections.ArrayList();

        public LicenceDetails_From_Server(string API_OutputString)
        {
            arrstatus.Clear();
            // '+' is restored before decryption because the reply may have had '+' changed to a
            // space in transit.
            arrstatus.AddRange(obj.decryptQueryString(API_OutputString.Replace(" ", "+")).Split('|'));
            Licence_Status = GetValidationStatus();
            Payment_Status = GetPaymentStatus();
            Email_ID = GetEmail_ID();
            Reg_Code = GetReg_Code();
            Product_Master_Pricing_Plan_ID = GetProduct_Master_Pricing_Plan_ID();
            Valid_date_From = GetValid_date_From();
            Valid_date_To = GetValid_date_To();

            // Builds the local record with today's date in place of the server status. Field 0
            // then holds the last validation date, and fields 1 to 3 line up with the client
            // readers. The date uses the current culture's short format, so it has to be read back
            // under the same culture.
            strValidated_date_for_StoringInto_Database = obj.encryptQueryString(System.DateTime.Now.Date.ToShortDateString() + "|" + Payment_Status + "|" + Email_ID + "|" + Reg_Code + "|" + Product_Master_Pricing_Plan_ID + "|" + Valid_date_From + "|" + Valid_date_To);

            
        }

        public string strValidated_date_for_StoringInto_Database
        { get; set; }

        public string Licence_Status
        { get; set; }

        public string Payment_Status
        { get; set; }
        public string Email_ID
        { get; set; }
        public string Reg_Code
        { get; set; }
        public string Product_Master_Pricing_Plan_ID
        { get; set; }
        public string Valid_date_From
        { get; set; }
        public string Valid_date_To
        { get; set; }

        string GetValidationStatus()
        {
            try
            {
                return arrstatus[0].ToString().Trim();

            }
            catch
            {
                return "";
            }

        }

        string GetPaymentStatus()
        {
            try
            {
                return arrstatus[1].ToString().Trim();
            }
            catch
            {
                return "";
            }
        }

        string GetEmail_ID()
        {
            try
            {
                return arrstatus[2].ToString().Trim();
            }
            catch
            {
                return "";
            }
        }
        string GetReg_Code()
        {
            try
            {
                return arrstatus[3].ToString().Trim();
            }
            catch
            {
                return "";
            }
        }
        string GetProduct_Master_Pricing_Plan_ID()
        {
            try
            {
                return arrstatus[4].ToString().Trim();
            }
            catch
            {
                return "";
            }
        }
        string GetValid_date_From()
        {
            try
            {
                return arrstatus[5].ToString().Trim();
            }
            catch
            {
                return "";
            }
        }

        string GetValid_date_To()
        {
            try
            {
                return arrstatus[6].ToString().Trim();
            }
            catch
            {
                return "";
            }
        }
    }
}
