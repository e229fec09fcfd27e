/*
 * Payload of the collision-enter event. LethalSystem and ScoreSystem treat FirstEntity as the
 * entity affected and SecondEntity as the lethal or goal entity.
 */
namespace Swarm.Logic.Features.Physics.Events {

    public class EntityCollisionEnterData {

        #region Public Properties

        public int FirstEntity { get; set; }

        public int SecondEntity { get; set; }

        #endregion

        #region Public Methods and Operators

        public override string ToString() {
            return string.Format("FirstEntity: {0}, SecondEntity: {1}", this.FirstEntity, this.SecondEntity);
        }

        #endregion
    }
}
