/*
 * Carries four integer voltage readings as one serializable value for remote calls.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	[Serializable]
	public partial class Voltage
	{
		public int V33;
		public int V5;
		public int V9;
		public int Vin;
	}
}
