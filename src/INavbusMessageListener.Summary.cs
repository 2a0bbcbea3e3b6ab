namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Receives raw instrument bus bytes pushed from the controller.
	/// </summary>
	public partial interface INavbusMessageListener
	{
	}
}
