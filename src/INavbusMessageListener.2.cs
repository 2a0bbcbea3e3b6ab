namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Receives raw instrument bus bytes pushed from the controller.
	/// </summary>
	public interface INavbusMessageListener
	{
		void NavbusDataIn(byte[] data);
		void NavbusInfoData(byte[] data);
	}
}
