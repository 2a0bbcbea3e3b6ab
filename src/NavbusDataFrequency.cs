/*
 * Lists the rates that NavbusSetDataFrequency accepts for a bus message type, from never to once a
 * second.
 */
namespace Torrimex.Cip.RemotingInterfaces
{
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
