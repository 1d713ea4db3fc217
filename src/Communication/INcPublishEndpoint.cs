/*
 * Publishes a message of any type, with optional cancellation.
 */
namespace BraviMex.Communication
{
    public interface INcPublishEndpoint
    {
        Task Publish<T>(T message, CancellationToken cancellationToken = default);
    }
}
