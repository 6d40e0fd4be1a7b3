/*
 * Contract for a subject that registers, removes and notifies observers with an info and a data
 * value.
 */
namespace ViewContainerControl
{
    public interface IObservedObject
    {
        void AddObserver(IObserverObject observer);
        void DeleteObserver(IObserverObject observer);
        void InformObserwers(object info, object data);
    }
}
