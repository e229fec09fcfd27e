namespace Swarm.Logic.Features.Lethal.Events {

    /// <summary>
    /// Events raised by LethalSystem.
    /// </summary>
    public enum LethalEvent {

        /// <summary>
        /// First argument is entity id of killed entity. Second argument is entity id of instigator.
        /// </summary>
        EntityKilled,

    }
}
