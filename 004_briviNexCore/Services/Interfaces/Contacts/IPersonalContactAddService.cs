/*
 * Input comes through ContactId, because IService.Run takes no arguments.
 */
namespace briviNex.Core.Services.Interfaces.Contacts
{
    public interface IPersonalContactAddService : IBaseService<string>
    {
        string ContactId { get; set; }
    }
}
