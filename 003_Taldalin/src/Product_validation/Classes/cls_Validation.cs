/*
 * Checks the product licence against an online licence service and keeps the encrypted local
 * licence record in step with the service. The Webservice methods send GET requests with Basic
 * authentication, carrying the product ID, user details and this machine's MAC address. They
 * return the service's string reply or its country list. The licence methods rebuild
 * LicenceDetails_From_Client from the stored row on every call and decide from payment status,
 * plan and dates whether an online check is due. ValidateOnline then stores the service's record
 * on "Valid" and deletes it on "NoMoreLicence". The stored row is the only state these methods
 * share, so each method sees what an earlier one wrote.
 */
using MelriNix.Classes.dbLayer;
using MelriNix.Classes.dbProviders;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Management;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;

namespace Taldalin.Product_validation.Classes
{
    
    public class cls_Validation : Validation_dbl
    {

        string API_Base_URL = "";
        string APIUserName = "";
        string APIPassword = "";
        /// <summary>
        /// These values are copied from Product_config when an instance is constructed. Later
        /// changes to Product_config do not reach an existing instance.
        /// </summary>
        int intTrailPreriod = Product_config.intTrailPreriod;
        int intAutoValidationPeriod = Product_config.intAutoValidationPeriod;
        int Product_ID = Product_config.Product_ID;


        public cls_Validation()
        {

            API_Base_URL = "https://licservice.example/Licence_Validation_202080001.svc/JSON/";
            APIUserName = "API_USERNAME_PLACEHOLDER";
            APIPassword = "API_PASSWORD_PLACEHOLDER";
        }
        
        #region Webservice

        /// <summary>
        /// Percent-encodes one query value, so that reserved characters in user input cannot break
        /// the query string; a+b@c becomes a%2Bb%40c. Null is sent as an empty value.
        /// </summary>
        private static string EncodeQueryValue(string value)
        {
            return Uri.EscapeDataString(value ?? "");
        }
        
