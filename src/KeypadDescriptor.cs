/*
 * Pairs a keypad's device type with its firmware version, and GetKeypads returns an array of
 * these.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
    [Serializable]
    public partial struct KeypadDescriptor
    {
        public string DeviceType;
        public string FirmwareVersion;
    }
}
