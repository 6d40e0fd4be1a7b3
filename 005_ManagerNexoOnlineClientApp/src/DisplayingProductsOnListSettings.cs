/*
 * How a product is labelled in lists: by symbol, by name, or by both in either order.
 */
namespace ManagerNexoOnline.ClientApp
{
    public enum DisplayingProductsOnListSettings
    {
        Symbol,
        Name,
        Symbol_Name,
        Name_Symbol
    }
}