        /// <summary>
        /// Calls the IsValid_ExternalClient_1 endpoint. The relative URI resolves against
        /// API_Base_URL, and the call waits synchronously on .Result. Any non-success HTTP status
        /// is turned into an exception that carries a connection message. The integer product ID
        /// needs no encoding.
        /// </summary>
        public string IsValid_ExternalClient_1_WCF(int ProductID, string strEmail_ID, string strReg_Code, string strMacID, string strLANIPAddress, string strNETIPAddress, string strStatus)
        {
            try
            {
                string uri = "IsValid_ExternalClient_1?ProductID=" + ProductID.ToString() + "&strEmail_ID=" + EncodeQueryValue(strEmail_ID) + "&strReg_Code=" + EncodeQueryValue(strReg_Code) + "&strMacID=" + EncodeQueryValue(strMacID) + "&strLANIPAddress=" + EncodeQueryValue(strLANIPAddress) + "&strNETIPAddress=" + EncodeQueryValue(strNETIPAddress) + "&strStatus=" + EncodeQueryValue(strStatus);
                string reVal = "";
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(API_Base_URL);
                    client.DefaultRequestHeaders.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(ASCIIEncoding.ASCII.GetBytes(string.Format("{0}:{1}", APIUserName, APIPassword))));

                    HttpResponseMessage response = client.GetAsync(uri).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        // The body is a JSON string literal. Deserializing it strips the quotes
                        // and escapes, leaving the encrypted licence text that
                        // LicenceDetails_From_Server decodes. A body of null yields null.
                        reVal = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(response.Content.ReadAsStringAsync().Result);
                    }
                    else
                    {
                        throw new Exception("Please check your internet connection");
                    }
                }
                return reVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same request pattern as the other endpoint calls. The free endpoint takes first name and
        /// Country_ID where the others take a registration code.
        /// </summary>
        public string IsValid_ExternalClient_Free_WCF(int ProductID, string strEmail_ID, string strFirstName, int Country_ID, string strMacID, string strLANIPAddress, string strNETIPAddress, string strStatus)
        {
            try
            {
                string uri = "IsValid_ExternalClient_Free?ProductID=" + ProductID.ToString() + "&strEmail_ID=" + EncodeQueryValue(strEmail_ID) + "&strFirstName=" + EncodeQueryValue(strFirstName) + "&Country_ID=" + Country_ID.ToString() + "&strMacID=" + EncodeQueryValue(strMacID) + "&strLANIPAddress=" + EncodeQueryValue(strLANIPAddress) + "&strNETIPAddress=" + EncodeQueryValue(strNETIPAddress) + "&strStatus=" + EncodeQueryValue(strStatus);
                string reVal = "";
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(API_Base_URL);
                    client.DefaultRequestHeaders.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(ASCIIEncoding.ASCII.GetBytes(string.Format("{0}:{1}", APIUserName, APIPassword))));

                    HttpResponseMessage response = client.GetAsync(uri).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        reVal = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(response.Content.ReadAsStringAsync().Result);
                    }
                    else
                    {
                        throw new Exception("Please check your internet connection");
                    }
                }
                return reVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same parameters as the free call, sent to the free-trial endpoint.
        /// </summary>
        public string IsValid_ExternalClient_Free_Trial_WCF(int ProductID, string strEmail_ID, string strFirstName, int Country_ID, string strMacID, string strLANIPAddress, string strNETIPAddress, string strStatus)
        {
            try
            {
                string uri = "IsValid_ExternalClient_Free_Trial_2?ProductID=" + ProductID.ToString() + "&strEmail_ID=" + EncodeQueryValue(strEmail_ID) + "&strFirstName=" + EncodeQueryValue(strFirstName) + "&Country_ID=" + Country_ID.ToString() + "&strMacID=" + EncodeQueryValue(strMacID) + "&strLANIPAddress=" + EncodeQueryValue(strLANIPAddress) + "&strNETIPAddress=" + EncodeQueryValue(strNETIPAddress) + "&strStatus=" + EncodeQueryValue(strStatus);
                string reVal = "";
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(API_Base_URL);
                    client.DefaultRequestHeaders.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(ASCIIEncoding.ASCII.GetBytes(string.Format("{0}:{1}", APIUserName, APIPassword))));

                    HttpResponseMessage response = client.GetAsync(uri).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        reVal = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(response.Content.ReadAsStringAsync().Result);
                    }
                    else
                    {
                        throw new Exception("Please check your internet connection");
                    }
                }
                return reVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// ValidateOnline and Get_Online_Status_WSDL both use this endpoint to check or register a
        /// paid licence.
        /// </summary>
        public string IsValid_ExternalClient_2_WCF(int ProductID, string strEmail_ID, string strReg_Code, string strMacID, string strLANIPAddress, string strNETIPAddress, string strStatus)
        {
            try
            {
                string uri = "IsValid_ExternalClient_2?ProductID=" + ProductID.ToString() + "&strEmail_ID=" + EncodeQueryValue(strEmail_ID) + "&strReg_Code=" + EncodeQueryValue(strReg_Code) + "&strMacID=" + EncodeQueryValue(strMacID) + "&strLANIPAddress=" + EncodeQueryValue(strLANIPAddress) + "&strNETIPAddress=" + EncodeQueryValue(strNETIPAddress) + "&strStatus=" + EncodeQueryValue(strStatus);
                string reVal = "";
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(API_Base_URL);
                    client.DefaultRequestHeaders.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(ASCIIEncoding.ASCII.GetBytes(string.Format("{0}:{1}", APIUserName, APIPassword))));

                    HttpResponseMessage response = client.GetAsync(uri).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        reVal = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(response.Content.ReadAsStringAsync().Result);
                    }
                    else
                    {
                        throw new Exception("Please check your internet connection");
                    }
                }
                return reVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deserializes the reply as a JSON array of objects with ID and Country_Name properties. A
        /// non-success status throws, as in the other calls.
        /// </summary>
        protected List<Entity.Country> GetCountries_WCF()
        {
            List<Entity.Country> lstReVal = new List<Entity.Country>();
            try
            {

                string uri = "GetCountryList";

                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(API_Base_URL);
                    client.DefaultRequestHeaders.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(ASCIIEncoding.ASCII.GetBytes(string.Format("{0}:{1}", APIUserName, APIPassword))));

                    HttpResponseMessage response = client.GetAsync(uri).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        lstReVal = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Entity.Country>>(response.Content.ReadAsStringAsync().Result);

                    }
                    else
                    {
                        throw new Exception("Please check your internet connection");
                    }
                }
                return lstReVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Binds the country list to the combo box with a "Select Country" entry of ID 0 at the
        /// top. A selected value of 0 therefore means no country was chosen. A service failure is
        /// rethrown, leaving the combo box unbound.
        /// </summary>
        public void Display_Country_In_Drowpdown(ComboBox cmbName)
        {
            try
            {
                List<Entity.Country> lstReVal = GetCountries_WCF();
                lstReVal.Insert(0, new Entity.Country() { ID = 0, Country_Name = "Select Country" });

                cmbName.DataSource = lstReVal;
                cmbName.DisplayMember = "Country_Name";
                cmbName.ValueMember = "ID";
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion Webservice

        #region MACID
        /// <summary>
        /// Queries WMI for IP-enabled adapters. Each adapter that has a MAC address overwrites
        /// MacID, so the result is the MAC of the last such adapter enumerated, or "" when there is
        /// none.
        /// </summary>
        public string Get_MacID()
        {
            ManagementObjectSearcher Query = new ManagementObjectSearcher("Select MacAddress,IPAddress from Win32_NetworkAdapterConfiguration where IPEnabled=TRUE");

            string MacID = "";
            foreach (ManagementObject WMI in Query.Get())
            {
                if (WMI["MacAddress"] != null)
                {
                    MacID = WMI["MacAddress"].ToString();
                }
            }

            return MacID.Trim();
        }
        #endregion MACID

        #region Licence validation

        #region  client datals handling
        /// <summary>
        /// Decrypts a licence string passed in, such as a service reply, and returns its field 0.
        /// Any failure, including a null input or too few fields, returns "".
        /// </summary>
        public string GetValidationStatus1(string strStatus)
        {

            ArrayList arrstatus = new ArrayList();
            try
            {
                arrstatus.AddRange(this.decryptQueryString(strStatus.Replace(" ", "+")).Split('|'));
                return arrstatus[0].ToString().Trim();

            }
            catch (Exception)
            {
                return "";
            }

        }

        /// <summary>
        /// Same as GetValidationStatus1, but returns field 1, the payment status.
        /// </summary>
        public string GetPaymentStatus1(string strStatus)
        {

            ArrayList arrstatus = new ArrayList();
            try
            {
                arrstatus.AddRange(this.decryptQueryString(strStatus.Replace(" ", "+")).Split('|'));
                return arrstatus[1].ToString().Trim();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the stored record and returns field 1, the payment status. It returns "" when
        /// there is no row, when decryption fails or when the record has too few fields.
        /// </summary>
        public string GetPaymentStatusFromClient1()
        {
            DataSet ds = new DataSet();
            String FSTLIC;

            ArrayList arrstatus = new ArrayList();
            try
            {
                ds = Document_bookmarks_prd_Getdate();
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return "";
                }
                FSTLIC = ds.Tables[0].Rows[0][0].ToString();
                FSTLIC = this.decryptQueryString(FSTLIC.Replace(" ", "+"));
                arrstatus.AddRange(FSTLIC.Split('|'));

                return arrstatus[1].ToString().Trim();
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                arrstatus = null;
            }
        }

        /// <summary>
        /// Returns field 0, the last validation date, as the raw stored text without parsing it.
        /// </summary>
        public string GetValidationDateFromClient1()
        {
            DataSet ds = new DataSet();
            String FSTLIC;

            ArrayList arrstatus = new ArrayList();
            try
            {
                ds = Document_bookmarks_prd_Getdate();
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return "";
                }
                FSTLIC = ds.Tables[0].Rows[0][0].ToString();
                FSTLIC = this.decryptQueryString(FSTLIC.Replace(" ", "+"));
                arrstatus.AddRange(FSTLIC.Split('|'));

                return arrstatus[0].ToString().Trim();
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                arrstatus = null;
            }
        }

        /// <summary>
        /// Returns field 2, the email, under the same empty-result rules.
        /// </summary>
        public string GetEmailIDFromClient1()
        {
            DataSet ds = new DataSet();
            String FSTLIC;

            ArrayList arrstatus = new ArrayList();
            try
            {
                ds = Document_bookmarks_prd_Getdate();
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return "";
                }
                FSTLIC = ds.Tables[0].Rows[0][0].ToString();
                FSTLIC = this.decryptQueryString(FSTLIC.Replace(" ", "+"));
                arrstatus.AddRange(FSTLIC.Split('|'));

                return arrstatus[2].ToString().Trim();
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                arrstatus = null;
            }
        }

        /// <summary>
        /// Returns field 3, the registration code, under the same empty-result rules.
        /// </summary>
        public string GetRegistrationCodeFromClient1()
        {
            DataSet ds = new DataSet();
            String FSTLIC;

            ArrayList arrstatus = new ArrayList();
            try
            {
                ds = Document_bookmarks_prd_Getdate();
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return "";
                }
                FSTLIC = ds.Tables[0].Rows[0][0].ToString();
                FSTLIC = this.decryptQueryString(FSTLIC.Replace(" ", "+"));
                arrstatus.AddRange(FSTLIC.Split('|'));

                return arrstatus[3].ToString().Trim();
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                arrstatus = null;
            }
        }


        #endregion  client datals handling

        #region  Online Validation

        /// <summary>
        /// Revalidates the stored licence by sending the stored email, registration code and
        /// payment status together with this machine's MAC. The method returns true only for
        /// "Valid". Every other status, an empty reply or any exception gives false. On
        /// "LicenceExpire" or "LicenceExpire_Annual" the stored row is left as it is.
        /// </summary>
        public bool ValidateOnline()
        {
            string MacID = "";
           
            try
            {
                MacID = Get_MacID();
                Entity.LicenceDetails_From_Client ef = new Entity.LicenceDetails_From_Client();

                // The LAN and network IP arguments are always sent empty.
                Entity.LicenceDetails_From_Server ee = new Entity.LicenceDetails_From_Server(IsValid_ExternalClient_2_WCF(Product_ID, ef.EmailID_FromClient, ef.RegistrationCode_FromClient, MacID, "", "", ef.Payment_Status_FromClient));

                if (ee.Licence_Status == "Valid")
                {
                    // Overwrites the stored record with the service's fields and today's date.
                    // This resets the date that the trial count and the 90-day paid revalidation
                    // are measured from.
                    Document_bookmarks_prd_Insert_Update(ee.strValidated_date_for_StoringInto_Database);
                    return true;
                }
                else if (ee.Licence_Status == "NoMoreLicence")
                {
                    // Deletes the stored record. LicenceDetails_From_Client built after this point
                    // reports IsDataExist false, which the checks below treat as requiring
                    // validation.
                    Document_bookmarks_prd_Delete();
                    return false;
                }
                else if (ee.Licence_Status == "LicenceExpire")
                {
                    return false;
                }
                else if (ee.Licence_Status == "LicenceExpire_Annual") { return false; }
            }
            catch (Exception)
            {
                return false;
            }
            return false;

        }
      
        /// <summary>
        /// Only annual (1) and free-trial (3) plans are revalidated; lifetime (2) and unknown (0)
        /// plans do nothing. When IsDaysLeft is true, the check runs only with fewer than 5 days
        /// left: 4 days left revalidates, 5 does not, and an expired negative count revalidates.
        /// When IsDaysLeft is false, the check runs unconditionally. Failures are swallowed.
        /// </summary>
        public void Update_Licence(bool IsDaysLeft)
        {
            try
            {
                Entity.LicenceDetails_From_Client ef = new Entity.LicenceDetails_From_Client();

                if (ef.License_Type == Product_config.Annual_Price)
                {
                    if (IsDaysLeft)
                    {
                        if (ef.License_Number_Of_Days_Left < 5)
                        {
                            ValidateOnline();
                        }
                    }
                    else
                    {
                        ValidateOnline();
                    }
                }
                else if (ef.License_Type == Product_config.Free_Trial)
                {
                    if (IsDaysLeft)
                    {
                        if (ef.License_Number_Of_Days_Left < 5)
                        {
                            ValidateOnline();
                        }
                    }
                    else
                    {
                        ValidateOnline();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Revalidates paid ("P") records once 90 days have passed since the last validation.
        /// Validated 91 days ago, the 90-day mark was yesterday, so the check runs. Validated 90
        /// days ago, the mark is today, which is not earlier than today, so the check waits.
        /// Without a stored record nothing happens.
        /// </summary>
        public void Licence_Validation_EveryMonth()
        {
            try
            {
                Entity.LicenceDetails_From_Client ef = new Entity.LicenceDetails_From_Client();
                if (ef.IsDataExist == false)
                {
                    return;
                }
                if (ef.Payment_Status_FromClient == "P")
                {
                    // Convert.ToDateTime on a null nullable date gives DateTime.MinValue. A paid
                    // record whose date does not parse is therefore always due.
                    DateTime dtNextValidationDate = Convert.ToDateTime(ef.ValidationDate_FromClient);
                    dtNextValidationDate = dtNextValidationDate.Date;
                    dtNextValidationDate = dtNextValidationDate.AddDays(intAutoValidationPeriod);
                    DateTime dtNextValidationDate1 = dtNextValidationDate.Date;
                    // The variable is reused to hold the current time, and only its date part is
                    // compared.
                    dtNextValidationDate = System.DateTime.Now;

                    if (dtNextValidationDate1 < dtNextValidationDate.Date)
                    {
                        ValidateOnline();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Applies the same 90-day test as Licence_Validation_EveryMonth, but only sets the shared
        /// flag Functions.IsLicenceRequire_To_Check instead of calling the service. The flag is
        /// reset to false whenever a stored record exists. Without a record it keeps its previous
        /// value.
        /// </summary>
        public void Set_Require_Licence_Validation_To_Run_EveryMonth()
        {
            try
            {                
                Entity.LicenceDetails_From_Client ef = new Entity.LicenceDetails_From_Client();
                if (ef.IsDataExist == false)
                {
                    return;
                }
                MelriNix.Classes.Functions.IsLicenceRequire_To_Check = false;
                if (ef.Payment_Status_FromClient == "P")
                {
                    DateTime dtNextValidationDate = Convert.ToDateTime(ef.ValidationDate_FromClient);
                    dtNextValidationDate = dtNextValidationDate.Date;
                    dtNextValidationDate = dtNextValidationDate.AddDays(intAutoValidationPeriod);
                    DateTime dtNextValidationDate1 = dtNextValidationDate.Date;
                    dtNextValidationDate = System.DateTime.Now;
                    if (dtNextValidationDate1 < dtNextValidationDate.Date)
                    {                     
                        MelriNix.Classes.Functions.IsLicenceRequire_To_Check = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true when the user still has to validate: there is no stored record, or the
        /// record is expired and is still expired after a revalidation attempt. Any exception also
        /// returns true. A paid record without a valid-to date never expires, so it always gives
        /// false.
        /// </summary>
        public bool IsRequir_Licence_Validation()
        {
            try {
                Entity.LicenceDetails_From_Client ef = new Entity.LicenceDetails_From_Client();

                if (ef.IsDataExist == false)
                {
                    return true;
                }
              
                if (ef.License_Exprired )
                {
                    Update_Licence(true);
                    // The record is read again because ValidateOnline may have rewritten or
                    // deleted the stored row.
                    Entity.LicenceDetails_From_Client ef1 = new Entity.LicenceDetails_From_Client();
                    if (ef1.IsDataExist == false)
                    {
                        return true;
                    }
                    if (ef1.License_Exprired)
                    {                        
                        return true;
                    }
                }
                return false;
            } catch (Exception) {
                return true;
            }
            
        }

        /// <summary>
        /// Returns the trial days left for an unpaid record: with period 21 and a validation 5 days
        /// ago, 21 - 5 = 16. It returns 100 when there is no record, when the record is paid, or
        /// when the validation date is after today. It returns 101 on an exception.
        /// </summary>
        public int GetNoOfDaysToExpire()
        {
            try {
                Entity.LicenceDetails_From_Client ef = new Entity.LicenceDetails_From_Client();
                if (ef.IsDataExist == false) { return 100; }
                if (ef.Payment_Status_FromClient == "P") { return 100; }
                if (Convert.ToDateTime(ef.ValidationDate_FromClient).Date > System.DateTime.Now.Date) { return 100; }

                return intTrailPreriod - System.DateTime.Now.Subtract(Convert.ToDateTime(ef.ValidationDate_FromClient)).Days; 
            } catch {
                return 101;
            }
            
        }

        
        /// <summary>
        /// Sends user-typed email and registration code, trimmed, together with the stored payment
        /// status ("" when there is none). It returns the service's encrypted reply without storing
        /// it. A null argument throws on Trim and is rethrown.
        /// </summary>
        public string Get_Online_Status_WSDL(string strEmailID, string RegistrationCode)
        {
            try
            {
                string MacID = Get_MacID();
                Entity.LicenceDetails_From_Client ef = new Entity.LicenceDetails_From_Client();

                return IsValid_ExternalClient_2_WCF(Product_ID, strEmailID.Trim(), RegistrationCode.Trim(), MacID, "", "", ef.Payment_Status_FromClient);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as Get_Online_Status_WSDL, sending first name and country to the free endpoint.
        /// </summary>
        public string Get_Online_Status_WSDL_Free(string strFirstName, string strEmailID, int Country_ID)
        {
            try
            {
                string MacID = Get_MacID();
                Entity.LicenceDetails_From_Client ef = new Entity.LicenceDetails_From_Client();
                return IsValid_ExternalClient_Free_WCF(Product_ID, strEmailID.Trim(), strFirstName.Trim(), Country_ID, MacID, "", "", ef.Payment_Status_FromClient);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as the free variant, sent to the free-trial endpoint.
        /// </summary>
        public string Get_Online_Status_WSDL_Free_Trial(string strFirstName, string strEmailID, int Country_ID)
        {
            try
            {
                string MacID = Get_MacID();
                Entity.LicenceDetails_From_Client ef = new Entity.LicenceDetails_From_Client();
                return IsValid_ExternalClient_Free_Trial_WCF(Product_ID, strEmailID.Trim(), strFirstName.Trim(), Country_ID, MacID, "", "", ef.Payment_Status_FromClient);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Returns true when the licence needs renewal. For a paid record only the annual plan is
        /// checked: a valid-to date before today triggers ValidateOnline, and a successful
        /// revalidation means no renewal. A null valid-to makes the lifted comparison false, so no
        /// renewal. Any exception returns true.
        /// </summary>
        public bool IsRequir_Licence_Renewal()
        {
            try
            {
                Entity.LicenceDetails_From_Client ef = new Entity.LicenceDetails_From_Client();
                if (ef.IsDataExist == false) { return true; }

                if (ef.Payment_Status_FromClient == "P")
                {

                    if (ef.Product_Master_Pricing_Plan_ID_FromClient == Product_config.Annual_Price.ToString())
                    {
                        if (ef.Valid_date_To_FromClient < System.DateTime.Now.Date)
                        {
                            if (ValidateOnline())
                            {
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }

                // For an unpaid record, a stored validation date later than today counts as
                // needing renewal. A null date throws on .Value and so also ends in true.
                if (ef.ValidationDate_FromClient.Value > System.DateTime.Now.Date) { return true; }
                // With a trial period of 21, a validation 21 days ago gives a date + 21 equal to
                // today, so the result is false. A validation 22 days ago gives true.
                if (ef.ValidationDate_FromClient.Value.AddDays(intTrailPreriod).Date < System.DateTime.Now.Date) { return true; }

                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }
        #endregion  Online Validation
        #endregion Licence validation
    }
}
