/*
 * Keeps one process-wide list of connected collectors behind a lazily created instance, so every
 * caller of GetInstance adds, removes, counts and looks up devices in the same list.
 */
using ManagerNexoOnline.Common;
using System.Collections.Generic;

namespace ManagerNexoOnline.DevicesManagement
{
    public class ConnectedCollectors
    {
        private static ConnectedCollectors connectedCollectorsInstance;
        private List<ConnectedCollector> _connectedCollectors;

        private ConnectedCollectors()
        {
            _connectedCollectors = new List<ConnectedCollector> { };
        }

        public static ConnectedCollectors GetInstance()
        {
            if (connectedCollectorsInstance == null)
            {
                connectedCollectorsInstance = new ConnectedCollectors();
            }

            return connectedCollectorsInstance;
        }

        public void Add(ConnectedCollector connectedCollector)
        {
            _connectedCollectors.Add(connectedCollector);
        }

        public void Remove(ConnectedCollector connectedCollector)
        {
            _connectedCollectors.Remove(connectedCollector);
        }

        public void RemoveAll()
        {
            _connectedCollectors.Clear();
        }

        public List<ConnectedCollector> GetAll()
        {
            // Hands out the live list itself, so changes made through the returned reference show
            // up in the registry and in later counts.
            return _connectedCollectors;
        }

        public int GetQuantity()
        {
            return _connectedCollectors.Count;
        }

        /// <summary>
        /// Scans in insertion order and returns the first collector whose Id matches by ordinal
        /// string equality, or null when none matches or the list is empty.
        /// </summary>
        public ConnectedCollector GetById(string Id)
        {
            ConnectedCollector connectedCollectorElem = null;

            foreach (ConnectedCollector connectedCollector in _connectedCollectors)
            {

                if (connectedCollector.Id == Id)
                {
                    connectedCollectorElem = connectedCollector;
                    break;
                }
            }

            return connectedCollectorElem;
        }
    }
}
