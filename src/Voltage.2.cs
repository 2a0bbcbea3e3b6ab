using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Each field holds one supply-rail reading, passed by value between processes.
	/// </summary>
	[Serializable]
	public class Voltage
	{
		public int V33;
		public int V5;
		public int V9;
		public int Vin;
	}
}
