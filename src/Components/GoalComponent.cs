/*
 * Marker component: ScoreSystem scores scorable entities colliding with an entity carrying it.
 */
using Slash.ECS.Components;
using Slash.ECS.Inspector.Attributes;

namespace Swarm.Logic.Components {

    [InspectorComponent]
    public class GoalComponent : EntityComponent {
    }
}
