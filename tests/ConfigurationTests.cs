/*
 * Builds configurations whose "MessageQueue" section lacks a value, or has an empty one, and
 * expects AddRabbitMq to throw a plain Exception with a fixed message.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace BraviMex.Communication.Tests
{
    /// <summary>
    /// AddRabbitMq refuses a missing or incomplete "MessageQueue" section.
    /// </summary>
    public class ConfigurationTests
    {
        [Theory]
        [InlineData("", "guest", "guest")]
        [InlineData("rabbitmq://localhost", "", "guest")]
        [InlineData("rabbitmq://localhost", "guest", "")]
        [InlineData("rabbitmq://localhost", "guest", null)]
        [InlineData(null, null, null)]
        public void IncompleteSectionThrows(string? url, string? user, string? password)
        {
            var values = new Dictionary<string, string?> { ["MessageQueue:Url"] = url, ["MessageQueue:User"] = user, ["MessageQueue:Password"] = password };
            // Null entries are dropped so the key is absent, while empty strings stay as keys that
            // are present but empty. Both cases must fail.
            var configuration = new ConfigurationBuilder().AddInMemoryCollection(values.Where(value => value.Value != null)).Build();

            // Assert.Throws requires exactly Exception, not a subclass.
            var exception = Assert.Throws<Exception>(() => new ServiceCollection().AddRabbitMq(configuration, "unused", _ => { }));
            Assert.Equal("Couldn't find full message queue configuration.", exception.Message);
        }
    }
}
