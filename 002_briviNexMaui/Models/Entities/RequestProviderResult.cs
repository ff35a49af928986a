/*
 * Declares a plain and a generic RequestProviderResult, both without members.
 */
namespace briviNex.Maui.Models.Entities;

public class RequestProviderResult
{
}

public class RequestProviderResult<T>
{
}
