namespace briviNex.Core.Models.General
{
    using briviNex.Core.Services.Interfaces;

    /// <summary>
    ///  The message used when a service has retrieved some data from the web api
    /// </summary>
    public class ServiceResultMessage<T>
    {
        #region Fields

        private bool _error;

        /// <summary>
        /// HasError and Data are independent, so a result can carry both data and the error flag.
        /// </summary>
        private T _data;

        private IBaseService<T> _service;

        #endregion

        #region Constructor

        /// <summary>
        /// service defaults to null, so Service may be null and can't be relied on to identify the
        /// sender. All three values are read-only after construction.
        /// </summary>
        public ServiceResultMessage(bool hasError, T data, IBaseService<T> service = null)
        {
            _error = hasError;
            _data = data;
            _service = service;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns true if the process executed returned an error
        /// </summary>
        public bool HasError
        {
            get
            {
                return this._error;
            }
        }

        /// <summary>
        /// Gets the data returned from the process
        /// </summary>
        public T Data
        {
            get
            {
                return this._data;
            }
        }

        /// <summary>
        /// Gets the service that returned the messahe
        /// </summary>
        public IBaseService<T> Service
        {
            get
            {
                return this._service;
            }
        }

        #endregion
    }
}
