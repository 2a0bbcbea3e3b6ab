/*
 * Formats PSU and LCD temperatures as two labelled lines, each ending in CRLF.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	public partial class Temperature
	{
		public override string ToString()
		{
			return string.Format("PSU:{0}\r\nLCD:{1}\r\n",PsuTemperature,LcdTemperature);
		}
	}
}
