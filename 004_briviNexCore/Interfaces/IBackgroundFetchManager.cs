/*
 * Declares one void entry point for background tasks, so callers get no task to await.
 */
namespace briviNex.Core.Interfaces
{
    #region BackgroundFetchManager

    public interface IBackgroundFetchManager
    {
        void RunBackgroundTasks();

    }

    #endregion
}
