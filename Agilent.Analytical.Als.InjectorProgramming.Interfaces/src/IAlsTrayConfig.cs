/*
 * A COM-visible contract for tray settings: whether the tray is present, its model text, its
 * number of positions and whether a barcode reader is present.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    [ComVisible(true)]
    [Guid("58E78B5A-FE11-4225-BB81-C8F5052A48C9")]
    public interface IAlsTrayConfig
    {
        bool Present { get; set; }
        string Model { get; set; }
        int Positions { get; set; }
        bool BarcodeReaderPresent { get; set; }
    }
}
