/*
 * Event keys for physics; collision enter drives lethal removal and scoring.
 */
namespace Swarm.Logic.Features.Physics.Events {

    public enum PhysicsEvent {

        EntityCollisionEnter

    }
}
