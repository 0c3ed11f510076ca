using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;


namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Invitation received delegate.Used to notify the listener about an incoming invitation.
    /// </summary>
    /// <param name="invitation">The received invitation.</param>
    /// <param name="shouldAutoAccept">Whether the delivery mechanism recommends auto
    /// accepting this invitation: for instance, an OS that displays a notification for an
    /// invitation might pass false for autoAccept, since the user already explicitly accepted
    /// the invitation by tapping on the notification.</param>
    public delegate void InvitationReceivedDelegate(Multiplayer.Invitation invitation,
                                                    bool shouldAutoAccept);
}
