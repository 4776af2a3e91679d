namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// A delegate that is called when a match event occurs, or the game should respond
    /// to a match.  This could be due to an invitation or if the game is responding to
    /// an invitation notification (via the bell).
    /// </summary>
    /// <param name="match">Match.</param>
    /// <param name="shouldAutoLaunch">If set to <c>true</c> the
    /// game should automatically start the match.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
