using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Start and Stop bracket the controller's running state, which IsRunning reports.
	/// </summary>
	public interface IController : IDisposable
	{
		void Start();
		void Stop();
		bool IsRunning
		{
			get;
		}
	}
}
