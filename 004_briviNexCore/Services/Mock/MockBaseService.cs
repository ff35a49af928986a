/*
 * Base for the mock services: Run waits a configured delay, calls the subclass's LoadMockData,
 * stores its result in Data and records failure in HasError, then Complete publishes both under
 * the subclass's MessageType. A static MockingCache shared by all services lets one service's
 * action change what another service later loads.
 */
using System;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;
using Xamarin.Forms;

namespace briviNex.Core.Services.Mock
{
    /// <summary>
    /// Handles the mock data provision. Tries to abstract as much as possible to
    /// make implementation of each mock data retrieval as simple as possible.
    /// </summary>
    public abstract class MockBaseService<T> : IBaseService<T>
    {
        private static MockingCache _mockCache;
        /// <summary>
        /// Always uses the field on MockBaseService&lt;string&gt;, so every T shares one cache.
        /// </summary>
        protected static MockingCache MockCache => MockBaseService<string>._mockCache ?? (MockBaseService<string>._mockCache = new MockingCache());

        public static void ClearCache()
        {
            _mockCache = new MockingCache();
        }
            
        protected MockHelper MockDataHelper => new MockHelper();

        private string UserPrefix => AppSettings.UserLoginId;
        /// <summary>
        /// For example, login id "AB12" gives "briviNex.Resources.MockData.ab12-LinksData.json".
        /// </summary>
        protected string AppendUserPrefixFilename(string filename) => $"briviNex.Resources.MockData.{UserPrefix.ToLower()}-{filename}";
        protected string PrefixFilename(string filename) => $"briviNex.Resources.MockData.{filename}";
        
        public bool ResetApplication { get; set; }
        public bool HasError { get; set; }

        public string UserPrivateKey => "";

        public string UserPublicKey => "";
        
        public T Data { get; set; }
        
        public virtual async Task Run()
        {
            await Task.Delay(AppSettings.ForcedDelay);
            // HasError is reset first, so a value set inside LoadMockData survives; if
            // LoadMockData throws, Data keeps its old value.
            HasError = false;
            try
            {
                Data = await LoadMockData();
            }
            catch (Exception)
            {
                HasError = true;
            }
        }
        
        public abstract Task<T> LoadMockData();
        public abstract string MessageType { get; }

        public virtual void Complete()
        {
            // Subscribers must listen for ServiceResultMessage<T> with this same MessageType
            // string.
            MessagingCenter.Send(new ServiceResultMessage<T>(HasError, Data, this), MessageType);
        }
        
        public override bool Equals(object other)
        {
            // Two instances are equal whenever their runtime types match, whatever their data.
            return other.GetType() == GetType();
        }

        public override int GetHashCode()
        {
            // Types are either equal or not so this is (almost) meaningless.
            return ResetApplication.GetHashCode() * 397 ^ HasError.GetHashCode();
        }
    }    
}
