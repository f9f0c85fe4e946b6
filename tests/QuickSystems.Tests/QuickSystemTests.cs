/*
 * Declares the component types that both test files use, plus one small QuickSystem subclass per
 * flavour: plain, class object, shared, buffer, entity, delta and filter. Each test builds a World
 * and adds entities through its EntityManager. It then creates the system with World.CreateSystem,
 * calls Update and reads the components back to see what OnUpdate wrote.
 */
using System.Collections.Generic;
using Unity.Entities;
using Xunit;

public struct Position : IComponentData { public float X; }
public struct Velocity : IComponentData { public float X; }
public struct Player : IComponentData { }
public struct Alive : IComponentData { }
/// <summary>
/// A shared component, attached with AddSharedComponentData and passed to OnUpdate by value rather
/// than by ref.
/// </summary>
public struct Team : ISharedComponentData { public float Value; }
public struct Trail : IBufferElementData { public float X; }
/// <summary>
/// A class rather than a struct, so it is attached with AddComponentObject and OnUpdate receives
/// the object itself as a plain parameter.
/// </summary>
public class Label { public float Value; }

public class QuickSystemTests
{
    /// <summary>
    /// Writes to both ref parameters, so the test can see each one stored back: position gains the
    /// old velocity, then velocity doubles.
    /// </summary>
    class Move : QuickSystem<Position, Velocity>
    {
        protected override void OnUpdate(ref Position position, ref Velocity velocity)
        {
            position.X += velocity.X;
            velocity.X *= 2;
        }
    }

    static Entity Moving(EntityManager manager, float position, float velocity)
    {
        var entity = manager.CreateEntity();
        manager.AddComponentData(entity, new Position { X = position });
        manager.AddComponentData(entity, new Velocity { X = velocity });
        return entity;
    }

    [Fact]
    public void OnUpdateRunsOncePerEntityHoldingAllTypesAndWritesRefChangesBack()
    {
        var world = new World("test");
        var manager = world.EntityManager;
        var first = Moving(manager, 1, 2);
        var second = Moving(manager, 10, 3);
        // Unmoved holds only Position, so a system needing Position and Velocity must leave its X
        // at 5.
        var unmoved = manager.CreateEntity();
        manager.AddComponentData(unmoved, new Position { X = 5 });

        world.CreateSystem<Move>().Update();

        // First: 1 + 2 = 3 and velocity 2 * 2 = 4; second: 10 + 3 = 13 and velocity 3 * 2 = 6.
        Assert.Equal(3, manager.GetComponentData<Position>(first).X);
        Assert.Equal(4, manager.GetComponentData<Velocity>(first).X);
        Assert.Equal(13, manager.GetComponentData<Position>(second).X);
        Assert.Equal(6, manager.GetComponentData<Velocity>(second).X);
        Assert.Equal(5, manager.GetComponentData<Position>(unmoved).X);
    }

    class CopyLabel : QuickSystemClass<Label, Position>
    {
        protected override void OnUpdate(Label label, ref Position position) => position.X = label.Value;
    }

    class CopyTeam : QuickSystemShared<Team, Position>
    {
        protected override void OnUpdate(Team team, ref Position position) => position.X = team.Value;
    }

    class RecordTrail : QuickSystemBuffer<Trail, Position>
    {
        protected override void OnUpdate(DynamicBuffer<Trail> trail, ref Position position)
            => trail.Add(new Trail { X = position.X });
    }

    class RecordEntity : QuickSystemEntity<Position>
    {
        /// <summary>
        /// Holds (entity, position) pairs in the order OnUpdate sees them, so tests can compare the
        /// whole list at once.
        /// </summary>
        public readonly List<(Entity, float)> Visited = new List<(Entity, float)>();

        protected override void OnUpdate(Entity e, ref Position position) => Visited.Add((e, position.X));
    }

    class AddDelta : QuickSystemDelta<Position>
    {
        protected override void OnUpdate(ref Position position, float delta) => position.X += delta;
    }

    /// <summary>
    /// Player and Alive act only as filters that an entity must hold; OnUpdate receives just
    /// Position.
    /// </summary>
    class StepAlivePlayers : QuickSystemFilter2<Player, Alive, Position>
    {
        protected override void OnUpdate(ref Position position) => position.X += 1;
    }

    static Entity At(EntityManager manager, float position)
    {
        var entity = manager.CreateEntity();
        manager.AddComponentData(entity, new Position { X = position });
        return entity;
    }

