namespace briviNex.Resources
{
    /// <summary>
    /// Marks the assembly that embeds the shared mock data, HTML templates and images.
    /// </summary>
    public class SharedResources
    {
    }
}
