/*
 * Drives one round from outside the logic. A console printer is registered for every value of the
 * four event enums, and the game's systems start with a level count of five. A level entity, a
 * goal, a lethal entity and three scorable units are then created. Events queued by CreateEntity
 * or by a contact are delivered only inside Update, so each contact line prints before the events
 * it causes.
 */
using System;
using Slash.Collections.AttributeTables;
using Slash.ECS.Components;
using Slash.ECS.Systems;
using Swarm.Logic.Components;
using Swarm.Logic.Features.Lethal.Events;
using Swarm.Logic.Features.Physics.Events;
using Swarm.Logic.Features.Progress.Events;
using Swarm.Logic.Features.Progress.Systems;
using Swarm.Logic.Features.Scoring.Events;

namespace Example {

    /// <summary>
    /// Plays the engine's part for one round: creates the level's entities, feeds three contacts and
    /// prints each event that the logic raises.
    /// </summary>
    public static class Program {
        #region Public Methods and Operators

        public static void Main() {
            var game = new Game();
            foreach (var eventTypes in new[] { typeof(LethalEvent), typeof(ProgressEvent), typeof(ScoreEvent), typeof(GameOverEvent) }) {
                foreach (var eventType in Enum.GetValues(eventTypes)) {
                    // When EventData is null, the format leaves a trailing space after the type,
                    // which TrimEnd removes.
                    game.EventManager.RegisterListener(eventType, e => Console.WriteLine(string.Format("{0} {1}", e.EventType, e.EventData).TrimEnd()));
                }
            }

            // Systems must exist before the first Update, because that Update hands them the
            // EntityInitialized events queued by the creations below.
            game.StartGame(new AttributeTable { { LevelProgressSystem.AttributeLevelCount, 5 } }, typeof(LevelProgressSystem).Assembly);

            var entities = game.EntityManager;
            entities.CreateEntity(new AttributeTable {
                { LevelIndexComponent.AttributeLevelIndex, 3 },
                { LevelInfoComponent.AttributeHint, "Lead three points into the goal." },
                { LevelObjectiveComponent.AttributeRequiredScore, 3 }
            }, new LevelIndexComponent(), new LevelInfoComponent(), new LevelObjectiveComponent());
            var goal = entities.CreateEntity(new AttributeTable(), new GoalComponent());
            var lethal = entities.CreateEntity(new AttributeTable(), new LethalComponent());
            var heavyUnit = entities.CreateEntity(new AttributeTable { { ScorableComponent.AttributeScore, 2 } }, new ScorableComponent());
            var unit = entities.CreateEntity(new AttributeTable(), new ScorableComponent());
            var lastUnit = entities.CreateEntity(new AttributeTable(), new ScorableComponent());
            // Delivers the six queued EntityInitialized events in creation order, so the systems
            // know every entity before the first contact.
            game.Update();

            // The unit is listed first because, as the tests check, the logic reacts only when the
            // goal or lethal entity is the second one.
            foreach (var contact in new[] { new[] { heavyUnit, goal }, new[] { unit, lethal }, new[] { lastUnit, goal } }) {
                Console.WriteLine(string.Format("Contact: entity {0} enters entity {1}", contact[0], contact[1]));
                game.EventManager.QueueEvent(PhysicsEvent.EntityCollisionEnter,
                    new EntityCollisionEnterData { FirstEntity = contact[0], SecondEntity = contact[1] });
                game.Update();
            }
        }

        #endregion
    }
}