    [Fact]
    public void ClassSystemHandsEachEntityItsOwnObject()
    {
        var world = new World("test");
        var manager = world.EntityManager;
        var first = At(manager, 0);
        // Each entity gets its own Label object, 1 and 2, so each Position must end equal to its
        // own label.
        manager.AddComponentObject(first, new Label { Value = 1 });
        var second = At(manager, 0);
        manager.AddComponentObject(second, new Label { Value = 2 });

        world.CreateSystem<CopyLabel>().Update();

        Assert.Equal(1, manager.GetComponentData<Position>(first).X);
        Assert.Equal(2, manager.GetComponentData<Position>(second).X);
    }

    [Fact]
    public void SharedSystemHandsEachEntityItsSharedValue()
    {
        var world = new World("test");
        var manager = world.EntityManager;
        var first = At(manager, 0);
        // Distinct values 7 and 8 show that each entity is handed its own shared value, not the
        // first one found.
        manager.AddSharedComponentData(first, new Team { Value = 7 });
        var second = At(manager, 0);
        manager.AddSharedComponentData(second, new Team { Value = 8 });

        world.CreateSystem<CopyTeam>().Update();

        Assert.Equal(7, manager.GetComponentData<Position>(first).X);
        Assert.Equal(8, manager.GetComponentData<Position>(second).X);
    }

    [Fact]
    public void BufferSystemHandsInTheEntitysBufferAndWhatItAddsStays()
    {
        var world = new World("test");
        var manager = world.EntityManager;
        var entity = At(manager, 3);
        // The buffer already holds 5, so the expected [5, 3] shows Update appends after existing
        // elements and the addition outlives the call.
        manager.AddBuffer<Trail>(entity).Add(new Trail { X = 5 });

        world.CreateSystem<RecordTrail>().Update();

        var trail = manager.GetBuffer<Trail>(entity);
        Assert.Equal(2, trail.Length);
        Assert.Equal(5, trail[0].X);
        Assert.Equal(3, trail[1].X);
    }

    [Fact]
    public void EntitySystemHandsInEachEntityWithItsComponents()
    {
        var world = new World("test");
        var manager = world.EntityManager;
        var first = At(manager, 1);
        var second = At(manager, 2);
        var system = world.CreateSystem<RecordEntity>();

        system.Update();

        // Entries come in creation order, each pairing the entity with the Position it held when
        // visited.
        Assert.Equal(new[] { (first, 1f), (second, 2f) }, system.Visited);
    }

    [Fact]
    public void DeltaSystemGetsTheDeltaTimeSetBeforeEachUpdate()
    {
        var world = new World("test");
        var entity = At(world.EntityManager, 0);
        var system = world.CreateSystem<AddDelta>();

        // Deltas 0.5 and 0.25 sum to the expected 0.75; adding ElapsedTime instead would give 0.5
        // + 0.75 = 1.25.
        world.SetTime(new TimeData(0.5, 0.5f));
        system.Update();
        world.SetTime(new TimeData(0.75, 0.25f));
        system.Update();

        Assert.Equal(0.75f, world.EntityManager.GetComponentData<Position>(entity).X);
    }

    [Fact]
    public void FilterSystemSkipsEntitiesMissingAnyFilter()
    {
        var world = new World("test");
        var manager = world.EntityManager;
        var both = At(manager, 0);
        manager.AddComponentData(both, new Player());
        manager.AddComponentData(both, new Alive());
        var playerOnly = At(manager, 0);
        manager.AddComponentData(playerOnly, new Player());
        var aliveOnly = At(manager, 0);
        manager.AddComponentData(aliveOnly, new Alive());

        world.CreateSystem<StepAlivePlayers>().Update();

        // Only both steps to 1; holding just Player or just Alive leaves X at 0.
        Assert.Equal(1, manager.GetComponentData<Position>(both).X);
        Assert.Equal(0, manager.GetComponentData<Position>(playerOnly).X);
        Assert.Equal(0, manager.GetComponentData<Position>(aliveOnly).X);
    }

    [Fact]
    public void UpdateVisitsTheEntitiesThatStandAtUpdateNotAtOnCreate()
    {
        var world = new World("test");
        // The system is created before any entity exists, and one entity is destroyed before
        // Update, so the expected list shows Update matches entities as they stand at that call.
        var system = world.CreateSystem<RecordEntity>();
        var first = At(world.EntityManager, 1);
        var destroyed = At(world.EntityManager, 2);
        var last = At(world.EntityManager, 3);
        world.EntityManager.DestroyEntity(destroyed);

        system.Update();

        Assert.Equal(new[] { (first, 1f), (last, 3f) }, system.Visited);
    }

    [Fact]
    public void DisabledSystemRunsNoOnUpdate()
    {
        var world = new World("test");
        At(world.EntityManager, 1);
        var system = world.CreateSystem<RecordEntity>();

        // One entity holds Position, so an empty Visited list can come only from Enabled being
        // false.
        system.Enabled = false;
        system.Update();

        Assert.Empty(system.Visited);
    }
}
