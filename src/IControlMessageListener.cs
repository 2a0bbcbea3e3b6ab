/*
 * Callback contract for objects passed to AddControlListener. Each method reports one platform
 * event, such as a brightness change, a temperature reading, low voltage or touch screen state.
 * Power key calls also carry the time in milliseconds that the key has been held.
 */
namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Received notifications via this interface will always be made from a thread other than the main thread.
	/// </summary>
	public partial interface IControlMessageListener
	{
		// messages sent by platform controller
		void Brightness(int brightness);
		void Temperature(Temperature temperature);
		void BacklightShutdown(bool isOn);
		void ExternalAlarmStatus();
		void NeedsCalibration();
        void VoltageLow();
        void TouchScreenStatus(bool enabled);
        /// <summary>
        /// Both values are in milliseconds, giving time left before shutdown and how long the key
        /// has been held.
        /// </summary>
        void PowerKeyPressed( int millisecondsUntilShutdown, int millisecondsKeyPressed );
        void PowerKeyReleased( int millisecondsKeyPressed );
	}
}
