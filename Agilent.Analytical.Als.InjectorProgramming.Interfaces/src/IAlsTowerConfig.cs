/*
 * A COM-visible contract for the settings of one tower: whether it is present, its syringe volume,
 * its model text and the turret's maximum sample count.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    [ComVisible(true)]
    [Guid("4E007AD6-1C12-469d-8A57-8E8A7B50496D")]
    public interface IAlsTowerConfig
    {
        bool Present { get; set; }
        double SyringeVolume { get; set; }
        string Model { get; set; }
        int TurretMaxSamples { get; set; }
    }
}
