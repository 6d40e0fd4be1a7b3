/*
 * Plain settable implementation of IViewContainerItem with no defaults: the strings and Parameters
 * start null, and both flags start false.
 */
namespace ViewContainerControl
{
    public class ViewContainerItem : IViewContainerItem
    {
        public string NameInMenu { get; set; }
        public string ViewAssemblyName { get; set; }
        public string ViewNameWithNamespace { get; set; }
        public object[] Parameters { get; set; }
        public bool AlwaysCreateNewInstance { get; set; }
        public bool CreateInstanceOnStart { get; set; }
    }
}
