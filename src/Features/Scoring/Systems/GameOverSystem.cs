/*
 * Counts the live scorable entities and ends the round when the last one leaves. Each initialized
 * entity with ScorableComponent raises the count, each removed one lowers it, and every real
 * change queues ScorableEntityCountChanged. A drop to zero or below queues GameOver, which
 * ScoreSystem turns into Victory or Defeat.
 */
using Slash.ECS.Events;
using Slash.ECS.Systems;
using Swarm.Logic.Components;
using Swarm.Logic.Features.Scoring.Events;

namespace Swarm.Logic.Features.Scoring.Systems {

    [GameSystem]
    public class GameOverSystem : GameSystem {
        #region Fields

        private int scorableCount;

        #endregion

        #region Properties

        private int ScorableCount {
            get {
                return this.scorableCount;
            }

            set {
                // Assigning the current value queues nothing, so listeners hear only real changes.
                if (this.scorableCount == value) {
                    return;
                }

                this.scorableCount = value;
                
                this.EventManager.QueueEvent(ScoreEvent.ScorableEntityCountChanged,
                    new ScorableEntityCountChangedData() { ScorableEntityCount = this.scorableCount});
            }
        }

        #endregion

        #region Public Methods and Operators

        public override void Init(Slash.Collections.AttributeTables.IAttributeTable configuration) {
            base.Init(configuration);

            this.EventManager.RegisterListener(FrameworkEvent.EntityInitialized, this.OnEntityInitialized);
            this.EventManager.RegisterListener(FrameworkEvent.EntityRemoved, this.OnEntityRemoved);
        }

        #endregion

        #region Methods

        private void OnEntityInitialized(GameEvent e) {
            var entityId = (int) e.EventData;
            var scorable = this.EntityManager.GetComponent<ScorableComponent>(entityId);

            if (scorable != null) {
                this.ScorableCount++;
            }
        }

        private void OnEntityRemoved(GameEvent e) {
            var entityId = (int) e.EventData;
            // A removed entity lowers the count only if its ScorableComponent can still be fetched
            // here.
            var scorable = this.EntityManager.GetComponent<ScorableComponent>(entityId);

            if (scorable != null) {
                this.ScorableCount--;

                // With two scorables, the second removal brings the count from 1 to 0 and queues
                // GameOver; the <= test also fires if the count has gone below zero.
                if (this.ScorableCount <= 0) {
                    this.EventManager.QueueEvent(GameOverEvent.GameOver);
                }
            }
        }

        #endregion
    }
}
