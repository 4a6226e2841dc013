/*
 * Player states start at one, so a default-initialized value matches no member.
 */
namespace DalsaRel {

public enum MediaPlayerState {
    Idle = 1,
    Initialized = 2,
    Prepared = 3,
    Started = 4,
    Paused = 5,
    Stopped = 6,
    Completed = 7,
    Preparing = 8,
    End = 9,
    Error = 10
}

}
