/*
 * Starts a generic host with the library's bus registration, publishes events through
 * INcPublishEndpoint and waits for them in static per-type collections that a consumer fills.
 * StartHost builds and starts the host. StartRabbitMqHost also waits until the bus reports
 * healthy. PublishAs sets a fake HTTP request with an optional "x-uid" header, publishes a
 * password reset, then picks that message out by its unique address. Receive shares one 30-second
 * deadline across every take.
 */
using System.Collections.Concurrent;
using Bravimex.Events;
using BraviMex.Communication.Events;
using MassTransit;
using MassTransit.ExtensionsDependencyInjectionIntegration;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Xunit;
using IHost = Microsoft.Extensions.Hosting.IHost;

namespace BraviMex.Communication.Tests
{
    /// <summary>
    /// DisableParallelization keeps this collection from running at the same time as any other
    /// collection, because SkipSwitchRunsTheBusInMemory changes an environment variable that the
    /// whole process shares.
    /// </summary>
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
        /// <summary>
        /// A local broker with its default guest login. The same section is passed to the in-memory
        /// test, where it must still be complete.
        /// </summary>
        private static readonly IConfiguration Configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["MessageQueue:Url"] = "rabbitmq://localhost",
            ["MessageQueue:User"] = "guest",
            ["MessageQueue:Password"] = "guest",
        }).Build();

        /// <summary>
        /// Keeps every message of one type that reaches the test queue.
        /// </summary>
        public class KeepingConsumer<T> : IConsumer<T> where T : class
        {
            /// <summary>
            /// Static per closed generic type, so each message type has one collection shared by
            /// every host and test. Messages left over from earlier runs can stay in it, which is
            /// why Receive filters by a match.
            /// </summary>
            public static readonly BlockingCollection<ConsumeContext<T>> Received = new();

            public Task Consume(ConsumeContext<T> context)
            {
                // Keeps the whole context, not just the message, so tests can read the
                // CorrelationId that arrived with it.
                Received.Add(context);
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// The accessor is registered before the caller's registrations so PublishAs can resolve
        /// it. Starting the host starts its hosted services.
        /// </summary>
        private static async Task<IHost> StartHost(Action<IServiceCollection> register)
        {
            var host = new HostBuilder().ConfigureServices(services => register(services.AddHttpContextAccessor())).Build();
            await host.StartAsync();
            return host;
        }

        private static async Task<ConsumeContext<UserPasswordReset>> PublishAs(IHost host, string? requestId)
        {
            // An empty DefaultHttpContext stands for a request without the header. The accessor's
            // context flows into the awaited publish below.
            var context = new DefaultHttpContext();
            if (requestId != null)
            {
                context.Request.Headers["x-uid"] = requestId;
            }
            host.Services.GetRequiredService<IHttpContextAccessor>().HttpContext = context;
            // A fresh GUID address makes this message distinguishable from leftovers. The variable
            // is typed as the base UserEmailEvent, yet the consumer of UserPasswordReset must
            // still receive it.
            UserEmailEvent message = new UserPasswordReset { EmailTo = $"{Guid.NewGuid()}@example.com", Language = "de", CallBackUrl = "https://reset", UserName = "jane" };
            // The endpoint is resolved from a scope, which is disposed once the publish has
            // finished.
            using (var scope = host.Services.CreateScope())
            {
                await scope.ServiceProvider.GetRequiredService<INcPublishEndpoint>().Publish(message);
            }

            var received = Receive<UserPasswordReset>(reset => reset.EmailTo == message.EmailTo);
            // message.CorrelationId is read after publishing, so the received message must carry
            // the value the sent object holds at that point.
            Assert.Equal(("de", "https://reset", "jane", message.CorrelationId), (received.Message.Language, received.Message.CallBackUrl, received.Message.UserName, received.Message.CorrelationId));
            return received;
        }

        private static ConsumeContext<T> Receive<T>(Func<T, bool> match) where T : class
        {
            // For example, if 10 seconds pass on unmatched messages, the next TryTake waits at
            // most the remaining 20.
            var deadline = DateTime.UtcNow.AddSeconds(30);
            while (KeepingConsumer<T>.Received.TryTake(out var received, deadline - DateTime.UtcNow))
            {
                if (match(received.Message))
                {
                    return received;
                }
            }
            // Reached when TryTake returns false because nothing arrived before the wait ran out.
            throw new TimeoutException("The message did not arrive.");
        }

        private static async Task<IHost> StartRabbitMqHost(string queueName, Action<IServiceCollectionBusConfigurator> addConsumers, Action<IBusRegistrationContext>? configureConsumers = null)
        {
            var host = await StartHost(services => services.AddRabbitMqWithPublishEndpoint(Configuration, queueName, addConsumers, configureConsumers));
            // Publishing starts only once the bus, with its receive endpoint, is up.
            Assert.Equal(BusHealthStatus.Healthy, await host.Services.GetRequiredService<IBusControl>().WaitForHealthStatus(BusHealthStatus.Healthy, TimeSpan.FromSeconds(30)));
            return host;
        }

        [Fact]
        public async Task PublishedEmailEventReachesItsConsumerWithTheRequestId()
        {
            // Each test uses its own queue name.
            using var host = await StartRabbitMqHost("bravimex-communication-tests", x => x.AddConsumer<KeepingConsumer<UserPasswordReset>>());

            var requestId = Guid.NewGuid();
            // With the header, the consumed correlation id equals the header's GUID. Without it,
            // the id must be Guid.Empty.
            Assert.Equal(requestId, (await PublishAs(host, requestId.ToString())).CorrelationId);
            Assert.Equal(Guid.Empty, (await PublishAs(host, null)).CorrelationId);
            await host.StopAsync();
        }

        [Fact]
        public async Task ConfigureConsumersCallbackRunsAndTheConsumersStillReceive()
        {
            IBusRegistrationContext? received = null;
            using var host = await StartRabbitMqHost("bravimex-communication-callback", x => x.AddConsumer<KeepingConsumer<UserPasswordReset>>(), context => received = context);

            // The callback must already have run by the time host start-up returns.
            Assert.NotNull(received);
            await PublishAs(host, null);
            await host.StopAsync();
        }

        [Fact]
        public async Task EventsKeepOneCorrelationIdAcrossTheBus()
        {
            // Two message types are consumed on one queue, and each is kept in its own collection.
            using var host = await StartRabbitMqHost("bravimex-communication-correlation", x =>
            {
                x.AddConsumer<KeepingConsumer<ClientWithConsentChange>>();
                x.AddConsumer<KeepingConsumer<UserStored>>();
            });
            var consentChange = new ClientWithConsentChange { ClientId = Guid.NewGuid().ToString() };
            var userStored = new UserStored { Email = $"{Guid.NewGuid()}@example.com" };
            using (var scope = host.Services.CreateScope())
            {
                var publishEndpoint = scope.ServiceProvider.GetRequiredService<INcPublishEndpoint>();
                await publishEndpoint.Publish(consentChange);
                await publishEndpoint.Publish(userStored);
            }

            Assert.Equal(consentChange.CorrelationId, Receive<ClientWithConsentChange>(message => message.ClientId == consentChange.ClientId).Message.CorrelationId);
            // No request is set in this test, yet the sent object must hold a non-empty id after
            // publishing, and the consumer must see that same id.
            Assert.NotEqual(Guid.Empty, userStored.CorrelationId);
            Assert.Equal(userStored.CorrelationId, Receive<UserStored>(message => message.Email == userStored.Email).Message.CorrelationId);
            await host.StopAsync();
        }

        [Fact]
        public async Task SkipSwitchRunsTheBusInMemory()
        {
            // The variable is process-wide. The finally block clears it so later tests use the
            // broker again.
            Environment.SetEnvironmentVariable("SKIP_MQ_COMMUNICATION", "true");
            try
            {
                using var host = await StartHost(services => services.AddRabbitMqWithPublishEndpoint(Configuration, "unused", _ => { }));
                // The bus must be the in-memory transport, whose address contains "loopback".
                Assert.Contains("loopback", host.Services.GetRequiredService<IBus>().Address.ToString());

                using var scope = host.Services.CreateScope();
                // This publish must complete without a broker, even though no consumer is
                // registered.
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
