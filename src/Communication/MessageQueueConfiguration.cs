/*
 * Connection settings for the message broker, bound from the MessageQueue configuration section.
 */
namespace BraviMex.Communication
{
    public class MessageQueueConfiguration
    {
        public string User { get; set; }
        public string Password { get; set; }
        public string Url { get; set; }
        public ushort Port { get; set; } = 5672; // Default RabbitMq port
    }
}
