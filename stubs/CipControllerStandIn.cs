/*
 * Stand-in for the hardware controller: the controller DLL and the cradle hardware behind it can't
 * be had here, so this MarshalByRefObject serves ICipController from memory. Setters store what they
 * are given and getters return it, the readings are plain values it holds, and the listeners added
 * are called back where the contract implies an event. Calls with no state to read back do nothing.
 */
using System;
using System.Collections.Generic;

namespace Torrimex.Cip.RemotingInterfaces.Stubs
{
	public class CipControllerStandIn : MarshalByRefObject, ICipController
	{
		private List<IControlMessageListener> _ControlListeners = new List<IControlMessageListener>();
		private List<INavbusMessageListener> _NavbusListeners = new List<INavbusMessageListener>();
		private bool _IsRunning;
		private ushort _TimeStamp;
		private byte _ScreenBacklightLevel;
		private byte _ScreenBacklightLevelConfig;
		private byte _KeypadBacklightLevelConfig;
		private bool _TouchScreenEnabled;
		private bool _TouchScreenEnabledConfig;
		private byte _NormalKeyBeepLength;
		private ushort _NormalKeyBeepFrequency;
		private byte _ErrorKeyBeepLength;
		private ushort _ErrorKeyBeepFrequency;
		private KeyBeepType[][] _KeyBeepMaskConfig;
		private DisplayPowerState[] _Displays = new DisplayPowerState[] { DisplayPowerState.On, DisplayPowerState.On };
		private ExternalAlarmStatus _ExternalAlarmStatus = new ExternalAlarmStatus();
		private Temperature _Temperature = new Temperature();
		private Voltage _Voltage = new Voltage();
		private KeypadDescriptor[] _Keypads = new KeypadDescriptor[1];

		public CipControllerStandIn()
		{
			_Temperature.PsuTemperature = 41;
			_Temperature.LcdTemperature = 35;
			_Voltage.V33 = 3300;
			_Voltage.V5 = 5000;
			_Voltage.V9 = 9000;
			_Voltage.Vin = 12000;
			_Keypads[0].DeviceType = "Keypad";
			_Keypads[0].FirmwareVersion = "1.0";
		}

		public void Start()
		{
			_IsRunning = true;
		}

		public void Stop()
		{
			_IsRunning = false;
		}

		public bool IsRunning
		{
			get { return _IsRunning; }
		}

		public void Dispose()
		{
			Stop();
		}

		public ushort NextTimeStamp
		{
			get { return _TimeStamp++; }
		}

		public void AddControlListener(IControlMessageListener listener)
		{
			_ControlListeners.Add(listener);
		}

		public void RemoveControlListener(IControlMessageListener listener)
		{
			_ControlListeners.Remove(listener);
		}

		public void AddNavbusListener(INavbusMessageListener listener)
		{
			_NavbusListeners.Add(listener);
		}

		public void RemoveNavbusListener(INavbusMessageListener listener)
		{
			_NavbusListeners.Remove(listener);
		}

		public byte GetScreenBacklightLevel()
		{
			return _ScreenBacklightLevel;
		}

		public void SetScreenBacklightLevel(byte backlightLevel)
		{
			_ScreenBacklightLevel = backlightLevel;
			foreach(IControlMessageListener listener in _ControlListeners)
				listener.Brightness(backlightLevel);
		}

		public byte GetScreenBacklightLevelConfig()
		{
			return _ScreenBacklightLevelConfig;
		}

		public void SetScreenBacklightLevelConfig(byte backlightLevel)
		{
			_ScreenBacklightLevelConfig = backlightLevel;
		}

		public void Calibrate()
		{
		}

		public void SetGpsPower(bool isOn)
		{
		}

		public Temperature GetTemperature()
		{
			return _Temperature;
		}

		public void ActivateExternalAlarm()
		{
			_ExternalAlarmStatus.IsSet = true;
		}

		public void ResetExternalAlarm()
		{
			_ExternalAlarmStatus.IsSet = false;
		}

