/*
 * Main controller contract, which adds to IController's start, stop and disposal. Clients register
 * listener objects to receive pushed events. They call the other methods to reach backlight,
 * temperature, voltage, alarm, calibration, GPS power, display power, firmware, bus traffic and
 * keypad beeps, and the values passed use the serializable types in this namespace.
 */
namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// A Cradle Controller that can run locally and remotely. This is the Primary interface through which all platform components can access the Controller DLL
	/// </summary>
	public partial interface ICipController : IController
	{
        #region Properties
        ushort NextTimeStamp { get;}
        #endregion

		#region Methods
        void AddControlListener(IControlMessageListener listener);
		void RemoveControlListener(IControlMessageListener listener);

		void AddNavbusListener(INavbusMessageListener listener);
		void RemoveNavbusListener(INavbusMessageListener listener);

		byte GetScreenBacklightLevel();
		void SetScreenBacklightLevel(byte backlightLevel);
        
		void Calibrate();
		void SetGpsPower(bool isOn);
		Temperature GetTemperature();
        
		void ActivateExternalAlarm();
		void ResetExternalAlarm();
		ExternalAlarmStatus GetExternalAlarmStatus();
		
		Voltage GetVoltage();

		DisplayPowerState GetDisplayPowerState(byte displayNumber);
		/// <summary>
		/// Takes a display number and a requested state and returns a DisplayPowerState, which can
		/// also be Error.
		/// </summary>
		DisplayPowerState SetDisplayPowerState(byte displayNumber, DisplayPowerState displayPowerState);
		
		/// <summary>
		/// Both strings come back through out parameters rather than a return value, with the
		/// firmware version first.
		/// </summary>
		void GetPCFirmwareVersion( out string firmwareVersion, out string deviceType );
        string[] GetHardwareVersionStrings();
		void NavbusOnOff(bool isOn);
		void NavbusSetDataFrequency(byte navbusMessageType, NavbusDataFrequency frequency);
		void NavbusSetInfoData(NavbusInfoData infoData);

        void SetKeypadBacklightLevel(byte backlightLevel);
        byte GetKeypadBacklightLevelConfig();
        void SetKeypadBacklightLevelConfig(byte backlightLevel);
        /// <summary>
        /// Each beep kind has a byte length and a ushort frequency, read out in the same order that
        /// SetKeyBeepConfig takes them.
        /// </summary>
        void GetKeyBeepConfig(out byte normalKeyBeepLength, out ushort normalKeyBeepFrequency, out byte errorKeyBeepLength, out ushort errorKeyBeepFrequency);
        void SetKeyBeepConfig(byte normalKeyBeepLength, ushort normalKeyBeepFrequency, byte errorKeyBeepLength, ushort errorKeyBeepFrequency);
        /// <summary>
        /// The mask is a jagged array, so each inner array of KeyBeepType can have its own length.
        /// A jagged array, one inner array per keypad row, each entry choosing the beep for one
        /// key.
        /// </summary>
        void SetKeyBeepMask(KeyBeepType[][] keyBeepMask);
        KeyBeepType[][] GetKeyBeepMaskConfig();
        void SetKeyBeepMaskConfig( KeyBeepType[][] keyBeepMask );
        void SetBeeper(byte beeperLength, ushort beeperFrequency);
        KeypadDescriptor[] GetKeypads();
		#endregion
	}
}
