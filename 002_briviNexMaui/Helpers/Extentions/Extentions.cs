// Only AnalyticsHelper.cs names this namespace (in a using); the extension methods it held are not in the first commit.
namespace briviNex.Maui.Helpers.Extentions;
