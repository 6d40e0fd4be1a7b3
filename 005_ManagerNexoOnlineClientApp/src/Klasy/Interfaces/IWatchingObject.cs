/*
 * Observer callback taking a Message kind and an untyped data payload.
 */
namespace ManagerNexoOnline.ClientApp.Klasy.Interfaces
{
	public interface IWatchingObject
	{
		void Update(Message message, object data);
	}


}
