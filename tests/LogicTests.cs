/*
 * Checks the logic's reactions through the events it queues. xUnit builds a new instance per test,
 * so each test gets its own Game, listeners and event list. Create and Collide call Update at
 * once, so the list fills in step order and each assertion sees everything caused so far. Tests
 * filter the list by data type or look for the bare GameOverEvent values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Slash.Collections.AttributeTables;
using Slash.ECS.Components;
using Slash.ECS.Systems;
using Swarm.Logic.Components;
using Swarm.Logic.Features.Lethal.Events;
using Swarm.Logic.Features.Physics.Events;
using Swarm.Logic.Features.Progress.Events;
using Swarm.Logic.Features.Scoring.Events;
using Swarm.Logic.Features.Scoring.Systems;
using Xunit;

namespace Tests {

    /// <summary>
    /// Runs the four systems as the Game joins them and checks the events that they queue.
    /// </summary>
    public class LogicTests {
        #region Fields

        /// <summary>
        /// Keeps each event's data, or its type where the data is null, in delivery order; events
        /// without data thus appear as enum values that Contains and IndexOf find by equality.
        /// </summary>
        private readonly List<object> events = new List<object>();

        private readonly Game game = new Game();

        #endregion

        #region Public Methods and Operators

        public LogicTests() {
            foreach (var eventTypes in new[] { typeof(LethalEvent), typeof(ProgressEvent), typeof(ScoreEvent), typeof(GameOverEvent) }) {
                foreach (var eventType in Enum.GetValues(eventTypes)) {
                    this.game.EventManager.RegisterListener(eventType, e => this.events.Add(e.EventData ?? e.EventType));
                }
            }
            // No keys are set, so any lookup in the configuration returns its default.
            this.game.StartGame(new AttributeTable(), typeof(ScoreSystem).Assembly);
        }

        [Fact]
        public void LethalSecondKillsFirst() {
            var lethal = this.Create(new AttributeTable(), new LethalComponent());
            var unit = this.Create(new AttributeTable(), new ScorableComponent());

            this.Collide(lethal, unit);
            // The lethal entity entering the unit kills nothing; only the reverse order does.
            Assert.Empty(this.events.OfType<EntityKilledData>());

            this.Collide(unit, lethal);
            var killed = Assert.Single(this.events.OfType<EntityKilledData>());
            Assert.Equal(unit, killed.EntityId);
            Assert.Equal(lethal, killed.Instigator);
            // Null because the kill removed the unit and Update's CleanUpEntities then dropped its
            // components.
            Assert.Null(this.game.EntityManager.GetComponent<ScorableComponent>(unit));
        }

        [Fact]
        public void ScorableFirstAtGoalAddsItsScore() {
            var goal = this.Create(new AttributeTable(), new GoalComponent());
            var heavyUnit = this.Create(new AttributeTable { { ScorableComponent.AttributeScore, 2 } }, new ScorableComponent());
            var unit = this.Create(new AttributeTable(), new ScorableComponent());

            this.Collide(goal, heavyUnit);
            Assert.Empty(this.events.OfType<ScoreChangedData>());

            this.Collide(heavyUnit, goal);
            this.Collide(unit, goal);
            // Scores accumulate: the heavy unit brings 0 + 2 = 2, then the unit without a score
            // attribute adds 1 for 3.
            Assert.Equal(new[] { 2, 3 }, this.events.OfType<ScoreChangedData>().Select(data => data.NewScore));
            Assert.Null(this.game.EntityManager.GetComponent<ScorableComponent>(heavyUnit));
        }

        [Fact]
        public void ObjectiveComesFromLevelOrDefaults() {
            this.Create(new AttributeTable { { LevelObjectiveComponent.AttributeRequiredScore, 3 } }, new LevelObjectiveComponent());
            this.Create(new AttributeTable(), new LevelObjectiveComponent());

            // A level without the attribute falls back on a required score of 10.
            Assert.Equal(new[] { 3, 10 }, this.events.OfType<ObjectiveChangedData>().Select(data => data.RequiredScore));
        }

        [Fact]
        public void LastUnitGoneEndsRound() {
            var goal = this.Create(new AttributeTable(), new GoalComponent());
            var lethal = this.Create(new AttributeTable(), new LethalComponent());
            var unit = this.Create(new AttributeTable(), new ScorableComponent());
            var lastUnit = this.Create(new AttributeTable(), new ScorableComponent());

            this.Collide(unit, lethal);
            Assert.DoesNotContain(GameOverEvent.GameOver, this.events);

            this.Collide(lastUnit, goal);
            // The count follows each scorable entity: 1 and 2 as the units are created, 1 when the
            // first is killed, 0 when the last reaches the goal; goal and lethal entities are not
            // counted.
            Assert.Equal(new[] { 1, 2, 1, 0 }, this.events.OfType<ScorableEntityCountChangedData>().Select(data => data.ScorableEntityCount));
            // GameOver comes once, only when the count reaches 0.
            Assert.Single(this.events, GameOverEvent.GameOver);
        }

        [Theory]
        [InlineData(2, GameOverEvent.Victory)]
        [InlineData(1, GameOverEvent.Defeat)]
        public void RoundEndsAgainstObjective(int score, GameOverEvent result) {
            var goal = this.Create(new AttributeTable(), new GoalComponent());
            this.Create(new AttributeTable {
                { LevelIndexComponent.AttributeLevelIndex, 3 },
                { LevelObjectiveComponent.AttributeRequiredScore, 2 }
            }, new LevelIndexComponent(), new LevelInfoComponent(), new LevelObjectiveComponent());
            var unit = this.Create(new AttributeTable { { ScorableComponent.AttributeScore, score } }, new ScorableComponent());

            this.Collide(unit, goal);

            // The result comes right after GameOver: a score of 2 meets the required 2 for
            // Victory, a score of 1 falls short for Defeat.
            Assert.Equal(GameOverEvent.GameOver, this.events[this.events.IndexOf(result) - 1]);
            // Victory on level index 3 unlocks index 4; Defeat unlocks nothing.
            Assert.Equal(result == GameOverEvent.Victory ? new[] { 4 } : new int[0],
                this.events.OfType<LevelUnlockedData>().Select(data => data.LevelIndex));
        }

        [Fact]
        public void TeardownEndsRoundUndecided() {
            var objective = this.Create(new AttributeTable(), new LevelObjectiveComponent());
            var unit = this.Create(new AttributeTable(), new ScorableComponent());

            // Both removals are delivered in the same Update, objective first.
            this.game.EntityManager.RemoveEntity(objective);
            this.game.EntityManager.RemoveEntity(unit);
            this.game.Update();

            // Removal without a reached score ends the round with GameOver but neither result.
            Assert.Contains(GameOverEvent.GameOver, this.events);
            Assert.DoesNotContain(GameOverEvent.Victory, this.events);
            Assert.DoesNotContain(GameOverEvent.Defeat, this.events);
        }

        [Fact]
        public void LevelNeedsIndexAndInfo() {
            this.Create(new AttributeTable {
                { LevelIndexComponent.AttributeLevelIndex, 3 },
                { LevelInfoComponent.AttributeHint, "Mind the gap." }
            }, new LevelIndexComponent(), new LevelInfoComponent());
            // Without attributes the level defaults to index 1 and an empty hint; the next entity,
            // lacking LevelInfoComponent, raises no LevelChanged.
            this.Create(new AttributeTable(), new LevelIndexComponent(), new LevelInfoComponent());
            this.Create(new AttributeTable(), new LevelIndexComponent());

            Assert.Equal(new[] { Tuple.Create(3, "Mind the gap."), Tuple.Create(1, "") },
                this.events.OfType<LevelChangedData>().Select(data => Tuple.Create(data.LevelIndex, data.LevelHint)));
        }

        #endregion

        #region Methods

        /// <summary>
        /// The first entity enters the second; the logic reads this order, and Update runs at once
        /// so assertions see the results.
        /// </summary>
        private void Collide(int firstEntity, int secondEntity) {
            this.game.EventManager.QueueEvent(PhysicsEvent.EntityCollisionEnter,
                new EntityCollisionEnterData { FirstEntity = firstEntity, SecondEntity = secondEntity });
            this.game.Update();
        }

        /// <summary>
        /// Updates right after creating so the systems handle EntityInitialized before the test
        /// goes on.
        /// </summary>
        private int Create(IAttributeTable attributeTable, params IEntityComponent[] components) {
            var entityId = this.game.EntityManager.CreateEntity(attributeTable, components);
            this.game.Update();
            return entityId;
        }

        #endregion
    }
}
