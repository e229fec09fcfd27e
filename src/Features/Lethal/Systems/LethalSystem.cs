/*
 * Removes entities that run into lethal ones. On each collision-enter event it checks whether the
 * second entity carries LethalComponent; if so, it removes the first entity and queues
 * EntityKilled naming both. A collision counts only when the lethal entity is the second one, so a
 * lethal entity reported first kills nothing.
 */
using Slash.ECS.Events;
using Slash.ECS.Systems;
using Swarm.Logic.Components;
using Swarm.Logic.Features.Lethal.Events;
using Swarm.Logic.Features.Physics.Events;

namespace Swarm.Logic.Features.Lethal.Systems {

    [GameSystem]
    public class LethalSystem : GameSystem {

        #region Public Methods and Operators

        public override void Init(Slash.Collections.AttributeTables.IAttributeTable configuration) {
            base.Init(configuration);

            this.EventManager.RegisterListener(PhysicsEvent.EntityCollisionEnter, this.OnEntityCollisionEnter);
        }

        #endregion

        #region Methods

        private void OnEntityCollisionEnter(GameEvent e) {
            // The cast expects this event to carry EntityCollisionEnterData.
            var data = (EntityCollisionEnterData) e.EventData;

            var lethal = this.EntityManager.GetComponent<LethalComponent>(data.SecondEntity);

            if (lethal != null) {
                this.EntityManager.RemoveEntity(data.FirstEntity);

                this.EventManager.QueueEvent(LethalEvent.EntityKilled, new EntityKilledData() {
                    EntityId = data.FirstEntity,
                    Instigator = data.SecondEntity
                });
            }
        }

        #endregion
    }
}
