namespace briviNex.Core.Models.Messages
{
    /// <summary>
    /// Message to inform a page navigation action
    /// </summary>
    public class NavigationMessage
    {
        /// <summary>
        /// The desired page to view
        /// </summary>
        public string TargetView { get; set; } 

        /// <summary>
        /// Optional message parameter
        /// </summary>
        public object Parameter { get; set; }
    }
}
