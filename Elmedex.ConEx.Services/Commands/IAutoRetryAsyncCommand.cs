/*
 * Async command that reports its maximum retry count.
 */
namespace Elmedex.ConEx.Services.Commands
{
    public interface IAutoRetryAsyncCommand : IAsyncCommand
    {
        int MaximumRetries { get; }
    }
}
