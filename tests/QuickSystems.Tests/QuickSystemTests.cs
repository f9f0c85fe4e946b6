using Unity.Entities;
using Xunit;

public struct Position : IComponentData { public float X; }
public struct Velocity : IComponentData { public float X; }

public class QuickSystemTests
{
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
        var unmoved = manager.CreateEntity();
        manager.AddComponentData(unmoved, new Position { X = 5 });

        world.CreateSystem<Move>().Update();

        Assert.Equal(3, manager.GetComponentData<Position>(first).X);
        Assert.Equal(4, manager.GetComponentData<Velocity>(first).X);
        Assert.Equal(13, manager.GetComponentData<Position>(second).X);
        Assert.Equal(6, manager.GetComponentData<Velocity>(second).X);
        Assert.Equal(5, manager.GetComponentData<Position>(unmoved).X);
    }
}
