using Bravimex.Events;
using BraviMex.Communication;
using BraviMex.Communication.Events;
using MassTransit;

// Plays a calling service: POST /password-reset publishes the body as an e-mail event, and the
// consumer below prints what arrives with its correlation id (the request's "x-uid" header).
var builder = WebApplication.CreateBuilder(args);
builder.Services.AddHttpContextAccessor();
builder.Services.AddRabbitMqWithPublishEndpoint(builder.Configuration, "bravimex-communication-example", x => x.AddConsumer<PasswordResetConsumer>());

var app = builder.Build();
app.MapPost("/password-reset", async (UserPasswordReset message, INcPublishEndpoint publishEndpoint) =>
{
    await publishEndpoint.Publish<UserEmailEvent>(message);
    return Results.Accepted();
});
app.Run();

/// <summary>
/// Writes each received password reset e-mail event to the console.
/// </summary>
public class PasswordResetConsumer : IConsumer<UserPasswordReset>
{
    public Task Consume(ConsumeContext<UserPasswordReset> context)
    {
        var message = context.Message;
        Console.WriteLine($"UserPasswordReset to {message.EmailTo} ({message.Language}) for {message.UserName}: {message.CallBackUrl}, correlation id {context.CorrelationId}");
        return Task.CompletedTask;
    }
}
