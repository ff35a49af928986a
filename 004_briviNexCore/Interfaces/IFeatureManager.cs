/*
 * Returns feature flags with a refresh option and answers whether a given feature id should be
 * shown.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IFeatureManager
    {
        Task<List<FeatureFlag>> GetData(bool refresh);
        Task<bool> ShouldShowFeature(string featureId);
    }
}
