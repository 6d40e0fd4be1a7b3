/*
 * Shares its name with System.Windows.Forms.MethodInvoker, so files importing both namespaces must
 * qualify it.
 */
namespace ManagerNexoOnline.ClientApp
{
    public delegate void MethodInvoker();

}
