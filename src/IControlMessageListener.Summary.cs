namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Called back from the controller process, so implementations must be remotable.
	/// </summary>
	public partial interface IControlMessageListener
	{
	}
}
