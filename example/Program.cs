// The library's one short example: does what a caller and the Unity host would do.
using System;
using Selvovan.Standoff.Core;

// A message bus: handlers are keyed by the message type.
var bus = new MessageBus(exception => Console.WriteLine($"Callback caught: {exception.Message}"), true);
Action<string> greeter = text => Console.WriteLine($"Greeter got \"{text}\"");
bus.Subscribe(greeter);
bus.Subscribe<string>(text => Console.WriteLine($"Logger got \"{text}\""));
bus.Subscribe<int>(number => Console.WriteLine($"Counter got {number}"));
bus.Publish("hello");
bus.Publish(42);
bus.Unsubscribe(greeter);
bus.Publish("after unsubscribe");
bus.Subscribe(greeter);
try
{
    bus.Subscribe(greeter);
}
catch (InvalidOperationException exception)
{
    Console.WriteLine($"Re-subscription refused: {exception.Message}");
}

bus.Subscribe<int>(number => throw new InvalidOperationException($"{number} is too large"));
bus.Publish(1000);
