/*
 * Payload of ScoreChanged; ScoreSystem sends the running total after each scoring collision, not
 * the points just added.
 */
namespace Swarm.Logic.Features.Scoring.Events {

    public class ScoreChangedData {

        #region Public Properties

        public int NewScore { get; set; }

        #endregion

        #region Public Methods and Operators

        public override string ToString() {
            return string.Format("NewScore: {0}", this.NewScore);
        }

        #endregion
    }
}
