/*
 * Login is void, while Logout returns a task that callers can await.
 */
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
	public interface ILoginManager
	{
		void Login(string username, string password);
		Task Logout();
	}
}
