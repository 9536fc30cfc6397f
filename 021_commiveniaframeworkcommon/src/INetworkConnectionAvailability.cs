/*
 * Describes a source of network availability: a settable online flag, plus an event whose handlers
 * receive the new online state as a bool.
 */
namespace com.mivenia.framework.common
{
    public delegate void OnlineStateChanged(bool bIsOnline);

    public interface INetworkConnectionAvailability
    {
        bool IsOnline { get; set; }

        event OnlineStateChanged OnlineStateChangedEvent;
    }
}
