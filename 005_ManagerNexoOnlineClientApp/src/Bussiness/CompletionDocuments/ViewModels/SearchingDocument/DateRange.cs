namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument
{
    /// <summary>
    /// Id/name pair of a date range for searching documents by number; the Id is what goes to the
    /// server.
    /// </summary>
    public class DateRange
    {
        private int _id;
        private string _name;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
