/*
 * Holds a level's index, 1 both after construction and when the attribute table lacks the key.
 * LevelProgressSystem reads it when an entity initializes, to set the current level and announce a
 * level change.
 */
using Slash.Collections.AttributeTables;
using Slash.ECS.Components;
using Slash.ECS.Inspector.Attributes;
using Slash.ECS.Inspector.Data;

namespace Swarm.Logic.Components {

    [InspectorComponent]
    public class LevelIndexComponent : IEntityComponent {
        /// <summary>
        /// Key that InitComponent looks up in the attribute table and the inspector shows.
        /// </summary>
        public const string AttributeLevelIndex = "LevelIndexComponent.LevelIndex";

        public const int DefaultLevelIndex = 1;

        #region Public Properties

        [InspectorInt(AttributeLevelIndex, Default = DefaultLevelIndex, Description = "Index of this level.")]
        public int LevelIndex { get; set; }

        #endregion

        #region Public Methods and Operators

        public LevelIndexComponent() {
            this.LevelIndex = DefaultLevelIndex;
        }

        public void InitComponent(IAttributeTable attributeTable) {
            this.LevelIndex = attributeTable.GetIntOrDefault(AttributeLevelIndex, DefaultLevelIndex);
        }

        #endregion
    }
}
