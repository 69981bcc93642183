using System;
using System.Collections.Generic;

namespace Selvovan.Standoff.Core
{
    /// <summary>
    /// Typed publish/subscribe bus with one handler list per message type.
    /// </summary>
    public class MessageBus : IMessageBus
    {
        private readonly Action<Exception> _onCatchUnhandledException;

        private readonly bool _throwIfReSubscription;

        /// <summary>
        /// Keyed by message type; each value is a HandlerInfo&lt;T&gt; for that same T.
        /// </summary>
        private readonly Dictionary<Type, IHandlerInfo> handlers;

        public void Subscribe<T>(Action<T> handler)
        {
        }

        public void Unsubscribe<T>(Action<T> handler)
        {
        }

        public void Publish<T>(T message)
        {
        }

        /// <summary>
        /// Handlers for a single message type T, with a handler for exceptions thrown during
        /// invocation.
        /// </summary>
        private sealed class HandlerInfo<T> : IHandlerInfo
        {
            private readonly Action<Exception> _onCatchException;

            private readonly List<Action<T>> actions;

            private readonly List<Action<T>> removed;

            private bool invokeProcess;

            /// <summary>
            /// Non-generic entry so the bus can invoke handlers without knowing T.
            /// </summary>
            public void Invoke(object value)
            {
            }

            public void Add(Action<T> action)
            {
            }

            public void Remove(Action<T> action)
            {
            }

            public bool HasActions()
            {
                return default;
            }

            public bool HasAction(Action<T> action)
            {
                return default;
            }

            private void Invoke(T value)
            {
            }
        }

        private interface IHandlerInfo
        {
            void Invoke(object value);
        }
    }
}
