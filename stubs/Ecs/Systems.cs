// Stand-in for the framework's systems and its host, which no registry serves.
using System;
using System.Linq;
using System.Reflection;
using Slash.Collections.AttributeTables;
using Slash.ECS.Components;
using Slash.ECS.Events;

namespace Slash.ECS.Systems {

    /// <summary>
    /// Marks a class that the Game creates when it starts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class GameSystemAttribute : Attribute {
    }

    public class GameSystem {
        #region Public Properties

        public EntityManager EntityManager { get; set; }

        public EventManager EventManager { get; set; }

        #endregion

        #region Public Methods and Operators

        public virtual void Init(IAttributeTable configuration) {
        }

        #endregion
    }

    /// <summary>
    /// Joins the systems to one event manager and one entity manager, as the framework's host does.
    /// </summary>
    public class Game {
        #region Public Properties

        public EntityManager EntityManager { get; private set; }

        public EventManager EventManager { get; private set; }

        #endregion

        #region Public Methods and Operators

        public Game() {
            this.EventManager = new EventManager();
            this.EntityManager = new EntityManager(this.EventManager);
        }

        /// <summary>
        /// Creates and initializes one instance of each class marked [GameSystem] in the assembly, in
        /// the order of their full names.
        /// </summary>
        public void StartGame(IAttributeTable configuration, Assembly assembly) {
            var systemTypes = assembly.GetTypes().Where(type => type.IsDefined(typeof(GameSystemAttribute), false));
            foreach (var type in systemTypes.OrderBy(type => type.FullName)) {
                var system = (GameSystem) Activator.CreateInstance(type);
                system.EventManager = this.EventManager;
                system.EntityManager = this.EntityManager;
                system.Init(configuration);
            }
        }

        public void Update() {
            this.EventManager.ProcessEvents();
            this.EntityManager.CleanUpEntities();
        }

        #endregion
    }
}
