/*
 * Checks the contract's serializable values and SerializableException without a channel. RoundTrip
 * pushes a value through BinaryFormatter and back, as remoting does for by-value arguments and
 * results. The tests cover field survival of the value types, the enums' storage type and numbers,
 * and Temperature's text format. They also cover how ConvertException chooses between passing an
 * exception through and wrapping it, and whether a wrapped chain survives serialization.
 * NotSerializableException has no Serializable attribute, so it is the case ConvertException must
 * wrap.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Torrimex.Cip.RemotingInterfaces;
using Xunit;

namespace Torrimex.Cip.RemotingInterfaces.Tests
{
	public class NotSerializableException : Exception
	{
		public NotSerializableException(string message, Exception inner) : base(message, inner) { }
	}

	public class ValueTests
	{
		static T RoundTrip<T>(T value)
		{
			// Rewinding the stream to position 0 before Deserialize is required. Otherwise the
			// formatter would start reading at the end of the written data and fail.
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			formatter.Serialize(stream, value);
			stream.Position = 0;
			return (T)formatter.Deserialize(stream);
		}

		[Fact]
		public void ValueTypesKeepTheirFields()
		{
			Temperature temperature = new Temperature();
			temperature.PsuTemperature = 45;
			temperature.LcdTemperature = -3;
			Voltage voltage = new Voltage();
			voltage.V33 = 1;
			voltage.V5 = 2;
			voltage.V9 = 3;
			voltage.Vin = 4;
			ExternalAlarmStatus alarm = new ExternalAlarmStatus();
			// Only IsTripped is set, so the round trip can show that IsSet is a separate field
			// that stays false.
			alarm.IsTripped = true;
			NavbusInfoData info = new NavbusInfoData();
			info.PCRingAddress = 1;
			info.PCBacklightZone = 2;
			info.MaxBusAddress = 3;
			info.BacklightZone1And2 = 4;
			info.BacklightZone3And4 = 5;
			info.Status = 6;
			// Assigning fields on elements of a fresh array works only because KeypadDescriptor is
			// a value type. Element 0 stays default, so both a filled entry and an empty entry are
			// round-tripped.
			KeypadDescriptor[] keypads = new KeypadDescriptor[2];
			keypads[1].DeviceType = "KP";
			keypads[1].FirmwareVersion = "2.1";

			Temperature temperatureCopy = RoundTrip(temperature);
			Assert.Equal(new int[] { 45, -3 }, new int[] { temperatureCopy.PsuTemperature, temperatureCopy.LcdTemperature });
			Voltage voltageCopy = RoundTrip(voltage);
			Assert.Equal(new int[] { 1, 2, 3, 4 }, new int[] { voltageCopy.V33, voltageCopy.V5, voltageCopy.V9, voltageCopy.Vin });
			ExternalAlarmStatus alarmCopy = RoundTrip(alarm);
			Assert.False(alarmCopy.IsSet);
			Assert.True(alarmCopy.IsTripped);
			NavbusInfoData infoCopy = RoundTrip(info);
			Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, new byte[] { infoCopy.PCRingAddress, infoCopy.PCBacklightZone, infoCopy.MaxBusAddress, infoCopy.BacklightZone1And2, infoCopy.BacklightZone3And4, infoCopy.Status });
			Assert.Equal(keypads, RoundTrip(keypads));

			// DisplayPowerState is stored as a byte, and the KeyBeepType values 0, 1 and 2 are
			// fixed, so both must keep their sizes and numbers.
			Assert.Equal(typeof(byte), Enum.GetUnderlyingType(typeof(DisplayPowerState)));
			Assert.Equal(new int[] { 0, 1, 2 }, new int[] { (int)KeyBeepType.NoBeep, (int)KeyBeepType.NormalBeep, (int)KeyBeepType.ErrorBeep });
		}

		[Fact]
		public void TemperaturePrintsEachReadingOnACrlfLine()
		{
			Temperature temperature = new Temperature();
			temperature.PsuTemperature = 50;
			temperature.LcdTemperature = 38;
			// Each reading ends with CRLF, including the last one, which is why callers print it
			// with Write.
			Assert.Equal("PSU:50\r\nLCD:38\r\n", temperature.ToString());
		}

		[Fact]
		public void ConvertExceptionPassesSerializableAndWrapsTheRest()
		{
			Exception serializable = new InvalidOperationException("kept", new ArgumentException("inner"));
			// A serializable exception with a serializable inner exception is returned as the same
			// instance, not a copy.
			Assert.Same(serializable, SerializableException.ConvertException(serializable));

			Exception thrown = null;
			try
			{
				// The exception is thrown and caught so that Source and StackTrace are filled; an
				// exception that was never thrown has a null StackTrace.
				throw new NotSerializableException("outer", new ArgumentException("inner"));
			}
			catch(Exception e)
			{
				thrown = e;
			}
			SerializableException wrapped = Assert.IsType<SerializableException>(SerializableException.ConvertException(thrown));
			Assert.Equal(thrown.Source, wrapped.Source);
			Assert.Equal("outer", wrapped.Message);
			// TypeName keeps the full name of the original type, because the wrapper's own type
			// replaces it.
			Assert.Equal(typeof(NotSerializableException).FullName, wrapped.TypeName);
			Assert.Equal(thrown.StackTrace, wrapped.StackTrace);
			Assert.Contains("ConvertExceptionPassesSerializableAndWrapsTheRest", wrapped.StackTrace);
			// The inner ArgumentException is also turned into a SerializableException, and the
			// chain ends with null.
			Assert.Equal("inner", wrapped.InnerException.Message);
			Assert.Equal(typeof(ArgumentException).FullName, wrapped.InnerException.TypeName);
			Assert.Null(wrapped.InnerException.InnerException);

			Exception mixed = new InvalidOperationException("mixed", thrown);
			// The outer exception is serializable but its inner one is not, so the whole chain is
			// wrapped. After a round trip, the inner message "outer" is still there.
			Assert.Equal("outer", Assert.IsType<SerializableException>(RoundTrip(SerializableException.ConvertException(mixed))).InnerException.Message);
		}

		[Fact]
		public void SerializableExceptionSurvivesBinaryFormatter()
		{
			// Built from a plain Exception, the wrapper takes the message and the type name
			// "System.Exception". Source and StackTrace are set by hand to check that they survive
			// the round trip.
			SerializableException wrapped = new SerializableException(new Exception("outer", new Exception("inner")));
			wrapped.Source = "source";
			wrapped.StackTrace = "stack";
			SerializableException copy = RoundTrip(wrapped);
			Assert.Equal(new string[] { "source", "outer", "System.Exception", "stack" }, new string[] { copy.Source, copy.Message, copy.TypeName, copy.StackTrace });
			Assert.Equal("inner", copy.InnerException.Message);
			Assert.Null(copy.InnerException.InnerException);

			// A single exception with no inner exception round-trips with a null InnerException.
			Assert.Null(RoundTrip(new SerializableException(new Exception("alone"))).InnerException);
		}
	}
}
