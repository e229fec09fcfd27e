/*
 * Payload of ObjectiveChanged; ScoreSystem sets RequiredScore when an entity carrying a level
 * objective initializes.
 */
namespace Swarm.Logic.Features.Scoring.Events {

    public class ObjectiveChangedData {

        #region Public Properties

        public int RequiredScore { get; set; }

        #endregion

        #region Public Methods and Operators

        public override string ToString() {
            return string.Format("RequiredScore: {0}", this.RequiredScore);
        }

        #endregion
    }
}
