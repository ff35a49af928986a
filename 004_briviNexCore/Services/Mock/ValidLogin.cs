namespace briviNex.Core.Services.Mock
{
    /// <summary>
    /// An account the mock login service accepts (a row of Valid-Logins.json).
    /// </summary>
    public class ValidLogin
    {
        /// <summary>
        /// Each property is filled from the JSON key of the same name. A missing key leaves it
        /// null.
        /// </summary>
        public string Username { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string PersonType { get; set; }
    }
}
