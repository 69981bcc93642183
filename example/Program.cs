// The library's one short example: does what a caller and the Unity host would do.
using System;
using System.Reflection;
using Selvovan.NetCode.Serialization.Serializers;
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

// The Unity host's part: make the shared bus component and call its private Awake, as the engine does.
var busComponent = new MonoMessageBus();
typeof(MonoMessageBus).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(busComponent, null);

// Game events go through EventPublisher to the shared bus.
Action<PlayerScored> onScored = e => Console.WriteLine($"{e.Player} scored {e.Points}");
EventPublisher.Subscribe(onScored);
EventPublisher.Publish(new PlayerScored { Player = "Alice", Points = 10 });
EventPublisher.Publish(new PlayerScored { Player = "Bob", Points = 5 });
EventPublisher.Unsubscribe(onScored);
EventPublisher.Publish(new PlayerScored { Player = "Carol", Points = 7 });

// Physics layers: the switches pick the dedicated layers or the defaults.
void PrintLayers()
{
    Console.WriteLine($"Layers: bullet mask {Layers.GetBulletOrDefaultLayerMask()}, occlusion mask {Layers.GetDynamicOcclusionOrDefaultMask()}, " +
        $"bullet \"{Layers.GetBulletOrDefaultLayerName()}\", occlusion \"{Layers.GetDynamicOcclusionOrDefaultLayerName()}\", " +
        $"visibility obstructor \"{Layers.GetVisibilityObstructorOrDynamicOcclusionLayerName()}\"");
}

PrintLayers();
Layers.UseBulletLayer = Layers.UseDynamicOcclusionLayer = Layers.UseDynamicOcclusionLayerAsVisibilityObstructorLayer = true;
PrintLayers();

// Messages are written to a BinaryStream, sent as bytes and read back in the same order.
var writer = new BinaryStream();
new MovePlayer { X = 3, Y = -2 }.Serialize(writer);
var bytes = writer.ToArray();
Console.WriteLine($"Serialized: {BitConverter.ToString(bytes)}");
var move = new MovePlayer();
move.Deserialize(new BinaryStream(bytes));
Console.WriteLine($"Deserialized: X {move.X}, Y {move.Y}");

public class PlayerScored : BaseEvent
{
    public string Player;

    public int Points;
}

public class MovePlayer : SerializableMessage
{
    public int X;

    public int Y;

    public override void Serialize(BinaryStream writer)
    {
        writer.WriteInt(X);
        writer.WriteInt(Y);
    }

    public override void Deserialize(BinaryStream reader)
    {
        X = reader.ReadInt();
        Y = reader.ReadInt();
    }
}
