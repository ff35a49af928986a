/*
 * User roles, where Guest holds zero and is the default value.
 */
namespace briviNex.Core.Models
{
	public static partial class Enums
	{
		public enum UserType
		{
			Guest,
			Staff,
			Student
		}
	}
}
