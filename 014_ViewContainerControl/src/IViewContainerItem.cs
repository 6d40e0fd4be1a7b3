/*
 * Describes one view by its assembly name and namespace-qualified type name, with a menu label, a
 * parameter array and two instance-creation flags.
 */
namespace ViewContainerControl
{
    public interface IViewContainerItem
    {
        string NameInMenu { get; set; }
        string ViewAssemblyName { get; set; }
        string ViewNameWithNamespace { get; set; }
        object[] Parameters { get; set; }
        bool AlwaysCreateNewInstance { get; set; }
        bool CreateInstanceOnStart { get; set; }
    }
}
