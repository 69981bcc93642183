/*
 * Static front over the scene's MonoMessageBus that accepts only BaseEvent types and forwards each
 * call to MonoMessageBus.Instance. Instance is set in that component's Awake, so these methods
 * need a MonoMessageBus to have woken first.
 */
using System;
using JetBrains.Annotations;

namespace Selvovan.Standoff.Core
{
    public class EventPublisher
    {
        public static void Publish<T>([NotNull] T @event) where T : BaseEvent
        {
            // If no MonoMessageBus has run Awake yet, Instance is null and this throws
            // NullReferenceException.
            MonoMessageBus.Instance.Publish(@event);
        }

        public static void Subscribe<T>([NotNull] Action<T> handler) where T : BaseEvent
        {
            MonoMessageBus.Instance.Subscribe(handler);
        }

        public static void Unsubscribe<T>([NotNull] Action<T> handler) where T : BaseEvent
        {
            MonoMessageBus.Instance.Unsubscribe(handler);
        }
    }
}
