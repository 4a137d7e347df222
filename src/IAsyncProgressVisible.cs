/*
 * Contract for objects told when an asynchronous operation, identified by its sender, starts and
 * finishes.
 */
namespace IXVEVO.SCCM.Asset
{
    /// <summary>
    /// IAsyncProgressVisible interface declaration
    /// </summary>
    public interface IAsyncProgressVisible
    {
        void OnAsyncOperationStarted(object sender);
        void OnAsyncOperationFinished(object sender);
    }
}
