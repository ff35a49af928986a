using System;

namespace briviNex.Core.Models.Messages
{
    /// <summary>
    /// Message to display an alert to the user for things like errors and confirmations
    /// </summary>
    public class DisplayAlert
    {
        /// <summary>
        /// The page title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The body of the alert box
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Text for the cancel button
        /// </summary>
        public string Cancel { get; set; }

        /// <summary>
        /// Text for the accept button
        /// </summary>
        public string Accept { get; set; }

        /// <summary>
        /// The delegate to be called once the alert has completed
        /// </summary>
        public Action<bool> OnCompleted { get; set; }
    }
}
