/*
 * Builds a new list on every GetList call, holding one new instance of each of ten device classes
 * in a fixed order. Constructing a device also creates its scanner and battery objects, but no
 * scanner is initialized here.
 */
using System.Collections.Generic;
using Lorrerio.DeviceInfo.Info;

namespace Lorrerio.DeviceInfo
{
    class Devices
    {
        public List<Device> GetList()
        {
            List<Device> listOfDevices = new List<Device>();

            // Callers receive the devices in exactly this Add order.
            listOfDevices.Add(new Honeywell60SDevice());
            listOfDevices.Add(new HoneywellWEHDevice());
            listOfDevices.Add(new CipherlabWMDevice());
            listOfDevices.Add(new DatalogincWMDevice());
            listOfDevices.Add(new DatalogincWCEDevice());
            listOfDevices.Add(new OpticonDevice());
            listOfDevices.Add(new HoneywellDevice());
            listOfDevices.Add(new MotorolaDevice());
            listOfDevices.Add(new AdapterDevice());
            listOfDevices.Add(new WinMobileDevice());

            return listOfDevices;
        }
    }
}
