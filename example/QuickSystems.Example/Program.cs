// Does the host's part that Unity's world does in a game: creates entities and two QuickSystems on the
// stand-in in stubs/Unity, updates them for a few frames and prints what they did.
using System;
using System.Linq;
using Unity.Entities;

public struct Position : IComponentData { public float X; }
public struct Velocity : IComponentData { public float X; }
public struct Tracked : IComponentData { }
public struct Trail : IBufferElementData { public float X; }

// Moves each entity by its velocity times the frame's delta.
public class Move : QuickSystemDelta<Position, Velocity>
{
    protected override void OnUpdate(ref Position position, ref Velocity velocity, float delta)
        => position.X += velocity.X * delta;
}

// Appends the position of each tracked entity to its trail.
public class RecordTrail : QuickSystemFilter1EntityBuffer<Tracked, Trail, Position>
{
    protected override void OnUpdate(Entity e, DynamicBuffer<Trail> trail, ref Position position)
        => trail.Add(new Trail { X = position.X });
}

static class Program
{
    static void Main()
    {
        var world = new World("Example");
        var manager = world.EntityManager;
        Entity Create(float position, float velocity, bool tracked)
        {
            var entity = manager.CreateEntity();
            manager.AddComponentData(entity, new Position { X = position });
            manager.AddComponentData(entity, new Velocity { X = velocity });
            manager.AddBuffer<Trail>(entity);
            if (tracked)
                manager.AddComponentData(entity, new Tracked());
            return entity;
        }
        var entities = new[] { Create(0, 1, true), Create(10, -2, false), Create(5, 4, true) };

        var move = world.CreateSystem<Move>();
        var recordTrail = world.CreateSystem<RecordTrail>();
        for (var frame = 1; frame <= 3; frame++)
        {
            world.SetTime(new TimeData(frame * 0.5, 0.5f));
            move.Update();
            recordTrail.Update();
        }

        foreach (var entity in entities)
        {
            var trail = manager.GetBuffer<Trail>(entity);
            Console.WriteLine($"entity {entity.Index}: position {manager.GetComponentData<Position>(entity).X}, "
                + $"trail [{string.Join(", ", Enumerable.Range(0, trail.Length).Select(i => trail[i].X))}]");
        }
    }
}
