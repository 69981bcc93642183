/*
 * Synchronous publish/subscribe keyed by the exact generic type argument. Subscribe files handlers
 * in a per-type HandlerInfo<T>, Publish looks up typeof(T) and runs that list in subscription
 * order, and Unsubscribe drops the entry once its list is empty. Lookup uses the static type
 * argument, so a derived message published as its base type reaches only base-type subscribers.
 * Handler exceptions go to the optional callback; without one, an exception propagates out of
 * Publish and the remaining handlers for that message are not called.
 */
using System;
using System.Collections.Generic;

namespace Selvovan.Standoff.Core
{
    public class MessageBus : IMessageBus
    {
        private readonly Action<Exception> _onCatchUnhandledException;

        /// <summary>
        /// When false, the same delegate can be added repeatedly, and each copy is called once per
        /// publish.
        /// </summary>
        private readonly bool _throwIfReSubscription;

        private readonly Dictionary<Type, IHandlerInfo> handlers;

        public MessageBus(Action<Exception> onCatchUnhandledException = null, bool throwIfReSubscription = false)
        {
            _onCatchUnhandledException = onCatchUnhandledException;
            _throwIfReSubscription = throwIfReSubscription;
            handlers = new Dictionary<Type, IHandlerInfo>();
        }

        public void Subscribe<T>(Action<T> handler)
        {
            if (!handlers.TryGetValue(typeof(T), out var info))
            {
                info = new HandlerInfo<T>(_onCatchUnhandledException);
                handlers.Add(typeof(T), info);
            }

            // The cast holds because the entry under typeof(T) is only ever created as
            // HandlerInfo<T>.
            var handlerInfo = (HandlerInfo<T>)info;
            if (_throwIfReSubscription && handlerInfo.HasAction(handler))
            {
                throw new InvalidOperationException($"The handler is already subscribed to {typeof(T)}.");
            }

            handlerInfo.Add(handler);
        }

        public void Unsubscribe<T>(Action<T> handler)
        {
            if (handlers.TryGetValue(typeof(T), out var info))
            {
                var handlerInfo = (HandlerInfo<T>)info;
                handlerInfo.Remove(handler);
                // During a publish, Remove only defers, so HasActions is still true and the entry
                // stays; if the deferred removal later empties the list, the empty entry remains
                // in the dictionary.
                if (!handlerInfo.HasActions())
                {
                    handlers.Remove(typeof(T));
                }
            }
        }

        public void Publish<T>(T message)
        {
            if (handlers.TryGetValue(typeof(T), out var info))
            {
                // The non-generic interface call boxes value types, which HandlerInfo casts back
                // to T.
                info.Invoke(message);
            }
        }

        private sealed class HandlerInfo<T> : IHandlerInfo
        {
            private readonly Action<Exception> _onCatchException;

            private readonly List<Action<T>> actions;

            /// <summary>
            /// Handlers unsubscribed while Invoke runs; they are skipped for the rest of that run
            /// and removed from actions in its finally block.
            /// </summary>
            private readonly List<Action<T>> removed;

            /// <summary>
            /// True while Invoke runs, so Remove defers instead of changing the list under the
            /// loop.
            /// </summary>
            private bool invokeProcess;

            public HandlerInfo(Action<Exception> onCatchException)
            {
                _onCatchException = onCatchException;
                actions = new List<Action<T>>();
                removed = new List<Action<T>>();
            }

            public void Invoke(object value)
            {
                Invoke((T)value);
            }

            public void Add(Action<T> action)
            {
                actions.Add(action);
            }

            public void Remove(Action<T> action)
            {
                // Removing directly mid-loop would shift later items down: removing index 0 while
                // at index 0 moves the next handler into slot 0, and i = 1 would skip it.
                if (invokeProcess)
                {
                    removed.Add(action);
                }
                else
                {
                    actions.Remove(action);
                }
            }

            public bool HasActions()
            {
                return actions.Count > 0;
            }

            public bool HasAction(Action<T> action)
            {
                return actions.Contains(action);
            }

            private void Invoke(T value)
            {
                invokeProcess = true;
                try
                {
                    // By index, so that a handler subscribed during the publish does not break it.
                    for (var i = 0; i < actions.Count; i++)
                    {
                        // A handler added during this run is appended, and because Count is read
                        // on each pass, it also receives this message.
                        var action = actions[i];
                        // A handler subscribed twice and unsubscribed once during a publish is
                        // skipped in both slots for this run, while the finally block removes only
                        // its first occurrence.
                        if (removed.Contains(action))
                        {
                            continue;
                        }

                        try
                        {
                            action(value);
                        }
                        catch (Exception exception) when (_onCatchException != null)
                        {
                            _onCatchException(exception);
                        }
                    }
                }
                finally
                {
                    // Reset even when a handler throws, so a failed publish does not leave Remove
                    // in deferred mode.
                    invokeProcess = false;
                    foreach (var action in removed)
                    {
                        actions.Remove(action);
                    }

                    removed.Clear();
                }
            }
        }

        /// <summary>
        /// Lets one dictionary hold handler lists of different T behind a single value type.
        /// </summary>
        private interface IHandlerInfo
        {
            void Invoke(object value);
        }
    }
}
