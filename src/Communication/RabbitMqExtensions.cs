/*
 * Registers MassTransit using broker settings from the MessageQueue section and fails fast when
 * the URL, user or password is missing. The caller's callback adds the consumers. The bus then
 * runs in memory when SKIP_MQ_COMMUNICATION is "true"; otherwise it runs over RabbitMQ with one
 * receive endpoint that every registered consumer connects to. AddRabbitMqWithPublishEndpoint does
 * the same and also registers INcPublishEndpoint as scoped.
 */
using MassTransit;
using MassTransit.ExtensionsDependencyInjectionIntegration;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace BraviMex.Communication;

public static class RabbitMqExtensions
{
    private const string DefaultVirtualHost = "/";
    public static IServiceCollection AddRabbitMqWithPublishEndpoint(this IServiceCollection services, IConfiguration configuration, string receiveEndpointQueueName, Action<IServiceCollectionBusConfigurator> addConsumers, Action<IBusRegistrationContext> configureConsumers = null)
    {
        return services.AddRabbitMq(configuration, receiveEndpointQueueName, addConsumers, configureConsumers).AddScoped<INcPublishEndpoint, NcPublishEndpoint>();
    }

    public static IServiceCollection AddRabbitMq(this IServiceCollection services, IConfiguration configuration, string receiveEndpointQueueName, Action<IServiceCollectionBusConfigurator> addConsumers, Action<IBusRegistrationContext> configureConsumers = null)
    {
        var mqConfig = configuration.GetSection("MessageQueue").Get<MessageQueueConfiguration>();

        // The null-conditional covers a missing section. Port is not checked because it defaults
        // to 5672.
        if (string.IsNullOrEmpty(mqConfig?.Url) || string.IsNullOrEmpty(mqConfig.User) || string.IsNullOrEmpty(mqConfig.Password))
        {
            throw new Exception("Couldn't find full message queue configuration.");
        }
        services.AddMassTransit(x =>
        {
            addConsumers(x);

            // Only the exact string "true" switches to the in-memory transport; "True" or "1"
            // still use RabbitMQ. The URL, user and password checks above have already run either
            // way.
            if (Environment.GetEnvironmentVariable("SKIP_MQ_COMMUNICATION") == "true")
            {
                x.UsingInMemory();
            }
            else
            {
                x.UsingRabbitMq((context, cfg) =>
                {
                    cfg.UseHealthCheck(context);
                    cfg.ConfigureJsonSerializer(settings =>
                    {
                        // Ignoring reference loops lets object graphs with back-references
                        // serialize instead of throwing.
                        settings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
                        return settings;
                    });
                    var host = mqConfig.Url.Replace("rabbitmq://", "");
                    cfg.Host(host, mqConfig.Port, DefaultVirtualHost, settings =>
                    {
                        settings.ConfigureBatchPublish(o =>
                        {
                            // Batches hold up to 100 messages and wait at most 2 ms for more
                            // before sending.
                            o.MessageLimit = 100;
                            o.Enabled = true;
                            o.Timeout = TimeSpan.FromMilliseconds(2);
                        });
                        settings.Username(mqConfig.User);
                        settings.Password(mqConfig.Password);
                        settings.Heartbeat(60);
                    });

                    cfg.ReceiveEndpoint(receiveEndpointQueueName, ep => 
                    {
                        // A custom callback runs first; the registered consumers are then connected
                        // to this endpoint all the same.
                        if (configureConsumers != null)
                        {
                            configureConsumers(context);
                        }

                        ep.ConfigureConsumers(context);
                    });

                });
            }
        });

        // The hosted service starts and stops the bus together with the application host.
        services.AddMassTransitHostedService();

        return services;
    }
}
