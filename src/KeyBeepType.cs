/*
 * Lists the beep kinds a key can give, and key beep masks are built from these.
 */
namespace Torrimex.Cip.RemotingInterfaces
{
    /// <summary>
    /// The numbers are fixed explicitly, so the stored values stay stable.
    /// </summary>
    public enum KeyBeepType
    {
        NoBeep = 0,
        NormalBeep = 1,
        ErrorBeep = 2,
    }
}
