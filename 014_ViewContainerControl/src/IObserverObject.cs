/*
 * Observer contract whose Update takes the same info and data pair that IObservedObject's notify
 * method carries.
 */
namespace ViewContainerControl
{
    public interface IObserverObject
    {
        void Update(object info, object data);
    }
}
