/*
 * Turns an encrypted, pipe-separated licence string into named fields. LicenceDetails_From_Server
 * takes the string from a licence service reply; LicenceDetails_From_Client takes the row stored
 * locally. Both classes replace spaces with '+', decrypt with decryptQueryString, split on '|' and
 * read fields by position. Any missing field yields "" rather than an error. The server class also
 * builds the encrypted record to store, with today's date at position 0, and the client class
 * reads that record back. From it the client class derives the plan type, the days left and
 * whether the licence has expired.
 */
using System;
using System.Collections.Generic;

namespace Taldalin.Product_validation.Classes.Entity
{
    public class Country
    {
        public int ID { get; set; }
        public string Country_Name { get; set; }
    }


    public class LicenceDetails_From_Server
    {
        /// <summary>
        /// obj is used only for its decrypt and encrypt helpers. arrstatus holds the split fields
        /// that the Get* methods read.
        /// </summary>
        MelriNix.Classes.MiddleTire obj = new MelriNix.Classes.MiddleTire();
        System.Collections.ArrayList arrstatus = new System.Collections.ArrayList();

        public LicenceDetails_From_Server(string API_OutputString)
        {
            arrstatus.Clear();
            // Server field order: 0 licence status, 1 payment status, 2 email, 3 registration
            // code, 4 plan ID, 5 valid-from, 6 valid-to. A null API_OutputString throws here, out
            // of the constructor.
            arrstatus.AddRange(obj.decryptQueryString(API_OutputString.Replace(" ", "+")).Split('|'));
            Licence_Status = GetValidationStatus();
            Payment_Status = GetPaymentStatus();
            Email_ID = GetEmail_ID();
            Reg_Code = GetReg_Code();
            Product_Master_Pricing_Plan_ID = GetProduct_Master_Pricing_Plan_ID();
            Valid_date_From = GetValid_date_From();
            Valid_date_To = GetValid_date_To();

            // The stored record drops Licence_Status and puts today's short date first, so it
            // keeps the same seven positions. ToShortDateString uses the current culture, and
            // LicenceDetails_From_Client.GetDate parses the date back with DateTime.TryParse, also
            // under the current culture.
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

        /// <summary>
        /// Each Get* method reads one fixed position. A reply with fewer fields throws on the index
        /// inside the try, and the method returns "" instead.
        /// </summary>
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


    /// <summary>
    /// The stored licence record, read the way cls_Validation's Get*FromClient1 methods read it:
    /// field 0 the last validation date, 1 payment status, 2 email, 3 registration code, 4 plan
    /// ID, 5 valid-from, 6 valid-to. No row, or a row that does not decrypt, means no data.
    /// </summary>
    public class LicenceDetails_From_Client
    {
        /// <summary>
        /// arrstatus stays empty when there is no stored row or decryption fails. Every field then
        /// reads as "" and every date as null.
        /// </summary>
        System.Collections.ArrayList arrstatus = new System.Collections.ArrayList();

        public LicenceDetails_From_Client()
        {
            try
            {
                using (MelriNix.Classes.dbLayer.Validation_dbl obj = new MelriNix.Classes.dbLayer.Validation_dbl())
                {
                    // Only the first column of the first row is read. Any further rows are
                    // ignored.
                    System.Data.DataSet ds = obj.Document_bookmarks_prd_Getdate();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        arrstatus.AddRange(obj.decryptQueryString(ds.Tables[0].Rows[0][0].ToString().Replace(" ", "+")).Split('|'));
                        // IsDataExist becomes true only after the row has been decrypted and split
                        // without an exception.
                        IsDataExist = true;
                    }
                }
            }
            catch
            {
                IsDataExist = false;
            }
            ValidationDate_FromClient = GetDate(0);
            Payment_Status_FromClient = GetField(1);
            EmailID_FromClient = GetField(2);
            RegistrationCode_FromClient = GetField(3);
            Product_Master_Pricing_Plan_ID_FromClient = GetField(4);
            Valid_date_To_FromClient = GetDate(6);

            int intPlan;
            // An empty or non-numeric plan ID gives 0, which equals none of the plan constants 1,
            // 2 and 3 in Product_config.
            License_Type = int.TryParse(Product_Master_Pricing_Plan_ID_FromClient, out intPlan) ? intPlan : 0;

            // Days to the valid-to date the service sent; a record without one (trial or free)
            // counts from its last validation date over the trial period, and a paid record
            // without one (lifetime) does not run out.
            if (Valid_date_To_FromClient.HasValue)
            {
                // Valid-to ten days after today gives 10. Valid-to two days ago gives -2. In the
                // trial branch below, with intTrailPreriod 21 and a last validation 25 days ago,
                // the result is 21 - 25 = -4.
                License_Number_Of_Days_Left = (Valid_date_To_FromClient.Value.Date - DateTime.Now.Date).Days;
            }
            else if (Payment_Status_FromClient != "P" && ValidationDate_FromClient.HasValue)
            {
                License_Number_Of_Days_Left = Product_config.intTrailPreriod - (DateTime.Now.Date - ValidationDate_FromClient.Value.Date).Days;
            }
            else
            {
                License_Number_Of_Days_Left = int.MaxValue;
            }
            // Without stored data both dates are null, so days left is int.MaxValue, and the
            // IsDataExist test also keeps the flag false. On the last valid day, days left is 0,
            // which still counts as not expired.
            License_Exprired = IsDataExist && License_Number_Of_Days_Left < 0;
        }

        public bool IsDataExist { get; set; }
        public bool License_Exprired { get; set; }
        public int License_Type { get; set; }
        public int License_Number_Of_Days_Left { get; set; }
        public string Payment_Status_FromClient { get; set; }
        public string Product_Master_Pricing_Plan_ID_FromClient { get; set; }
        public string EmailID_FromClient { get; set; }
        public string RegistrationCode_FromClient { get; set; }
        public DateTime? ValidationDate_FromClient { get; set; }
        public DateTime? Valid_date_To_FromClient { get; set; }

        string GetField(int index)
        {
            try
            {
                return arrstatus[index].ToString().Trim();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// An empty or unparseable field gives null rather than an exception.
        /// </summary>
        DateTime? GetDate(int index)
        {
            DateTime dt;
            if (DateTime.TryParse(GetField(index), out dt))
            {
                return dt;
            }
            return null;
        }
    }
}
