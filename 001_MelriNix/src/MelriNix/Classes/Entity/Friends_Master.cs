/*
 * Property-only record that pairs an ID and a name with an IP address and an email.
 */
namespace MelriNix.Classes.Entity
{
    public class Friends_Master
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string IPAddress { get; set; }
        public string Email { get; set; }
    }
}
