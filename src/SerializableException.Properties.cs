using System;
using System.Runtime.Serialization;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// SerializableException serializes and remotes exceptions between applications.
	/// </summary>
	public partial class SerializableException
	{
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

		/// <summary>
		/// These hide the Exception members of the same name, so code holding a plain Exception
		/// reference sees the base values.
		/// </summary>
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
	}
}
