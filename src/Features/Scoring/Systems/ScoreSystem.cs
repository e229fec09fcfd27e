/*
 * Keeps the round's score and decides the outcome. When a scorable first entity collides with a
 * goal second entity, its points are added, ScoreChanged is queued with the total and the scorer
 * is removed. The latest initialized entity with LevelObjectiveComponent becomes the objective and
 * is announced with ObjectiveChanged; removing that entity forgets it. On GameOver the score is
 * compared with the objective's requirement.
 */
using Slash.ECS.Events;
using Slash.ECS.Systems;
using Swarm.Logic.Components;
using Swarm.Logic.Features.Physics.Events;
using Swarm.Logic.Features.Scoring.Events;

namespace Swarm.Logic.Features.Scoring.Systems {

    [GameSystem]
    public class ScoreSystem : GameSystem {
        #region Fields

        /// <summary>
        /// Null until an objective entity initializes and again after that entity is removed; only
        /// one is held, so a later objective replaces an earlier one.
        /// </summary>
        private LevelObjective objective;

        /// <summary>
        /// Running total of points; only OnEntityCollisionEnter changes it.
        /// </summary>
        private int score;

        #endregion

        #region Public Methods and Operators

        public override void Init(Slash.Collections.AttributeTables.IAttributeTable configuration) {
            base.Init(configuration);

            this.EventManager.RegisterListener(PhysicsEvent.EntityCollisionEnter, this.OnEntityCollisionEnter);
            this.EventManager.RegisterListener(GameOverEvent.GameOver, this.OnGameOver);
            this.EventManager.RegisterListener(FrameworkEvent.EntityInitialized, this.OnEntityInitialized);
            this.EventManager.RegisterListener(FrameworkEvent.EntityRemoved, this.OnEntityRemoved);
        }

        #endregion

        #region Methods

        private void OnEntityCollisionEnter(GameEvent e) {
            var data = (EntityCollisionEnterData) e.EventData;

            var scorable = this.EntityManager.GetComponent<ScorableComponent>(data.FirstEntity);
            var goal = this.EntityManager.GetComponent<GoalComponent>(data.SecondEntity);

            // Both roles are checked in one direction only: a goal reported as the first entity
            // scores nothing.
            if (scorable != null && goal != null) {
                // With a score of 9, a scorable worth 1 brings it to 10, the default requirement.
                this.score += scorable.Score;
                this.EventManager.QueueEvent(ScoreEvent.ScoreChanged,
                    new ScoreChangedData { NewScore = this.score });

                this.EntityManager.RemoveEntity(data.FirstEntity);
            }
        }

        private void OnEntityInitialized(GameEvent e) {
            var entityId = (int) e.EventData;
            var levelObjective = this.EntityManager.GetComponent<LevelObjectiveComponent>(entityId);

            if (levelObjective != null) {
                // The entity id is stored with the component so OnEntityRemoved can tell when this
                // objective's entity goes away.
                this.objective = new LevelObjective() {
                    EntityId = entityId,
                    LevelObjectiveComponent = levelObjective
                };

                this.EventManager.QueueEvent(ScoreEvent.ObjectiveChanged,
                                             new ObjectiveChangedData() {
                                                 RequiredScore = this.objective.LevelObjectiveComponent.RequiredScore
                                             });
            }
        }

        private void OnEntityRemoved(GameEvent e) {
            var entityId = (int) e.EventData;

            // Only removal of the objective's own entity clears it; other removals leave it in
            // place.
            if (this.objective != null && this.objective.EntityId == entityId) {
                this.objective = null;
            }
        }

        /// <summary>
        /// The comparison is inclusive, so with a required score of 10, a score of exactly 10 is a
        /// win; without an objective, as after the level's teardown, the round is decided neither
        /// way.
        /// </summary>
        private void OnGameOver(GameEvent e) {
            if (this.objective == null) {
                return;
            }

            if (this.score >= this.objective.LevelObjectiveComponent.RequiredScore) {
                this.EventManager.QueueEvent(GameOverEvent.Victory);
            } else {
                this.EventManager.QueueEvent(GameOverEvent.Defeat);
            }
        }

        #endregion

        /// <summary>
        /// Pairs the objective's entity id, used to detect its removal, with the component whose
        /// RequiredScore is read at game over.
        /// </summary>
        private class LevelObjective {
            #region Public Properties

            public int EntityId { get; set; }

            public LevelObjectiveComponent LevelObjectiveComponent { get; set; }

            #endregion
        }
    }
}
