/*
 * Gives property names as compile-time constants: each constant is nameof itself, so BooksOnLoan
 * holds "BooksOnLoan". Because they are const, their text is copied into each assembly that uses
 * them when it is built.
 */
namespace briviNex.Core.Helpers
{
    /// <summary>
    /// Names of the view-model properties that are raised by key.
    /// </summary>
    public static class VmKeys
    {
        /// <summary>
        /// nameof here refers to the constant itself, so no view-model property of that name has to
        /// exist. Renaming a constant changes its string, and any binding or notification that
        /// still spells the old name stops matching.
        /// </summary>
        public const string BooksOnLoan = nameof(BooksOnLoan);
        public const string CallTypeSelectedCommand = nameof(CallTypeSelectedCommand);
        public const string Charges = nameof(Charges);
        public const string ClosedCalls = nameof(ClosedCalls);
        public const string ContactDisplay = nameof(ContactDisplay);
        public const string ContactVisible = nameof(ContactVisible);
        public const string Email = nameof(Email);
        public const string EmptyIAskListVisible = nameof(EmptyIAskListVisible);
        public const string EmptyListVisible = nameof(EmptyListVisible);
        public const string EmptyTweetsVisible = nameof(EmptyTweetsVisible);
        public const string ErrorMessage = nameof(ErrorMessage);
        public const string ErrorSubMessage = nameof(ErrorSubMessage);
        public const string HasCharges = nameof(HasCharges);
        public const string HasError = nameof(HasError);
        public const string HasItems = nameof(HasItems);
        public const string HasLibrary = nameof(HasLibrary);
        public const string IAskListVisible = nameof(IAskListVisible);
        public const string Library = nameof(Library);
        public const string ListDelegate = nameof(ListDelegate);
        public const string LoanListVisible = nameof(LoanListVisible);
        public const string Markup = nameof(Markup);
        public const string OpenCalls = nameof(OpenCalls);
        public const string SegmentSource = nameof(SegmentSource);
        public const string SegmentedIndex = nameof(SegmentedIndex);
        public const string SelectedListSource = nameof(SelectedListSource);
        public const string SiteData = nameof(SiteData);
        public const string Telephone = nameof(Telephone);
        public const string Tweets = nameof(Tweets);
        public const string TweetsVisible = nameof(TweetsVisible);
    }
}
