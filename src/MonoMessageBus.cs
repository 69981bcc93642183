using UnityEngine;

namespace Selvovan.Standoff.Core
{
    /// <summary>
    /// Unity component exposing a shared IMessageBus through a static instance.
    /// </summary>
    public class MonoMessageBus : MonoBehaviour, IMessageBus
    {
        /// <summary>
        /// Publish, Subscribe and Unsubscribe are routed through this bus.
        /// </summary>
        private readonly IMessageBus _messageBus;

        private static MonoMessageBus _instance;

        /// <summary>
        /// Single shared instance, backed by _instance.
        /// </summary>
        public static MonoMessageBus Instance
        {
            get
            {
                return null;
            }
        }

        private void Awake()
        {
        }

        public void Publish<T>(T message)
        {
        }

        public void Subscribe<T>(System.Action<T> handler)
        {
        }

        public void Unsubscribe<T>(System.Action<T> handler)
        {
        }
    }
}
