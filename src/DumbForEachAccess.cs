/*
 * Exposes this system's protected query builder, post-update command buffer and query lookup as
 * public members for outside callers, while its own first update disables it.
 */
using Unity.Entities;

public class DumbForEachAccess : ComponentSystem
{
   public EntityQueryBuilder DumbEntities
   {
      get
      {
         // Sets up the query cache with room for 1024 entries before handing out Entities, and
         // does so on every access to this property.
         InitEntityQueryCache(1024);
         return Entities;
      }
   }
   public EntityCommandBuffer DumbPostUpdateCommands => PostUpdateCommands;
   public EntityQuery DumbGetComponentGroup(params ComponentType[] componentTypes) => GetEntityQuery(componentTypes);
   public EntityQuery DumbGetComponentGroup(params EntityQueryDesc[] query) => GetEntityQuery(query);
   /// <summary>
   /// Turns the system off on its first update, so it runs nothing per frame and serves only as an
   /// access point.
   /// </summary>
   protected override void OnUpdate() => Enabled = false;
}
