/*
 * Exercises MessageBus delivery. Handlers are keyed by message type and run in subscription order.
 * A removal made during a publish takes effect at once. Exceptions go to an optional callback or
 * else to the caller. A repeated subscription throws or runs twice, depending on a constructor
 * flag.
 */
using System;
using System.Collections.Generic;
using Selvovan.Standoff.Core;
using Xunit;

public class MessageBusTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so every test starts with an empty calls
    /// list.
    /// </summary>
    private readonly List<string> calls = new List<string>();

    [Fact]
    public void DeliversByTypeInSubscriptionOrderUntilUnsubscribed()
    {
        var bus = new MessageBus();
        Action<string> first = m => calls.Add("first " + m);
        bus.Subscribe(first);
        bus.Subscribe<string>(m => calls.Add("second " + m));
        bus.Subscribe<int>(m => calls.Add("int " + m));

        bus.Publish("a");
        bus.Unsubscribe(first);
        bus.Publish("b");
        // A double matches no subscribed type, so it reaches neither the string handlers nor the
        // int handler.
        bus.Publish(1.5);

        Assert.Equal(new[] { "first a", "second a", "second b" }, calls);
    }

    [Fact]
    public void HandlerRemovedDuringPublishIsSkippedAndRemovedAfter()
    {
        var bus = new MessageBus();
        Action<string> second = m => calls.Add("second " + m);
        Action<string> first = null;
        first = m =>
        {
            calls.Add("first " + m);
            // Both handlers are removed while "a" is still being delivered: second is skipped for
            // "a", and nothing runs for "b".
            bus.Unsubscribe(first);
            bus.Unsubscribe(second);
        };
        bus.Subscribe(first);
        bus.Subscribe(second);

        bus.Publish("a");
        bus.Publish("b");

        Assert.Equal(new[] { "first a" }, calls);
    }

    [Fact]
    public void ThrowingHandlerGoesToCallbackOrElseToCaller()
    {
        var caught = new List<Exception>();
        // caught.Add is the error callback; with it the exception is recorded, and the next
        // handler still receives the message.
        var bus = new MessageBus(caught.Add);
        bus.Subscribe<string>(m => throw new ArgumentException(m));
        bus.Subscribe<string>(m => calls.Add(m));

        bus.Publish("a");

        Assert.Equal("a", Assert.IsType<ArgumentException>(Assert.Single(caught)).Message);
        Assert.Equal(new[] { "a" }, calls);

        var busWithoutCallback = new MessageBus(throwIfReSubscription: true);
        Action<string> thrower = m => throw new ArgumentException(m);
        busWithoutCallback.Subscribe(thrower);
        // Without a callback the handler's exception escapes Publish to the caller.
        Assert.Throws<ArgumentException>(() => busWithoutCallback.Publish("b"));
        // Throws if the failed publish left the removal pending.
        busWithoutCallback.Unsubscribe(thrower);
        busWithoutCallback.Subscribe(thrower);
    }

    [Fact]
    public void ReSubscriptionThrowsOnlyWhenAskedTo()
    {
        Action<string> handler = m => calls.Add(m);
        var strictBus = new MessageBus(throwIfReSubscription: true);
        strictBus.Subscribe(handler);
        Assert.Throws<InvalidOperationException>(() => strictBus.Subscribe(handler));

        var bus = new MessageBus();
        bus.Subscribe(handler);
        // The default bus keeps duplicates, so one publish calls the same handler twice.
        bus.Subscribe(handler);
        bus.Publish("a");
        Assert.Equal(new[] { "a", "a" }, calls);
    }
}
