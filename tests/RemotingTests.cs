/*
 * Checks, over a real TCP remoting channel on loopback, that the ICipController contract works
 * through a transparent proxy. Getter results come back as copies, listener callbacks reach a
 * remote listener until it is removed, and jagged arrays and out parameters cross intact.
 * RecordingListener logs the three callbacks the test triggers, in call order. The single test
 * registers a channel, publishes a CipControllerStandIn and unregisters the channel in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using Torrimex.Cip.RemotingInterfaces;
using Torrimex.Cip.RemotingInterfaces.Stubs;
using Xunit;

namespace Torrimex.Cip.RemotingInterfaces.Tests
{
	/// <summary>
	/// Records only Brightness, TouchScreenStatus and NavbusDataIn, so Received holds exactly those
	/// events and nothing from the empty handlers.
	/// </summary>
	public class RecordingListener : MarshalByRefObject, IControlMessageListener, INavbusMessageListener
	{
		public List<string> Received = new List<string>();

		public void Brightness(int brightness) { Received.Add("Brightness " + brightness); }
		public void Temperature(Temperature temperature) { }
		public void BacklightShutdown(bool isOn) { }
		public void ExternalAlarmStatus() { }
		public void NeedsCalibration() { }
		public void VoltageLow() { }
		public void TouchScreenStatus(bool enabled) { Received.Add("TouchScreenStatus " + enabled); }
		public void PowerKeyPressed(int millisecondsUntilShutdown, int millisecondsKeyPressed) { }
		public void PowerKeyReleased(int millisecondsKeyPressed) { }
		public void NavbusDataIn(byte[] data) { Received.Add("NavbusDataIn " + BitConverter.ToString(data)); }
		public void NavbusInfoData(byte[] data) { }
	}

	public class RemotingTests
	{
		[Fact]
		public void ContractCrossesATcpChannel()
		{
			IDictionary properties = new Hashtable();
			// Port 0 takes a free port so the test cannot clash with one already in use.
			properties["port"] = 0;
			properties["bindTo"] = "127.0.0.1";
			properties["machineName"] = "127.0.0.1";
			BinaryServerFormatterSinkProvider server = new BinaryServerFormatterSinkProvider();
			// Full is needed so the listener, passed as an argument, can be deserialized as a
			// remote reference.
			server.TypeFilterLevel = TypeFilterLevel.Full;
			TcpChannel channel = new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), server);
			ChannelServices.RegisterChannel(channel, false);
			// The finally block frees the channel even when an assert fails. Without it, a later
			// registration of another channel under the same default name would throw.
			try
			{
				RemotingServices.Marshal(new CipControllerStandIn(), "CipController", typeof(ICipController));
				ICipController controller = (ICipController)Activator.GetObject(typeof(ICipController), channel.GetUrlsForUri("CipController")[0]);
				// Confirms that the calls below really go through remoting and are not direct
				// in-process calls.
				Assert.True(RemotingServices.IsTransparentProxy(controller));

				Temperature temperature = controller.GetTemperature();
				temperature.PsuTemperature = -1;
				// Temperature comes back by value. Writing -1 into the local copy leaves the
				// controller's 41 unchanged.
				Assert.NotEqual(-1, controller.GetTemperature().PsuTemperature);

				RecordingListener listener = new RecordingListener();
				controller.AddControlListener(listener);
				controller.AddNavbusListener(listener);
				controller.SetScreenBacklightLevel(70);
				controller.NavbusDataOut(new byte[] { 1, 2, 3 });
				controller.RemoveControlListener(listener);
				// This happens after the control listener is removed, so no TouchScreenStatus
				// entry is expected. Only the Brightness and loopback entries remain, in call
				// order.
				controller.SetTouchScreenEnabled(true);
				Assert.Equal(new string[] { "Brightness 70", "NavbusDataIn 01-02-03" }, listener.Received.ToArray());

				KeyBeepType[][] mask = new KeyBeepType[][] { new KeyBeepType[] { KeyBeepType.ErrorBeep, KeyBeepType.NoBeep }, new KeyBeepType[] { KeyBeepType.NormalBeep } };
				controller.SetKeyBeepMaskConfig(mask);
				// The mask returned is a deserialized copy, and Assert.Equal compares the rows
				// element by element rather than by reference.
				Assert.Equal(mask, controller.GetKeyBeepMaskConfig());

				byte normalLength, errorLength;
				ushort normalFrequency, errorFrequency;
				controller.SetKeyBeepConfig(10, 2000, 30, 400);
				controller.GetKeyBeepConfig(out normalLength, out normalFrequency, out errorLength, out errorFrequency);
				// The byte and ushort out values are widened to int so all four can be checked in
				// one array.
				Assert.Equal(new int[] { 10, 2000, 30, 400 }, new int[] { normalLength, normalFrequency, errorLength, errorFrequency });
			}
			finally
			{
				ChannelServices.UnregisterChannel(channel);
			}
		}
	}
}