		public ExternalAlarmStatus GetExternalAlarmStatus()
		{
			return _ExternalAlarmStatus;
		}

		public Voltage GetVoltage()
		{
			return _Voltage;
		}

		public DisplayPowerState GetDisplayPowerState(byte displayNumber)
		{
			if(displayNumber >= _Displays.Length)
				return DisplayPowerState.Error;
			return _Displays[displayNumber];
		}

		public DisplayPowerState SetDisplayPowerState(byte displayNumber, DisplayPowerState displayPowerState)
		{
			if(displayNumber >= _Displays.Length)
				return DisplayPowerState.Error;
			_Displays[displayNumber] = displayPowerState;
			return displayPowerState;
		}

		public void GetPCFirmwareVersion(out string firmwareVersion, out string deviceType)
		{
			firmwareVersion = "1.0";
			deviceType = "CIP";
		}

		public string[] GetHardwareVersionStrings()
		{
			return new string[] { "Cradle 1.0" };
		}

		public void NavbusOnOff(bool isOn)
		{
		}

		public void NavbusSetDataFrequency(byte navbusMessageType, NavbusDataFrequency frequency)
		{
		}

		public void NavbusSetInfoData(NavbusInfoData infoData)
		{
		}

		public void NavbusDataOut(byte[] data)
		{
			// A loopback of the bus: what goes out comes back in.
			foreach(INavbusMessageListener listener in _NavbusListeners)
				listener.NavbusDataIn(data);
		}

		public void SetKeypadBacklightLevel(byte backlightLevel)
		{
		}

		public byte GetKeypadBacklightLevelConfig()
		{
			return _KeypadBacklightLevelConfig;
		}

		public void SetKeypadBacklightLevelConfig(byte backlightLevel)
		{
			_KeypadBacklightLevelConfig = backlightLevel;
		}

		public void GetKeyBeepConfig(out byte normalKeyBeepLength, out ushort normalKeyBeepFrequency, out byte errorKeyBeepLength, out ushort errorKeyBeepFrequency)
		{
			normalKeyBeepLength = _NormalKeyBeepLength;
			normalKeyBeepFrequency = _NormalKeyBeepFrequency;
			errorKeyBeepLength = _ErrorKeyBeepLength;
			errorKeyBeepFrequency = _ErrorKeyBeepFrequency;
		}

		public void SetKeyBeepConfig(byte normalKeyBeepLength, ushort normalKeyBeepFrequency, byte errorKeyBeepLength, ushort errorKeyBeepFrequency)
		{
			_NormalKeyBeepLength = normalKeyBeepLength;
			_NormalKeyBeepFrequency = normalKeyBeepFrequency;
			_ErrorKeyBeepLength = errorKeyBeepLength;
			_ErrorKeyBeepFrequency = errorKeyBeepFrequency;
		}

		public void SetKeyBeepMask(KeyBeepType[][] keyBeepMask)
		{
		}

		public KeyBeepType[][] GetKeyBeepMaskConfig()
		{
			return _KeyBeepMaskConfig;
		}

		public void SetKeyBeepMaskConfig(KeyBeepType[][] keyBeepMask)
		{
			_KeyBeepMaskConfig = keyBeepMask;
		}

		public void SetBeeper(byte beeperLength, ushort beeperFrequency)
		{
		}

		public bool GetTouchScreenEnabledConfig()
		{
			return _TouchScreenEnabledConfig;
		}

		public void SetTouchScreenEnabledConfig(bool enabled)
		{
			_TouchScreenEnabledConfig = enabled;
		}

		public bool GetTouchScreenEnabled()
		{
			return _TouchScreenEnabled;
		}

		public void SetTouchScreenEnabled(bool enabled)
		{
			_TouchScreenEnabled = enabled;
			foreach(IControlMessageListener listener in _ControlListeners)
				listener.TouchScreenStatus(enabled);
		}

		public KeypadDescriptor[] GetKeypads()
		{
			return _Keypads;
		}
	}
}
