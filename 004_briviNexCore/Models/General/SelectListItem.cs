namespace briviNex.Core.Models.General
{
    /// <summary>
    /// Select list item
    /// </summary>
    public class SelectListItem
    {
        /// <summary>
        /// Value of the item
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Text of select item
        /// </summary>
        public string Text { get; set; }
    }
}
