/*
 * Scanner contract: Initialize sets up, Enable and Disable gate delivery, and GoodReadEvent passes
 * the barcode text and its type name.
 */
using System;

namespace Lorrerio.DeviceInfo.Info.Scanner
{
    public delegate void ReadScannerDelegate(string barcode, string barcodeType);

    public interface IScanner : IDisposable
    {
        void Initialize();

        bool IsEnabled { get; }

        event ReadScannerDelegate GoodReadEvent;

        void Enable();

        void Disable();
    }
}
