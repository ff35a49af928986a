/*
 * Checks the supplied credentials against a fixed list of valid logins. On a match it returns a
 * LoginEntity built from that entry; on no match it flags an error and returns null.
 */
using System.Linq;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockLoginService : MockBaseService<LoginEntity>, ILoginService
    {
        /// <summary>
        /// Write-only from outside; these are read only by LoadMockData.
        /// </summary>
        public string Username { private get; set; }
        public string Password { private get; set; }
        
        public override async Task<LoginEntity> LoadMockData()
        {
            var validUsers = await MockDataHelper.GetMockData<ValidLogin>(
                PrefixFilename("Valid-Logins.json"));

            // Username matches either the stored username or the email, ignoring case via ToLower,
            // so "ABC1" matches "abc1". Password must match exactly, case included.
            var validUser = validUsers.FirstOrDefault(
                x => (x.Username.ToLower() == Username.ToLower() ||
                    x.Email.ToLower() == Username.ToLower()) && x.Password == Password);

            if (validUser == null)
            {
                // Make it error.
                HasError = true;
            }
            
            return validUser != null
                ? new LoginEntity
                {
                    DisplayName = validUser.Name,
                    LoginId = validUser.Username,
                    PersonType = validUser.PersonType,

                    PrivateKey = "<none>",
                    PublicKey = "<none>"
                }
                : null;
        }

        public override string MessageType => "uk.ac.melvorix.services.login";
    }
}
