/*
 * A platform component calling the controller over .NET Remoting. The stand-in controller from
 * stubs/ is published on a TcpChannel bound to 127.0.0.1 (port from the first argument, 0 for a free
 * one), and everything after that goes through the ICipController proxy.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Torrimex.Cip.RemotingInterfaces;
using Torrimex.Cip.RemotingInterfaces.Stubs;

namespace Example
{
	/// <summary>
	/// Derives from MarshalByRefObject, so when it is handed to the controller proxy, the
	/// controller gets a reference back to this object. Its callbacks then run here and print one
	/// console line each.
	/// </summary>
	public class PrintingListener : MarshalByRefObject, IControlMessageListener, INavbusMessageListener
	{
		public void Brightness(int brightness) { Console.WriteLine("listener: Brightness " + brightness); }
		/// <summary>
		/// Uses Write rather than WriteLine because Temperature.ToString already ends each reading
		/// with CRLF. ValueTests checks this format, for example "PSU:41\r\nLCD:35\r\n".
		/// </summary>
		public void Temperature(Temperature temperature) { Console.Write("listener: Temperature " + temperature); }
		public void BacklightShutdown(bool isOn) { Console.WriteLine("listener: BacklightShutdown " + isOn); }
		public void ExternalAlarmStatus() { Console.WriteLine("listener: ExternalAlarmStatus"); }
		public void NeedsCalibration() { Console.WriteLine("listener: NeedsCalibration"); }
		public void VoltageLow() { Console.WriteLine("listener: VoltageLow"); }
		public void TouchScreenStatus(bool enabled) { Console.WriteLine("listener: TouchScreenStatus " + enabled); }
		public void PowerKeyPressed(int millisecondsUntilShutdown, int millisecondsKeyPressed) { Console.WriteLine("listener: PowerKeyPressed " + millisecondsKeyPressed); }
		public void PowerKeyReleased(int millisecondsKeyPressed) { Console.WriteLine("listener: PowerKeyReleased " + millisecondsKeyPressed); }
		/// <summary>
		/// BitConverter.ToString prints the bytes as hyphen-separated hex, so the loopback of {
		/// 0x01, 0x02, 0x03 } shows as 01-02-03.
		/// </summary>
		public void NavbusDataIn(byte[] data) { Console.WriteLine("listener: NavbusDataIn " + BitConverter.ToString(data)); }
		public void NavbusInfoData(byte[] data) { Console.WriteLine("listener: NavbusInfoData " + BitConverter.ToString(data)); }
	}

	public class Program
	{
		public static int Main(string[] args)
		{
			IDictionary properties = new Hashtable();
			// Port 0 lets the system pick a free port. A first argument that is not an integer
			// makes int.Parse throw before any channel exists.
			properties["port"] = args.Length > 0 ? int.Parse(args[0]) : 0;
			properties["bindTo"] = "127.0.0.1";
			// machineName sets the host written into the URLs the channel publishes, so the URL
			// read back below points at loopback.
			properties["machineName"] = "127.0.0.1";
			BinaryServerFormatterSinkProvider server = new BinaryServerFormatterSinkProvider();
			// The Full filter level lets the server side deserialize object references sent as
			// arguments. AddControlListener and AddNavbusListener need this to receive the
			// listener, and at the default Low level those calls fail.
			server.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
			TcpChannel channel = new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), server);
			ChannelServices.RegisterChannel(channel, false);
			RemotingServices.Marshal(new CipControllerStandIn(), "CipController", typeof(ICipController));
			// The URL is read back from the channel because with port 0 only the channel knows
			// which port it actually bound.
			string url = channel.GetUrlsForUri("CipController")[0];
			Console.WriteLine("controller at " + url);

			// GetObject builds a transparent proxy without contacting the server. Every later call
			// on controller crosses the TCP channel, even though the object lives in this process.
			ICipController controller = (ICipController)Activator.GetObject(typeof(ICipController), url);
			PrintingListener listener = new PrintingListener();
			// Listeners are added before the setters below because CipControllerStandIn calls them
			// back from SetScreenBacklightLevel, SetTouchScreenEnabled and NavbusDataOut. If they
			// were added later, those callback lines would not print.
			controller.AddControlListener(listener);
			controller.AddNavbusListener(listener);
			controller.Start();
			Console.WriteLine("running: " + controller.IsRunning);

			// With a listener registered, this prints "listener: Brightness 80" before the
			// getter's line reads 80 back.
			controller.SetScreenBacklightLevel(80);
			Console.WriteLine("screen backlight: " + controller.GetScreenBacklightLevel());
			Console.Write("temperature:\r\n" + controller.GetTemperature());
			Voltage voltage = controller.GetVoltage();
			Console.WriteLine("voltage: 3.3V={0} 5V={1} 9V={2} in={3}", voltage.V33, voltage.V5, voltage.V9, voltage.Vin);

			KeyBeepType[][] mask = new KeyBeepType[][] { new KeyBeepType[] { KeyBeepType.NormalBeep, KeyBeepType.NoBeep, KeyBeepType.ErrorBeep }, new KeyBeepType[] { KeyBeepType.NormalBeep } };
			controller.SetKeyBeepMaskConfig(mask);
			// Prints NormalBeep,NoBeep,ErrorBeep and then NormalBeep, because the jagged rows keep
			// their own lengths. GetKeyBeepMaskConfig returns null until a mask is set, and
			// foreach over null throws, so the set must come first.
			foreach(KeyBeepType[] row in controller.GetKeyBeepMaskConfig())
				Console.WriteLine("key beep mask row: " + string.Join(",", Array.ConvertAll(row, delegate(KeyBeepType beep) { return beep.ToString(); })));

			// CipControllerStandIn holds two displays. Display 0 is switched and Off comes back,
			// while 9 is out of range and returns Error without changing anything.
			Console.WriteLine("display 0: " + controller.SetDisplayPowerState(0, DisplayPowerState.Off));
			Console.WriteLine("display 9: " + controller.SetDisplayPowerState(9, DisplayPowerState.On));
			controller.SetTouchScreenEnabled(true);
			Console.WriteLine("touch screen: " + controller.GetTouchScreenEnabled());
			// CipControllerStandIn loops the bytes back to every navbus listener, so this prints a
			// NavbusDataIn line.
			controller.NavbusDataOut(new byte[] { 0x01, 0x02, 0x03 });

			// Removal is matched against the controller's listener lists. RemotingTests shows that
			// a removed listener gets no further callbacks.
			controller.RemoveNavbusListener(listener);
			controller.RemoveControlListener(listener);
			controller.Stop();
			Console.WriteLine("running: " + controller.IsRunning);
			// Unregistering stops the channel listening and releases its port.
			ChannelServices.UnregisterChannel(channel);
			return 0;
		}
	}
}
