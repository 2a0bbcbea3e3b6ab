using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	[Serializable]
	public class Temperature
	{
		public int PsuTemperature;
		public int LcdTemperature;

		/// <summary>
		/// Each reading sits on its own line, ending in CRLF.
		/// </summary>
		public override string ToString()
		{
			return string.Format("PSU:{0}\r\nLCD:{1}\r\n",PsuTemperature,LcdTemperature);
		}
	}
}
