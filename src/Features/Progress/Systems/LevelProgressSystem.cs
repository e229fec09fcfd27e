/*
 * Tracks the active level and announces progress. When an initialized entity carries both
 * LevelIndexComponent and LevelInfoComponent, its index becomes the current level and LevelChanged
 * is queued with its hint. On Victory, LevelUnlocked is queued for the following index. Init
 * registers both listeners and reads the level count, so it must run before these events arrive.
 */
using Slash.Collections.AttributeTables;
using Slash.ECS.Events;
using Slash.ECS.Inspector.Attributes;
using Slash.ECS.Systems;
using Swarm.Logic.Components;
using Swarm.Logic.Features.Progress.Events;
using Swarm.Logic.Features.Scoring.Events;

namespace Swarm.Logic.Features.Progress.Systems {

    [GameSystem]
    [InspectorType]
    public class LevelProgressSystem : GameSystem {
        #region Constants

        public const string AttributeLevelCount = "LevelProgressSystem.LevelCount";


        public const int DefaultLevelCount = 1;

        /// <summary>
        /// Zero until a level entity initializes, so a Victory before that unlocks index 1.
        /// </summary>
        private int currentLevel;

        #endregion

        #region Public Properties

        [InspectorInt(AttributeLevelCount, Default = DefaultLevelCount, Description = "Total number of levels.")]
        public int LevelCount { get; set; }

        #endregion

        #region Public Methods and Operators

        public LevelProgressSystem() {
            this.LevelCount = DefaultLevelCount;
        }

        public override void Init(IAttributeTable configuration) {
            base.Init(configuration);

            // Replaces the constructor default, falling back to 1 when the configuration lacks the
            // key.
            this.LevelCount = configuration.GetIntOrDefault(AttributeLevelCount, DefaultLevelCount);

            this.EventManager.RegisterListener(FrameworkEvent.EntityInitialized, this.OnEntityInitialized);
            this.EventManager.RegisterListener(GameOverEvent.Victory, this.OnVictory);
        }

        #endregion

        #region Methods

        private void OnEntityInitialized(GameEvent e) {
            var entityId = (int) e.EventData;
            var levelIndex = this.EntityManager.GetComponent<LevelIndexComponent>(entityId);
            var levelInfo = this.EntityManager.GetComponent<LevelInfoComponent>(entityId);
            // An entity with only one of the two components leaves the current level unchanged.
            if (levelIndex != null && levelInfo != null) {
                this.currentLevel = levelIndex.LevelIndex;

                this.EventManager.QueueEvent(ProgressEvent.LevelChanged, new LevelChangedData() {
                    LevelIndex = this.currentLevel,
                    LevelHint = levelInfo.Hint
                });
            }
        }

        private void OnVictory(GameEvent e) {
            // The next index is the current one plus one; winning level 2 unlocks 3.
            this.EventManager.QueueEvent(ProgressEvent.LevelUnlocked, new LevelUnlockedData() {
                LevelIndex = this.currentLevel + 1
            });
        }

        #endregion
    }
}
