/*
 * Checks that the static EventPublisher subscribes, publishes and unsubscribes through the
 * MonoMessageBus instance that becomes shared once that component's Awake has run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Selvovan.Standoff.Core;
using Xunit;

public class EventPublisherTests
{
    private sealed class ScoreEvent : BaseEvent
    {
        public int Points;
    }

    [Fact]
    public void EventsGoThroughTheAwakenedSharedBus()
    {
        var component = new MonoMessageBus();
        // Awake is non-public, so it is called through reflection before any EventPublisher call;
        // the test later checks that it made this component MonoMessageBus.Instance.
        typeof(MonoMessageBus).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(component, null);
        var received = new List<int>();
        Action<ScoreEvent> handler = e => received.Add(e.Points);

        EventPublisher.Subscribe(handler);
        EventPublisher.Publish(new ScoreEvent { Points = 1 });
        EventPublisher.Unsubscribe(handler);
        // Published after Unsubscribe, so the handler must not see 2 and received stays [1].
        EventPublisher.Publish(new ScoreEvent { Points = 2 });

        Assert.Same(component, MonoMessageBus.Instance);
        Assert.Equal(new[] { 1 }, received);
    }
}
