namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Start and Stop bracket the controller's running state, which IsRunning reports.
	/// </summary>
	public partial interface IController
	{
	}
}
