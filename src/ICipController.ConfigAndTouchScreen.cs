/*
 * Declares remoting controller members for screen backlight level, touch screen enabling and raw
 * Navbus output.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	public partial interface ICipController : IDisposable
	{
		byte GetScreenBacklightLevelConfig();
		void SetScreenBacklightLevelConfig(byte backlightLevel);
		void NavbusDataOut(byte[] data);

		bool GetTouchScreenEnabledConfig();
		void SetTouchScreenEnabledConfig(bool enabled);

		/// <summary>
		/// This pair is declared separately from the Config getter and setter above.
		/// </summary>
		bool GetTouchScreenEnabled();
		void SetTouchScreenEnabled(bool enabled);
	}
}
