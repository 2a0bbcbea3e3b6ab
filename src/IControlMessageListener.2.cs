namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Called back from the controller process, so implementations must be remotable.
	/// </summary>
	public interface IControlMessageListener
	{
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
		void PowerKeyPressed(int millisecondsUntilShutdown, int millisecondsKeyPressed);
		void PowerKeyReleased(int millisecondsKeyPressed);
	}
}
