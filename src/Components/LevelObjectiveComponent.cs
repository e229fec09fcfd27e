/*
 * Holds the score needed to win a level, 10 unless the attribute table sets it. ScoreSystem keeps
 * the entity carrying it as the current objective and compares the collected score against this
 * value when the game ends.
 */
using Slash.Collections.AttributeTables;
using Slash.ECS.Components;
using Slash.ECS.Inspector.Attributes;
using Slash.ECS.Inspector.Data;

namespace Swarm.Logic.Components {

    [InspectorComponent]
    public class LevelObjectiveComponent : IEntityComponent {
        public const string AttributeRequiredScore = "LevelObjectiveComponent.RequiredScore";

        public const int DefaultRequiredScore = 10;

        #region Public Properties

        [InspectorInt(AttributeRequiredScore, Default = DefaultRequiredScore, Description = "Required score for victory.")]
        public int RequiredScore { get; set; }

        #endregion

        #region Public Methods and Operators

        public LevelObjectiveComponent() {
            this.RequiredScore = DefaultRequiredScore;
        }

        public void InitComponent(IAttributeTable attributeTable) {
            // A missing key leaves the default of 10.
            this.RequiredScore = attributeTable.GetIntOrDefault(AttributeRequiredScore, DefaultRequiredScore);
        }

        #endregion
    }
}
