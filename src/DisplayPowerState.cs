/*
 * Lists the byte-sized power states that the display power calls take and return.
 */
using System.Reflection;

namespace Torrimex.Cip.RemotingInterfaces
{
    [Obfuscation(Feature = "renaming")]
    public enum DisplayPowerState : byte
    {
        Off = 0,
        On = 1,
        Error = 2
    }
}
