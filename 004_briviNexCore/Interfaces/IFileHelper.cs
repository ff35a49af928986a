/*
 * Opens a file given its path; nothing is returned to the caller.
 */
namespace briviNex.Core.Interfaces
{
    public interface IFileHelper
    {
        void OpenFile(string path);
    }
}
