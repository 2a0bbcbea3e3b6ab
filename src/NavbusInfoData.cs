/*
 * Holds six byte-sized bus addresses, backlight zones and a status, passed to NavbusSetInfoData as
 * one value.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	[Serializable]
	public partial class NavbusInfoData
	{
		public byte	PCRingAddress;
		public byte PCBacklightZone;
		public byte	MaxBusAddress;
		public byte	BacklightZone1And2;
		public byte	BacklightZone3And4;
		public byte	Status;
	}
}
