/*
 * Checks that GetUserName_OR_IP returns the saved friend's name for a stored address, even with
 * spaces around it, and returns any unknown address unchanged.
 */
using MelriNix.Classes;
using Xunit;

namespace Taldalin.Tests.LibraryJobs
{
    public class FriendsTests : LibraryJobTest
    {
        [Fact]
        public void GetUserName_OR_IP_names_a_known_friend_and_else_gives_the_address()
        {
            Sql("Insert into Friends_Master(Name, IPAddress, Email) values('Asha', '192.0.2.7', 'asha@example.org')");
            using (MiddleTire tire = new MiddleTire())
            {
                Assert.Equal("Asha", tire.GetUserName_OR_IP(" 192.0.2.7 "));
                Assert.Equal("192.0.2.8", tire.GetUserName_OR_IP("192.0.2.8"));
            }
        }
    }
}
