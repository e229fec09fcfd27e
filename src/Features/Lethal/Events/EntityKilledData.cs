/*
 * Payload of the EntityKilled event, queued by LethalSystem with the removed entity and the lethal
 * entity that removed it.
 */
namespace Swarm.Logic.Features.Lethal.Events {

    public class EntityKilledData {

        #region Public Properties
        
        public int EntityId { get; set; }

        public int Instigator { get; set; }

        #endregion

        #region Public Methods and Operators

        public override string ToString() {
            return string.Format("EntityId: {0}, Instigator: {1}", this.EntityId, this.Instigator);
        }

        #endregion
    }
}
