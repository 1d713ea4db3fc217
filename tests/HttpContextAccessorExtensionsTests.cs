/*
 * Checks how the accessor extensions read the "x-uid" header as text, as a GUID and as a presence
 * flag, including when there is no HttpContext.
 */
using Microsoft.AspNetCore.Http;
using Xunit;

namespace BraviMex.Communication.Tests
{
    /// <summary>
    /// Reading the "x-uid" request header.
    /// </summary>
    public class HttpContextAccessorExtensionsTests
    {
        [Theory]
        [InlineData("3f2504e0-4f89-11d3-9a0c-0305e82c3301", true)]
        [InlineData("not-a-guid", false)]
        [InlineData(null, false)]
        public void ReadsTheRequestIdHeader(string? header, bool isGuid)
        {
            var context = new DefaultHttpContext();
            if (header != null)
            {
                context.Request.Headers["x-uid"] = header;
            }
            var accessor = new HttpContextAccessor { HttpContext = context };

            Assert.Equal(header, accessor.GetRequestId());
            // A value that does not parse, such as "not-a-guid", yields null rather than an
            // exception.
            Assert.Equal(isGuid ? Guid.Parse(header!) : null, accessor.GetRequestIdAsGuid());
            // Presence alone counts, so even a header that is not a GUID gives true.
            Assert.Equal(header != null, accessor.HasRequestId());
        }

        [Fact]
        public void GetRequestIdWithoutContextIsNull()
        {
            // With no HttpContext, the result is null rather than an exception.
            Assert.Null(new HttpContextAccessor().GetRequestId());
        }
    }
}
