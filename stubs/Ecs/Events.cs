// Stand-in for the framework's events, which no registry serves.
using System;
using System.Collections.Generic;

namespace Slash.ECS.Events {

    /// <summary>
    /// Events raised by the framework itself; their data is the entity id.
    /// </summary>
    public enum FrameworkEvent {
        EntityInitialized,

        EntityRemoved
    }

    public class GameEvent {
        #region Public Properties

        public object EventData { get; set; }

        public object EventType { get; set; }

        #endregion
    }

    /// <summary>
    /// Hands queued events to the listeners of their type.
    /// </summary>
    public class EventManager {
        #region Fields

        private readonly Dictionary<object, List<Action<GameEvent>>> listeners = new Dictionary<object, List<Action<GameEvent>>>();

        private readonly Queue<GameEvent> queue = new Queue<GameEvent>();

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Goes on with the events that listeners queue meanwhile until the queue is empty.
        /// </summary>
        public void ProcessEvents() {
            while (this.queue.Count > 0) {
                var e = this.queue.Dequeue();
                List<Action<GameEvent>> handlers;
                if (this.listeners.TryGetValue(e.EventType, out handlers)) {
                    foreach (var handler in handlers) {
                        handler(e);
                    }
                }
            }
        }

        public void QueueEvent(object eventType, object eventData = null) {
            this.queue.Enqueue(new GameEvent { EventType = eventType, EventData = eventData });
        }

        public void RegisterListener(object eventType, Action<GameEvent> handler) {
            List<Action<GameEvent>> handlers;
            if (!this.listeners.TryGetValue(eventType, out handlers)) {
                handlers = new List<Action<GameEvent>>();
                this.listeners.Add(eventType, handlers);
            }
            handlers.Add(handler);
        }

        #endregion
    }
}
