// Stand-in for the framework's components and entity manager, which no registry serves.
using System.Collections.Generic;
using System.Linq;
using Slash.Collections.AttributeTables;
using Slash.ECS.Events;

namespace Slash.ECS.Components {

    /// <summary>
    /// A component reads its values from the entity's attribute table.
    /// </summary>
    public interface IEntityComponent {
        void InitComponent(IAttributeTable attributeTable);
    }

    /// <summary>
    /// Base of components that have nothing to read.
    /// </summary>
    public class EntityComponent : IEntityComponent {
        #region Public Methods and Operators

        public virtual void InitComponent(IAttributeTable attributeTable) {
        }

        #endregion
    }

    /// <summary>
    /// Keeps the components of each entity under its id.
    /// </summary>
    public class EntityManager {
        #region Fields

        private readonly Dictionary<int, IEntityComponent[]> entities = new Dictionary<int, IEntityComponent[]>();

        private readonly EventManager eventManager;

        private readonly List<int> removedEntities = new List<int>();

        private int nextEntityId = 1;

        #endregion

        #region Public Methods and Operators

        public EntityManager(EventManager eventManager) {
            this.eventManager = eventManager;
        }

        /// <summary>
        /// Drops the entities removed since the last call.
        /// </summary>
        public void CleanUpEntities() {
            foreach (var entityId in this.removedEntities) {
                this.entities.Remove(entityId);
            }
            this.removedEntities.Clear();
        }

        public int CreateEntity(IAttributeTable attributeTable, params IEntityComponent[] components) {
            foreach (var component in components) {
                component.InitComponent(attributeTable);
            }

            var entityId = this.nextEntityId++;
            this.entities.Add(entityId, components);
            this.eventManager.QueueEvent(FrameworkEvent.EntityInitialized, entityId);
            return entityId;
        }

        public T GetComponent<T>(int entityId) where T : class {
            IEntityComponent[] components;
            return this.entities.TryGetValue(entityId, out components) ? components.OfType<T>().FirstOrDefault() : null;
        }

        /// <summary>
        /// The components stay readable until CleanUpEntities, so listeners of EntityRemoved can read them.
        /// </summary>
        public void RemoveEntity(int entityId) {
            this.removedEntities.Add(entityId);
            this.eventManager.QueueEvent(FrameworkEvent.EntityRemoved, entityId);
        }

        #endregion
    }
}
