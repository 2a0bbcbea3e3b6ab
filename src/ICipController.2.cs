using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Remote facade over the hardware controller, so every call here may cross a process boundary.
	/// </summary>
	public interface ICipController : IController, IDisposable
	{
		ushort NextTimeStamp
		{
			get;
		}
		void AddControlListener(IControlMessageListener listener);
		void RemoveControlListener(IControlMessageListener listener);
		void AddNavbusListener(INavbusMessageListener listener);
		void RemoveNavbusListener(INavbusMessageListener listener);
		byte GetScreenBacklightLevel();
		void SetScreenBacklightLevel(byte backlightLevel);
		/// <summary>
		/// The Config pairs appear to hold stored settings, while the plain getters and setters act
		/// on the live state.
		/// </summary>
		byte GetScreenBacklightLevelConfig();
		void SetScreenBacklightLevelConfig(byte backlightLevel);
		void Calibrate();
		void SetGpsPower(bool isOn);
		Temperature GetTemperature();
		void ActivateExternalAlarm();
		void ResetExternalAlarm();
		ExternalAlarmStatus GetExternalAlarmStatus();
		Voltage GetVoltage();
		void GetPCFirmwareVersion(out string firmwareVersion, out string deviceType);
		void NavbusOnOff(bool isOn);
		void NavbusSetDataFrequency(byte navbusMessageType, NavbusDataFrequency frequency);
		void NavbusSetInfoData(NavbusInfoData infoData);
		/// <summary>
		/// The raw bytes go to the instrument bus; this contract places no limit on length or
		/// framing.
		/// </summary>
		void NavbusDataOut(byte[] data);
		string[] GetHardwareVersionStrings();
		void SetKeypadBacklightLevel(byte backlightLevel);
		byte GetKeypadBacklightLevelConfig();
		void SetKeypadBacklightLevelConfig(byte backlightLevel);
		void GetKeyBeepConfig(out byte normalKeyBeepLength, out ushort normalKeyBeepFrequency, out byte errorKeyBeepLength, out ushort errorKeyBeepFrequency);
		void SetKeyBeepConfig(byte normalKeyBeepLength, ushort normalKeyBeepFrequency, byte errorKeyBeepLength, ushort errorKeyBeepFrequency);
		/// <summary>
		/// A jagged array, one inner array per keypad row, each entry choosing the beep for one
		/// key.
		/// </summary>
		void SetKeyBeepMask(KeyBeepType[][] keyBeepMask);
		KeyBeepType[][] GetKeyBeepMaskConfig();
		void SetKeyBeepMaskConfig(KeyBeepType[][] keyBeepMask);
		void SetBeeper(byte beeperLength, ushort beeperFrequency);

		bool GetTouchScreenEnabledConfig();
		void SetTouchScreenEnabledConfig(bool enabled);

		bool GetTouchScreenEnabled();
		void SetTouchScreenEnabled(bool enabled);

		KeypadDescriptor[] GetKeypads();
	}
}
