/*
 * Wraps MassTransit's publish endpoint so that each published message takes the current request's
 * x-uid Guid as its correlation id.
 */
using MassTransit;
using Microsoft.AspNetCore.Http;

namespace BraviMex.Communication
{
    public class NcPublishEndpoint : INcPublishEndpoint
    {
        private readonly IPublishEndpoint _publishEndpointImplementation;
        private readonly IHttpContextAccessor _httpContextAccessor;

        public NcPublishEndpoint(IPublishEndpoint publishEndpointImplementation, IHttpContextAccessor httpContextAccessor)
        {
            _publishEndpointImplementation = publishEndpointImplementation;
            _httpContextAccessor = httpContextAccessor;
        }

        public Task Publish<T>(T message, CancellationToken cancellationToken = default)
        {
            // The cast to object makes MassTransit publish by the message's runtime type, not by
            // T. If the header is missing or is not a Guid, the correlation id is set to
            // Guid.Empty.
            return _publishEndpointImplementation.Publish((object)message, context => context.CorrelationId = _httpContextAccessor.GetRequestIdAsGuid() ?? Guid.Empty, cancellationToken);
        }
    }
}
