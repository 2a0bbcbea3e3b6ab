/*
 * Lets an exception cross a remoting boundary even when its own type is not serializable.
 * ConvertException returns an exception unchanged when it and its inner exceptions are serializable
 * and wraps any other in a copy holding its source, message, full type name and stack trace.
 * GetObjectData writes these values by name and the two-argument constructor reads them back under
 * the same names, so both must stay in step.
 */
using System;
using System.Runtime.Serialization;

namespace Torrimex.Cip.RemotingInterfaces
{
	[Serializable]
	public partial class SerializableException : Exception, ISerializable
	{
		private string _TypeName;
		private string _Message;
		private string _StackTrace;
		private SerializableException _InnerException;

		/// <summary>
		/// Serializable exceptions with serializable inner exceptions pass through unchanged; any
		/// other is flattened so the remoting channel can carry it.
		/// </summary>
		public static Exception ConvertException(Exception e)
		{
			// The inner exceptions are checked too, so one that is not serializable gets the
			// whole chain wrapped.
			if(e.GetType().IsSerializable && (e.InnerException == null || ConvertException(e.InnerException) == e.InnerException))
				return e;
			else
				return new SerializableException(e);
		}

		/// <summary>
		/// Copies the source, message, type name and stack trace, then wraps the inner exceptions
		/// recursively, so the whole chain survives a crossing.
		/// </summary>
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

		/// <summary>
		/// Keys must match those written in GetObjectData; a missing inner exception comes back as
		/// null.
		/// </summary>
		public SerializableException(SerializationInfo info, StreamingContext context)
		{
			Source = info.GetString("Source");
			Message = info.GetString("Message");
			TypeName = info.GetString("TypeName");
			StackTrace = info.GetString("StackTrace");

			InnerException = info.GetValue("InnerException", typeof(SerializableException)) as SerializableException;
			
		}

		/// <summary>
		/// Adding or renaming a key here needs the same change in the deserializing constructor.
		/// </summary>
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
