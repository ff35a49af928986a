/*
 * Two release targets in lowercase, dev and prod; dev is the enum's default value, 0.
 */
namespace briviNex.Maui.Settings
{
    public enum ReleaseType
    {
        dev, 
        prod
    }
}
