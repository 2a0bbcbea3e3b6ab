using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// A plain snapshot; reading it again never refreshes these flags.
	/// </summary>
	public partial class ExternalAlarmStatus
	{
	}
}
