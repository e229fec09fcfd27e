/*
 * Payload of LevelChanged, which LevelProgressSystem builds from a level entity's index and hint
 * components.
 */
namespace Swarm.Logic.Features.Progress.Events {

    public class LevelChangedData {

        #region Public Properties

        public string LevelHint { get; set; }

        public int LevelIndex { get; set; }

        #endregion

        #region Public Methods and Operators

        public override string ToString() {
            return string.Format("LevelIndex: {0}, LevelHint: {1}", this.LevelIndex, this.LevelHint);
        }

        #endregion
    }
}
