/*
 * Unity component that wraps one MessageBus, created with no exception callback and no
 * re-subscription check, and exposes the most recently awakened instance through the static
 * Instance.
 */
using UnityEngine;

namespace Selvovan.Standoff.Core
{
    public class MonoMessageBus : MonoBehaviour, IMessageBus
    {
        private readonly IMessageBus _messageBus = new MessageBus();

        private static MonoMessageBus _instance;

        public static MonoMessageBus Instance
        {
            get
            {
                return _instance;
            }
        }

        private void Awake()
        {
            // A later instance's Awake overwrites this; subscriptions made on an earlier instance
            // stay on its own bus and no longer receive messages published through Instance.
            _instance = this;
        }

        public void Publish<T>(T message)
        {
            _messageBus.Publish(message);
        }

        public void Subscribe<T>(System.Action<T> handler)
        {
            _messageBus.Subscribe(handler);
        }

        public void Unsubscribe<T>(System.Action<T> handler)
        {
            _messageBus.Unsubscribe(handler);
        }
    }
}
