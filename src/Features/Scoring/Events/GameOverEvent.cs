namespace Swarm.Logic.Features.Scoring.Events {

    /// <summary>
    /// GameOver is raised first; ScoreSystem then responds with either Victory or Defeat.
    /// </summary>
    public enum GameOverEvent {

        GameOver,

        /// <summary>
        /// Current score >= required score.
        /// </summary>
        Victory,

        /// <summary>
        /// Current score &lt; required score.
        /// </summary>
        Defeat
    }
}
