/*
 * Holds a level's hint text, empty by default and loaded from the attribute table.
 * LevelProgressSystem needs it together with LevelIndexComponent and sends the hint with the
 * level-changed event.
 */
using Slash.Collections.AttributeTables;
using Slash.ECS.Components;
using Slash.ECS.Inspector.Attributes;
using Slash.ECS.Inspector.Data;

namespace Swarm.Logic.Components {

    [InspectorComponent]
    public class LevelInfoComponent : IEntityComponent {

        public const string AttributeHint = "LevelInfoComponent.Hint";

        public const string DefaultHint = "";


        #region Public Properties

        [InspectorString(AttributeHint, Default = DefaultHint, Description = "Hint for this level.")]
        public string Hint { get; set; }

        #endregion

        #region Public Methods and Operators

        public LevelInfoComponent() {
            this.Hint = DefaultHint;
        }

        public void InitComponent(IAttributeTable attributeTable) {
            // Without the key, the empty default from the constructor is kept.
            this.Hint = attributeTable.GetValueOrDefault(AttributeHint, DefaultHint);
        }

        #endregion
    }
}
