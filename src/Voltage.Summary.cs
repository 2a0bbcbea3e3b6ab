using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Each field holds one supply-rail reading, passed by value between processes.
	/// </summary>
	public partial class Voltage
	{
	}
}
