/*
 * A unit of queued work: a message type, an argument-free Run, and Complete.
 */
using System.Threading.Tasks;

namespace briviNex.Core.Services.Interfaces
{
    public interface IService
    {   
        string MessageType { get; }
        Task Run();

        void Complete();
    }
}
