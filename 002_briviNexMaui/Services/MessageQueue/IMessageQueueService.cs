/*
 * Adds a message of any class type, returning a bool, and reads one back by type parameter.
 */
namespace briviNex.Maui.Services.MessageQueue;

public interface IMessageQueueService
{
	bool Add<T>(T message) where T : class;
    T CheckForMessages<T>() where T : class;
}
