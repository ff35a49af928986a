/*
 * Page contract with paired calls that bring a loading toast in and take it out.
 */
namespace briviNex.Core.Interfaces
{
    public interface ILoadToastPage
    {
        void LoadingToastIn();
        void LoadingToastOut();
    }

}
