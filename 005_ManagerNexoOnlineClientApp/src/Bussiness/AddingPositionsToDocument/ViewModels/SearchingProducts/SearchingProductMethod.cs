/*
 * Plain data holder pairing an integer Id with a Name for a product search option; both properties
 * read and write their backing fields with no checks.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts
{
  public class SearchingProductMethod
  {
    #region Fields

    private int _id;
    private string _name;

    #endregion Fields

    #region Properties

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        _id = value;
      }
    }

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        _name = value;
      }
    }

    #endregion Properties
  }
}
