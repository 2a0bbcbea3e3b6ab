/*
 * Carries the external alarm's set and tripped flags as one serializable value.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	[Serializable]
	public partial class ExternalAlarmStatus
	{
		public bool IsSet;
		public bool IsTripped;
	}
}
