/*
 * Holds the process-wide list of cached Sfera handles that RunningSfera reads and updates. The
 * list is reachable only through GetInstance, because the constructor is private.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.Sfera;

namespace SubiektNexo.Sfera
{
    class SferaInstances
    {
        private static SferaInstances _sferaInstances;

        private List<SferaInstance> _workingInstances;

        private SferaInstances()
        {
            _workingInstances = new List<SferaInstance>();
        }

        /// <summary>
        /// Creates the single instance on the first call, and later calls return that same object.
        /// </summary>
        public static SferaInstances GetInstance()
        {
            if (_sferaInstances == null)
            {
                _sferaInstances = new SferaInstances();
            }

            return _sferaInstances;
        }

        /// <summary>
        /// Does not check for an existing id. RunningSfera calls CheckIfExist before adding.
        /// </summary>
        public void Add(SferaInstance sfera)
        {
            _workingInstances.Add(sfera);
        }

        /// <summary>
        /// Returns null when no entry has the id.
        /// </summary>
        public SferaInstance GetById(Guid id)
        {
            return _workingInstances.Where(p => p.Id == id).FirstOrDefault();
        }

        public bool CheckIfExist(Guid id)
        {
            bool isExist = false;
            if (_workingInstances.Any(p => p.Id == id))
            {
                isExist = true;
            }

            return isExist;
        }
    }
}
