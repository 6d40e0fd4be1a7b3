namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    using ManagerNexoOnline.Common;
    using System;
    using TradingPrograms.Data;

    /// <summary>
    /// Base class for all requests.
    /// </summary>
    abstract class BaseRequest : IRequest
    {
        /// <summary>
        /// Client application ID.
        /// </summary>
        private string _clientId;

        /// <summary>
        /// Program user.
        /// </summary>
        protected IUser User;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is error.
        /// </summary>
        public bool IsError { get; set; }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// Initializes a new instance of the BaseRequest class.
        /// </summary>
        /// <param name="clientId">Client application ID.</param>
        public BaseRequest(string clientId)
        {
            // No error is recorded until Execute catches one. A request that is never executed
            // reports success.
            IsError = false;
            Error = string.Empty;
            _clientId = clientId;
        }

        /// <summary>
        /// Executes the request.
        /// </summary>
        public void Execute()
        {
            try
            {
                // The device lookup and the request share one try. A failed lookup and a failed
                // query both end with IsError true and the message in Error, and no exception
                // reaches the caller.
                User = ApplicationController.GetInstance().GetDeviceById(_clientId).User;
                // Runs only after User is assigned, so derived requests can rely on it.
                ExecuteRequest();
            }
            catch (Exception ex)
            {
                IsError = true;
                Error = ex.Message;
            }
        }

        /// <summary>
        /// Executes the request.
        /// </summary>
        protected abstract void ExecuteRequest();

        /// <summary>
        /// Gets the response.
        /// </summary>
        /// <returns>Response in communication object.</returns>
        public abstract KomunikatClass GetResponse();
    }
}
