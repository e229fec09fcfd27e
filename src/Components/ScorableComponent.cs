/*
 * Marks an entity as worth points, 1 by default. ScoreSystem adds Score when the entity collides
 * with a goal, and GameOverSystem counts the entities carrying it to tell when none remain.
 */
using Slash.Collections.AttributeTables;
using Slash.ECS.Components;
using Slash.ECS.Inspector.Attributes;
using Slash.ECS.Inspector.Data;

namespace Swarm.Logic.Components {

    [InspectorComponent]
    public class ScorableComponent : IEntityComponent {
        public const string AttributeScore = "ScorableComponent.Score";

        public const int DefaultScore = 1;

        #region Public Properties

        [InspectorInt(AttributeScore, Default = DefaultScore, Description = "Points scored by this entity.")]
        public int Score { get; set; }

        #endregion

        #region Public Methods and Operators

        public ScorableComponent() {
            this.Score = DefaultScore;
        }

        public void InitComponent(IAttributeTable attributeTable) {
            // A missing key leaves the default of one point.
            this.Score = attributeTable.GetIntOrDefault(AttributeScore, DefaultScore);
        }

        #endregion
    }
}
