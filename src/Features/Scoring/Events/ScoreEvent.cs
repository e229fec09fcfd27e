/*
 * Event keys that ScoreSystem and GameOverSystem queue when score-related values change.
 */
namespace Swarm.Logic.Features.Scoring.Events {

    public enum ScoreEvent {

        ScoreChanged,

        ScorableEntityCountChanged,

        ObjectiveChanged
    }
}
