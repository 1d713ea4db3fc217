using System.Collections.Concurrent;
using Bravimex.Events;
using BraviMex.Communication.Events;
using MassTransit;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Xunit;
using IHost = Microsoft.Extensions.Hosting.IHost;

namespace BraviMex.Communication.Tests
{
    [CollectionDefinition(nameof(BusTests), DisableParallelization = true)]
    public class BusTestsCollection
    {
    }

    /// <summary>
    /// The library's registration against the local RabbitMQ, or in memory. These tests share the
    /// process-wide SKIP_MQ_COMMUNICATION variable, so they run alone.
    /// </summary>
    [Collection(nameof(BusTests))]
    public class BusTests
    {
        private static readonly IConfiguration Configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["MessageQueue:Url"] = "rabbitmq://localhost",
            ["MessageQueue:User"] = "guest",
            ["MessageQueue:Password"] = "guest",
        }).Build();

        /// <summary>
        /// Keeps every UserPasswordReset that reaches the test queue.
        /// </summary>
        public class PasswordResetConsumer : IConsumer<UserPasswordReset>
        {
            public static readonly BlockingCollection<ConsumeContext<UserPasswordReset>> Received = new();

            public Task Consume(ConsumeContext<UserPasswordReset> context)
            {
                Received.Add(context);
                return Task.CompletedTask;
            }
        }

        private static async Task<IHost> StartHost(Action<IServiceCollection> register)
        {
            var host = new HostBuilder().ConfigureServices(services => register(services.AddHttpContextAccessor())).Build();
            await host.StartAsync();
            return host;
        }

        private static async Task<ConsumeContext<UserPasswordReset>> PublishAs(IHost host, string? requestId)
        {
            var context = new DefaultHttpContext();
            if (requestId != null)
            {
                context.Request.Headers["x-uid"] = requestId;
            }
            host.Services.GetRequiredService<IHttpContextAccessor>().HttpContext = context;
            UserEmailEvent message = new UserPasswordReset { EmailTo = $"{Guid.NewGuid()}@example.com", Language = "de", CallBackUrl = "https://reset", UserName = "jane" };
            using (var scope = host.Services.CreateScope())
            {
                await scope.ServiceProvider.GetRequiredService<INcPublishEndpoint>().Publish(message);
            }

            var deadline = DateTime.UtcNow.AddSeconds(30);
            while (PasswordResetConsumer.Received.TryTake(out var received, deadline - DateTime.UtcNow))
            {
                if (received.Message.EmailTo == message.EmailTo)
                {
                    Assert.Equal(("de", "https://reset", "jane"), (received.Message.Language, received.Message.CallBackUrl, received.Message.UserName));
                    return received;
                }
            }
            throw new TimeoutException("The message did not arrive.");
        }

        [Fact]
        public async Task PublishedEmailEventReachesItsConsumerWithTheRequestId()
        {
            using var host = await StartHost(services => services.AddRabbitMqWithPublishEndpoint(Configuration, "bravimex-communication-tests", x => x.AddConsumer<PasswordResetConsumer>()));
            var bus = host.Services.GetRequiredService<IBusControl>();
            Assert.Equal(BusHealthStatus.Healthy, await bus.WaitForHealthStatus(BusHealthStatus.Healthy, TimeSpan.FromSeconds(30)));

            var requestId = Guid.NewGuid();
            Assert.Equal(requestId, (await PublishAs(host, requestId.ToString())).CorrelationId);
            Assert.Equal(Guid.Empty, (await PublishAs(host, null)).CorrelationId);
            await host.StopAsync();
        }

        [Fact]
        public void ConfigureConsumersCallbackGetsTheRegistrationContext()
        {
            IBusRegistrationContext? received = null;
            var services = new ServiceCollection().AddHttpContextAccessor().AddRabbitMqWithPublishEndpoint(Configuration, "bravimex-communication-callback", _ => { }, context => received = context);

            using var provider = services.BuildServiceProvider();
            provider.GetRequiredService<IBusControl>();
            Assert.NotNull(received);
        }

        [Fact]
        public async Task SkipSwitchRunsTheBusInMemory()
        {
            Environment.SetEnvironmentVariable("SKIP_MQ_COMMUNICATION", "true");
            try
            {
                using var host = await StartHost(services => services.AddRabbitMqWithPublishEndpoint(Configuration, "unused", _ => { }));
                Assert.Contains("loopback", host.Services.GetRequiredService<IBus>().Address.ToString());

                using var scope = host.Services.CreateScope();
                await scope.ServiceProvider.GetRequiredService<INcPublishEndpoint>().Publish(new UserLoginChanged());
                await host.StopAsync();
            }
            finally
            {
                Environment.SetEnvironmentVariable("SKIP_MQ_COMMUNICATION", null);
            }
        }
    }
}
