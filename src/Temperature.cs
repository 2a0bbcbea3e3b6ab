/*
 * Carries PSU and LCD temperature readings, and ToString prints each reading on its own
 * CRLF-terminated line.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	[Serializable]
	public partial class Temperature
	{
		public int PsuTemperature;
		public int LcdTemperature;
	}
}
