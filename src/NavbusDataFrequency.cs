/*
 * Lists the rates that NavbusSetDataFrequency accepts for a bus message type, from never to once a
 * second.
 */
namespace Torrimex.Cip.RemotingInterfaces
{
    /// <summary>
    /// Never stops the output, and EveryTime sends on every update.
    /// </summary>
    public enum NavbusDataFrequency
    {
    	Never,
	    EveryTime,
	    Every100Msec,
	    Every250Msec,
	    Every500Msec,
	    Every1Sec
    };
}
