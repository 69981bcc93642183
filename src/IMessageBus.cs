/*
 * Declares publish, subscribe and unsubscribe for messages grouped by their generic type argument.
 */
using System;

namespace Selvovan.Standoff.Core
{
    public interface IMessageBus
    {
        void Publish<T>(T message);

        void Subscribe<T>(Action<T> handler);

        void Unsubscribe<T>(Action<T> handler);
    }
}
