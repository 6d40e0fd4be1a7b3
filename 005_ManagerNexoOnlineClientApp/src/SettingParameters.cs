/*
 * Parameter-loading step that observers can watch. Do first sends Message.SettingParameters with
 * null data to every registered observer, then loads the parameters through Parametry, and saves
 * them when loading returns false.
 */
using System.Collections.Generic;

using ManagerNexoOnline.ClientApp.Klasy.Interfaces;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Klasy;
using Microsoft.WindowsCE.Forms;
using ManagerNexoOnline.ClientApp.Okna;

namespace ManagerNexoOnline.ClientApp
{
    public class SettingParameters : IObservedObject
    {
        private List<IWatchingObject> _obserwers = new List<IWatchingObject>();

        public void Do()
        {
            InformObserver(Message.SettingParameters, null);

            // When loading fails, the current parameter values are saved so that a stored copy
            // exists for the next run.
            if (!Parametry.LoadParameters())
            {
                Parametry.SaveParameters();
            }
        }

        public void AddObserver(IWatchingObject observer)
        {
            this._obserwers.Add(observer);
        }

        public void DeleteObserver(IWatchingObject observer)
        {
            this._obserwers.Remove(observer);
        }

        public void InformObserver(Message message, object data)
        {
            // Observers are called in the order they were registered. Adding or removing an
            // observer from inside Update changes the list during enumeration, and List then
            // throws InvalidOperationException.
            foreach (IWatchingObject observer in this._obserwers)
            {
                observer.Update(message, data);
            }
        }
    }
}
