namespace Swarm.Logic.Features.Progress.Events {

    /// <summary>
    /// Events raised by LevelProgressSystem.
    /// </summary>
    public enum ProgressEvent {

        LevelChanged,

        /// <summary>
        /// Argument: Level index
        /// </summary>
        LevelUnlocked
    }
}
