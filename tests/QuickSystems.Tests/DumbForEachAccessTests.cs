/*
 * Checks that a DumbForEachAccess system can be driven from test code rather than from its own
 * OnUpdate. Its ForEach can run over every entity, or be narrowed with groups built from component
 * types or from an EntityQueryDesc. Commands queued on DumbPostUpdateCommands take effect only at
 * the system's next Update.
 */
using System.Collections.Generic;
using Unity.Entities;
using Xunit;

public class DumbForEachAccessTests
{
    [Fact]
    public void ForEachQueriesAndPostUpdateCommandsWorkFromOutsideASystem()
    {
        var world = new World("test");
        var manager = world.EntityManager;
        var moving = manager.CreateEntity();
        manager.AddComponentData(moving, new Position());
        manager.AddComponentData(moving, new Velocity());
        var placed = manager.CreateEntity();
        manager.AddComponentData(placed, new Position());
        var drifting = manager.CreateEntity();
        manager.AddComponentData(drifting, new Velocity());
        var dumb = world.CreateSystem<DumbForEachAccess>();

        // Moving and placed both hold Position, so each goes from 0 to 1; drifting lacks Position
        // and is skipped.
        dumb.DumbEntities.ForEach((ref Position position) => position.X += 1);
        Assert.Equal(1, manager.GetComponentData<Position>(moving).X);
        Assert.Equal(1, manager.GetComponentData<Position>(placed).X);

        var byTypes = new List<Entity>();
        // Requiring both types leaves only moving, since placed lacks Velocity and drifting lacks
        // Position.
        dumb.DumbEntities.With(dumb.DumbGetComponentGroup(typeof(Position), typeof(Velocity)))
            .ForEach((Entity e) => byTypes.Add(e));
        Assert.Equal(new[] { moving }, byTypes);

        var byDesc = new List<Entity>();
        var desc = new EntityQueryDesc { All = new ComponentType[] { typeof(Velocity) }, None = new ComponentType[] { typeof(Position) } };
        dumb.DumbEntities.With(dumb.DumbGetComponentGroup(desc)).ForEach((Entity e) => byDesc.Add(e));
        Assert.Equal(new[] { drifting }, byDesc);

        // The destroy is only queued, so placed still exists until Update plays it back; after
        // that Update the test also expects Enabled to be false.
        dumb.DumbPostUpdateCommands.DestroyEntity(placed);
        Assert.True(manager.Exists(placed));
        dumb.Update();
        Assert.False(manager.Exists(placed));
        Assert.False(dumb.Enabled);
    }
}
