using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// A plain snapshot; reading it again never refreshes these flags.
	/// </summary>
	[Serializable]
	public class ExternalAlarmStatus
	{
		public bool IsSet;
		public bool IsTripped;
	}
}
