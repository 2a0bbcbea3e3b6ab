/*
 * Carries PSU and LCD temperature readings, and ToString prints each reading on its own
 * CRLF-terminated line.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	[Serializable]
	public class Temperature
	{
		public int PsuTemperature;
		public int LcdTemperature;

		public override string ToString()
		{
			return string.Format("PSU:{0}\r\nLCD:{1}\r\n", PsuTemperature, LcdTemperature);
		}
	}
}
