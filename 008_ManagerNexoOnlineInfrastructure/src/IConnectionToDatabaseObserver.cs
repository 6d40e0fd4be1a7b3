/*
 * Implemented by anything that wants connection test results. On failure, data carries the error
 * message.
 */
using System;

namespace ManagerNexoOnline.Infrastructure
{
    public interface IConnectionToDatabaseObserver
    {
        void Update(ConnectionToDatabaseMessage info, Object data);
    }
}
