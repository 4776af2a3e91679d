namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Events;
    using GooglePlayGames.BasicApi.Multiplayer;
    using GooglePlayGames.BasicApi.SavedGame;
    using UnityEngine;

    /// <summary>
    /// A callback to encrypt and decrypt the provided data.  This
    /// can be used to provide at rest encryption of save data or multiplayer
    /// payloads.  If encrypt is true, the the data is encrypted.  If it is
    /// false, the data is being decrypted.
    /// </summary>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);

    /// <summary>
    /// A callback to inform the game that an invitation is being received from
    /// <code> invitation.Inviter.DisplayName </code>. If shouldAutoAccept
    /// is <code> true </code>the game should immediately accept the invitation
    /// by calling <see cref="RealTime.AcceptInvitation" />.
    /// </summary>
    /// <param name="invitation">Invitation.</param>
    /// <param name="shouldAutoAccept">If set to <c>true</c> should automatically accept.</param>
    public delegate void InvitationReceivedDelegate(
        GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
        bool shouldAutoAccept);
}
