/*
 * Lists the beep kinds a key can give, and key beep masks are built from these.
 */
namespace Torrimex.Cip.RemotingInterfaces
{
    public enum KeyBeepType
    {
        NoBeep,
        NormalBeep,
        ErrorBeep
    }
}
