/*
 * The subject side of the connection observer pattern. Observers register here and receive
 * ConnectionToDatabaseMessage notifications with optional data.
 */
using System;

namespace ManagerNexoOnline.Infrastructure
{
    public interface IConnectionToDatabaseObservedObject
    {
        void AddObserver(IConnectionToDatabaseObserver observer);

        void DeleteObserver(IConnectionToDatabaseObserver observer);

        void InformObserwers(ConnectionToDatabaseMessage info, Object data);
    }
}
