/*
 * Lets an exception cross a remoting boundary even when its own type is not serializable.
 * ConvertException returns a serializable exception unchanged and wraps any other in a copy
 * holding its source, message, full type name and stack trace. GetObjectData writes these values
 * by name and the two-argument constructor reads them back under the same names, so both must stay
 * in step.
 */
using System;
using System.Runtime.Serialization;

namespace Torrimex.Cip.RemotingInterfaces
{
	[Serializable]
	public class SerializableException : Exception, ISerializable
	{
		/// <summary>
		/// These hide the Exception members of the same name, so code holding a plain Exception
		/// reference sees the base values.
		/// </summary>
		public string TypeName { get { return _TypeName; } set { _TypeName = value; } }
		public string Message { get { return _Message; } set { _Message = value; } }
		public string StackTrace { get { return _StackTrace; } set { _StackTrace = value; } }
		public SerializableException InnerException { get { return _InnerException; } set { _InnerException = value; } }
		private string _TypeName;
		private string _Message;
		private string _StackTrace;
		private SerializableException _InnerException;

		public static Exception ConvertException(Exception e)
		{
			// Only the outer type is checked, so a serializable exception keeps its inner
			// exceptions as they are.
			if(e.GetType().IsSerializable)
				return e;
			else
				return new SerializableException(e);
		}

		public SerializableException (Exception e)
		{
			Source = e.Source;
			Message = e.Message;
			TypeName = e.GetType().FullName;
			StackTrace = e.StackTrace;
			// This recursion copies the whole chain, so an exception with one inner exception
			// yields two linked wrappers.
			if(e.InnerException != null)
				InnerException = new SerializableException(e.InnerException);
		}

		public SerializableException(SerializationInfo info, StreamingContext context)
		{
			Source = info.GetString("Source");
			Message = info.GetString("Message");
			TypeName = info.GetString("TypeName");
			StackTrace = info.GetString("StackTrace");

			InnerException = info.GetValue("InnerException", typeof(SerializableException)) as SerializableException;
			
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Source", Source);
			info.AddValue("Message", Message);
			info.AddValue("TypeName", TypeName);
			info.AddValue("StackTrace", StackTrace);
			info.AddValue("InnerException", InnerException);
		}
	}
}
