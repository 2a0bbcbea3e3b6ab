using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Copied by value across the remoting boundary because of [Serializable], so edits on the
	/// receiving side stay local.
	/// </summary>
	[Serializable]
	public class NavbusInfoData
	{
		public byte PCRingAddress;
		public byte PCBacklightZone;
		public byte MaxBusAddress;
		public byte BacklightZone1And2;
		public byte BacklightZone3And4;
		public byte Status;

		public NavbusInfoData()
		{
		}
	}
}
