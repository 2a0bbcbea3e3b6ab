using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// A value type, so every copy stands alone.
	/// </summary>
	[Serializable]
	public struct KeypadDescriptor
	{
		public string DeviceType;
		public string FirmwareVersion;
	}
}
