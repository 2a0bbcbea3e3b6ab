/*
 * Callback contract for objects passed to AddNavbusListener, where both incoming bus data and info
 * data arrive as raw byte arrays.
 */
namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Received notifications via this interface will always be made from a thread other than the main thread.
	/// </summary>
	public partial interface INavbusMessageListener
	{
		// messages sent by Navbus Controller
		void NavbusDataIn(byte[] data);
		void NavbusInfoData( byte[] data);
	}
}
