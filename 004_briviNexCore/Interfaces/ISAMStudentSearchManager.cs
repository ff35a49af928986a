/*
 * Searches students by query and returns an observable collection ready for binding.
 */
using briviNex.Core.Models.General;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface ISAMStudentSearchManager
    {
        Task<ObservableCollection<SAMSearchStudent>> Search(string query);
    }
}
