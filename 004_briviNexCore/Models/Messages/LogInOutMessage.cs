namespace briviNex.Core.Models.Messages
{
    /// <summary>
    /// Message to announce a log in or log out
    /// </summary>
    public class LogInOutMessage
    {
        /// <summary>
        /// Should the user log in or out
        /// </summary>
        public bool LoggedIn { get; set; }

        /// <summary>
        /// The type of user logging in to change the view displayed
        /// </summary>
        public string UserType { get; set; }
    }
}
