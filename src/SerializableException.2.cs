using System;
using System.Runtime.Serialization;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// SerializableException serializes and remotes exceptions between applications.
	/// </summary>
	[Serializable]
	public class SerializableException : Exception, ISerializable
	{
		string _TypeName;
		string _Message;
		string _StackTrace;
		SerializableException _InnerException;

		/// <summary>
		/// Serializable exceptions pass through unchanged; any other type is flattened so the
		/// remoting channel can carry it.
		/// </summary>
		public static Exception ConvertException(Exception e)
		{
			if(e.GetType().IsSerializable)
				return e;
			return new SerializableException(e);
		}

		public string TypeName
		{
			get
			{
				return _TypeName;
			}

			set
			{
				_TypeName = value;
			}
		}

		public new string Message
		{
			get
			{
				return _Message;
			}

			set
			{
				_Message = value;
			}
		}

		public new string StackTrace
		{
			get
			{
				return _StackTrace;
			}

			set
			{
				_StackTrace = value;
			}
		}

		/// <summary>
		/// Gets or sets inner exception.
		/// </summary>
		/// <value>Inner exception in serializable format.</value>
		public new SerializableException InnerException
		{
			get
			{
				return _InnerException;
			}
			
			set
			{
				_InnerException = value;
			}
		}

		/// <summary>
		/// Copies the source, message, type name and stack trace, then wraps the inner exceptions
		/// recursively, so the whole chain survives a crossing.
		/// </summary>
		public SerializableException(Exception e)
		{
			Source = e.Source;
			Message = e.Message;
			TypeName = e.GetType().FullName;
			StackTrace = e.StackTrace;
			if (e.InnerException != null)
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
