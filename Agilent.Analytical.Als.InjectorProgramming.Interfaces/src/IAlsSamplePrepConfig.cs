/*
 * A COM-visible contract for a sample-prep configuration. It holds an array of tower
 * configurations and one tray configuration.
 */
using System;
using System.Runtime.InteropServices;


namespace Agilent.Analytical.Als.InjectorProgramming
{
    [ComVisible(true)]
    [Guid("61254EC5-0362-4c16-9AB3-A8900F1AF887")]
    public interface IAlsSamplePrepConfig
    {
        AlsTowerConfig[] Tower { get; set; }
        AlsTrayConfig Tray { get; set; }
    }
}
