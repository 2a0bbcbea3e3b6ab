using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Basic controller interface
	/// </summary>
	public partial interface IController : IDisposable
	{ 
		/// <summary>
		/// Start the controller.
		/// </summary>
		void Start();

		/// <summary>
		/// Stop the controller
		/// </summary>
		void Stop();

		/// <summary>
		/// Whether the Controller is Currently running
		/// </summary>
		bool IsRunning { get;}
	}
}
