/*
 * Payload of ScorableEntityCountChanged; GameOverSystem queues it with the new count each time its
 * tally of scorable entities changes.
 */
namespace Swarm.Logic.Features.Scoring.Events {

    public class ScorableEntityCountChangedData {

        #region Public Properties

        public int ScorableEntityCount { get; set; }

        #endregion

        #region Public Methods and Operators

        public override string ToString() {
            return string.Format("ScorableEntityCount: {0}", this.ScorableEntityCount);
        }

        #endregion
    }
}
