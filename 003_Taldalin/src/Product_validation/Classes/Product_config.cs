/*
 * Static settings shared by the validation code: trial and revalidation periods in days, the
 * product ID, the plan IDs, and the purchase page address.
 */
namespace Taldalin.Product_validation.Classes
{
    public static class Product_config
    {
        public static int intTrailPreriod = 21;
        public static int intAutoValidationPeriod = 90;
        public static int Product_ID = 1;
        public static int Annual_Price = 1;
        public static int Lifetime_Price = 2;
        public static int Free_Trial = 3;
        public static string buy_URL = "https://www.shop.example/forms/buy?ProductID=PRODUCT_ID_PLACEHOLDER";
    }
}
