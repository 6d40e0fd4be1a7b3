using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Data
{
    /// <summary>
    /// Result of a service or server call, passed by ref: an error text instead of an exception,
    /// and the values the call hands back (e.g. the number of a realised document).
    /// </summary>
    public class ServiceInfo
    {
        // fields
        private bool _isError;
        private string _error;
        private List<object> _parameters;
        // c-tors
        public ServiceInfo()
        {
            _isError = false;
            _error = string.Empty;
            _parameters = new List<object>();
        }
        // properties
        public bool IsError
        {
            get { return _isError; }
        }
        public string Error
        {
            get { return _error; }
        }
        public List<object> Parameters
        {
            get { return _parameters; }
        }
        // methods
        public void SetError(string error)
        {
            _isError = true;
            _error = error;
        }
        public void AddParameters(params object[] parameters)
        {
            _parameters.AddRange(parameters);
        }
    }
}
