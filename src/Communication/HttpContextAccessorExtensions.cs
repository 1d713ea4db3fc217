/*
 * Reads a per-request id from the incoming HTTP request's x-uid header, as raw text, as a Guid, or
 * as a simple presence check. GetRequestIdAsGuid builds on GetRequestId, and NcPublishEndpoint
 * uses the Guid form to stamp outgoing messages.
 */
using Microsoft.AspNetCore.Http;

namespace BraviMex.Communication
{
    public static class HttpContextAccessorExtensions
    {
        private const string requestIdHeaderKey = "x-uid";
        public static string? GetRequestId(this IHttpContextAccessor accessor)
        {
            if (accessor?.HttpContext?.Request?.Headers == null)
            {
                return null;
            }

            // The bool result is ignored. On a miss, value is an empty StringValues and
            // FirstOrDefault gives null; if the header has several values, only the first is used.
            accessor.HttpContext.Request.Headers.TryGetValue(requestIdHeaderKey, out var value);
            return value.FirstOrDefault();
        }

        public static Guid? GetRequestIdAsGuid(this IHttpContextAccessor accessor)
        {
            var requestId = accessor.GetRequestId();
            // Null or non-Guid text such as "abc" fails to parse and yields null rather than
            // throwing.
            if (Guid.TryParse(requestId, out Guid guid))
            {
                return guid;
            }

            return null;
        }

        /// <summary>
        /// Like GetRequestId, returns false when there is no context, no request or no headers.
        /// </summary>
        public static bool HasRequestId(this IHttpContextAccessor accessor)
        {
            return accessor?.HttpContext?.Request?.Headers?.ContainsKey(requestIdHeaderKey) == true;
        }
    }
}
