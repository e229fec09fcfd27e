/*
 * Payload of LevelUnlocked; after a victory LevelProgressSystem sets it to the current level plus
 * one.
 */
namespace Swarm.Logic.Features.Progress.Events {

    public class LevelUnlockedData {

        #region Public Properties

        public int LevelIndex { get; set; }

        #endregion

        #region Public Methods and Operators

        public override string ToString() {
            return string.Format("LevelIndex: {0}", this.LevelIndex);
        }

        #endregion
    }

}
