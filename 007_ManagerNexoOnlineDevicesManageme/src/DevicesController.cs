/*
 * Registers and unregisters collectors in the shared registry and notifies observers of each
 * change, sending the event about the device first and then the new device count.
 */
using ManagerNexoOnline.Common;
using System.Collections.Generic;

namespace ManagerNexoOnline.DevicesManagement
{
    public class DevicesController : IDeviceObservedObject
    {
        private List<IDeviceObserver> _observers;

        public DevicesController()
        {
            // Takes the shared observer list, not a copy, so observers added or removed through
            // any controller change the list that every controller and DevicesObservers use.
            _observers = DevicesObservers.GetInstance().GetAll();
        }

        public void AddDevice(ConnectedCollector connectedCollector)
        {

            // Delete possible device with te same IP
            new DeleteDeviceWithTheSameIpIfExist().Execute(connectedCollector);

            // Adding the device
            ConnectedCollectors.GetInstance().Add(connectedCollector);

            // Information to observers
            InformObserwers(DeviceMessage.DeviceSuccesfullIdentification, connectedCollector);

            // The count is read after Add, so with two devices already registered and none sharing
            // the new IP, observers get 3.
            InformObserwers(DeviceMessage.ConnectedDevicesQuantity, ConnectedCollectors.GetInstance().GetQuantity());
        }

        public void RemoveDevice(ConnectedCollector connectedCollector)
        {

            // Remove from connected devices list
            ConnectedCollectors.GetInstance().Remove(connectedCollector);

            // Information to observers
            InformObserwers(DeviceMessage.DeviceDisconnected, connectedCollector);

            // Connected devices quantity to observers
            InformObserwers(DeviceMessage.ConnectedDevicesQuantity, ConnectedCollectors.GetInstance().GetQuantity());
        }

        public ConnectedCollector GetById(string deviceId)
        {
            return ConnectedCollectors.GetInstance().GetById(deviceId);
        }

        public int GetConnectedDevicesQuantity()
        {
            return ConnectedCollectors.GetInstance().GetQuantity();
        }

        public void AddObserver(IDeviceObserver observer)
        {
            _observers.Add(observer);
        }

        public void DeleteObserver(IDeviceObserver observer)
        {
            _observers.Remove(observer);
        }

        /// <summary>
        /// Calls observers in list order with the message kind and its payload, which in the calls
        /// here is either a ConnectedCollector or an int count.
        /// </summary>
        public void InformObserwers(DeviceMessage info, object data)
        {
            foreach (IDeviceObserver observer in _observers)
            {
                observer.Update(info, data);
            }
        }
    }

}
