/*
 * Fetches a UserProfile, with an overload keyed by the user login id.
 */
using briviNex.Core.Models.Entities;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
	public interface IUserProfileManager : IBaseSingleManager<UserProfile>
	{
		Task<UserProfile> GetData(string userLoginId);
	}
}
