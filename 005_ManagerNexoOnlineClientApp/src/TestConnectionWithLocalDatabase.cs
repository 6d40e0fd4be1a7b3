/*
 * Opens the shared local database connection and reports progress to registered observers. Do
 * first announces the attempt, opens Program.ConnectionCE only if it is closed, and on any
 * exception sends an error message with the exception text. Observers are held in a plain list and
 * notified in the order they were added.
 */
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Klasy.Interfaces;
using System;
using System.Collections.Generic;
namespace ManagerNexoOnline.ClientApp
{
    public class TestConnectionWithLocalDatabase : IObservedObject
    {
        private List<IWatchingObject> _obserwers = new List<IWatchingObject>();
        public void Do()
        {
            try
            {
                // Observers hear of the attempt before it starts, even if it then fails.
                InformObserver(Message.TryingConnectToLocalDatabase, null);
                // Only a Closed connection is opened; any other state is left untouched.
                if (Program.ConnectionCE.State == System.Data.ConnectionState.Closed)
                {
                    Program.ConnectionCE.Open();
                }
            }
            catch (Exception err)
            {
                // The exception text is passed as the message data; the exception itself is not
                // rethrown.
                InformObserver(Message.ErrorOccuredWhileTryingConnectToLocalDatabase, err.Message);
            }
        }
        public void AddObserver(IWatchingObject observer)
        {
            // No duplicate check: an observer added twice is notified twice.
            _obserwers.Add(observer);
        }
        public void DeleteObserver(IWatchingObject observer)
        {
            // List.Remove drops only the first matching entry and does nothing if the observer is
            // absent.
            _obserwers.Remove(observer);
        }
        public void InformObserver(Message message, object data)
        {
            // Adding or removing observers from inside Update would change the list while it is
            // being enumerated, which throws.
            foreach (IWatchingObject _observer in _obserwers)
            {
                _observer.Update(message, data);
            }
        }
    }
}
