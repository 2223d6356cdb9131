/// <summary>
/// Status and option values for real-time rooms, snapshot conflicts, toast placement and turn-based
/// matches. The room status and conflict policy members have explicit numbers that don't follow
/// declaration order, so their integer values stay fixed however the members are listed.
/// </summary>
public enum GPGRoomUpdateStatus
{
    STATUS_OK = 0,
    STATUS_CLIENT_RECONNECT_REQUIRED = 2,
    STATUS_REAL_TIME_CONNECTION_FAILED = 7000,
    STATUS_MULTIPLAYER_DISABLED = 6003,
    STATUS_INTERNAL_ERROR = 1,
    STATUS_IOS_DOESNT_HAVE_THIS = 666
}

public enum GPGSnapshotConflictPolicy
{
    LastKnownGood = 2,
    MostRecentlyModified = 3
}

public enum GPGToastPlacement
{
    Top,
    Bottom,
    Center
}

public enum GPGTurnBasedMatchStatus
{
    AutoMatching,
    Active,
    Complete,
    Canceled,
    Expired,
    Deleted
}

public enum GPGTurnBasedParticipantResultStatus
{
    Win,
    Loss,
    Tie,
    None,
    Disconnect,
    Disagreed
}

public enum GPGTurnBasedParticipantStatus
{
    /// <summary>
    /// Because Unknown is -1, the implicit values after it start at 0: NotInvited is 0, Invited 1,
    /// and so on up to Unresponsive at 6.
    /// </summary>
    Unknown = -1,
    NotInvited,
    Invited,
    Joined,
    Declined,
    Left,
    Finished,
    Unresponsive
}

public enum GPGTurnBasedUserMatchStatus
{
    Invited,
    AwaitingTurn,
    YourTurn,
    MatchCompleted
}
