/*
 * Enums for where a command acts (front tower, back tower or tray) and for tower positions. In
 * each, Unknown is the default value of zero.
 */
using System.Runtime.InteropServices;


namespace Agilent.Analytical.Als.InjectorProgramming
{
    [ComVisible(true)]
    public enum CommandChannel
    {
        Unknown,
        FrontTower,
        BackTower,
        Tray

    }
    public enum TowerLocation
    {
        Unknown,
        FR,
        BK
    }
}
