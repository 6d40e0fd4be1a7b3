/*
 * Single, lazily created instance that starts wireless signal monitoring for an observer. Start
 * picks a WirelessDevice subclass by terminal type, registers the observer on it, then starts it.
 * Each Start call replaces the device held in the field.
 */
using System;
using Lorrerio.DeviceInfo;
using ManagerNexoOnline.ClientApp.Device;
using ManagerNexoOnline.ClientApp.Wireless;
using ManagerNexoOnline.ClientApp.Klasy.Interfaces;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp
{
    public class WirelessNetworkSignal
    {
        private WirelessDevice wireLessDevice;

        private static WirelessNetworkSignal wirelessSignalInstance;

        private WirelessNetworkSignal()
        {
        }

        public static WirelessNetworkSignal GetInstance()
        {
            // The instance is created on the first call, and later calls return that same object.
            if (wirelessSignalInstance == null)
            {
                wirelessSignalInstance = new WirelessNetworkSignal();
            }

            return wirelessSignalInstance;
        }
 
        public void Start(IWatchingObject watchingObject)
        {
            try
            {
                wireLessDevice = GetDevice();
                wireLessDevice.AddObserver(watchingObject);
                wireLessDevice.Start();
            }
            catch (Exception)
            {
                // If a step fails, the observer is removed from the device and the original
                // exception is rethrown unchanged.
                wireLessDevice.DeleteObserver(watchingObject);
                throw;
            }
        }

        private WirelessDevice GetDevice()
        {
            // DATALOGIC, the two WEH_60S types and HONEYWELL each get their own device class;
            // every other type gets NotHandledWirelessDevice.
            if (Terminal.Instance.Type == DeviceType.DATALOGIC)
            {
                return new DatalogicWirelessDevice();
            }
            else if (Terminal.Instance.Type == DeviceType.WEH_60SRF || Terminal.Instance.Type == DeviceType.WEH_60SWIFI)
            {
                return new Honeywell_WEH_60SWirelessDevice();
            }
            else if(Terminal.Instance.Type == DeviceType.HONEYWELL)
            {
                return new HoneywellWirelessDevice();
            }
            else
            {
                return new NotHandledWirelessDevice();
            }
        }
    }
}
