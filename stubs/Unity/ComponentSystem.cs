// Stand-in for Unity's Entities package: the systems that QuickSystems derives from, and the commands a
// system records to play back after its update.
using System;
using System.Collections.Generic;

namespace Unity.Entities
{
    public abstract class ComponentSystemBase
    {
        Dictionary<Type, EntityQuery> m_QueryCache;

        public bool Enabled { get; set; } = true;

        public World World { get; private set; }

        public TimeData Time => World.Time;

        internal void Create(World world)
        {
            World = world;
            OnCreate();
        }

        protected virtual void OnCreate() { }

        protected abstract void OnUpdate();

        /// <summary>
        /// Builds a new query on each call, where Unity hands back the query it already has for
        /// equal components.
        /// </summary>
        protected internal EntityQuery GetEntityQuery(params ComponentType[] componentTypes)
            => new EntityQuery(new[] { new EntityQueryDesc { All = componentTypes } });

        protected internal EntityQuery GetEntityQuery(params EntityQueryDesc[] queryDesc) => new EntityQuery(queryDesc);

        // Sets up the cache of the queries that a ForEach with no query of its own builds from its lambda.
        protected internal void InitEntityQueryCache(int cacheSize)
        {
            if (m_QueryCache == null)
                m_QueryCache = new Dictionary<Type, EntityQuery>(cacheSize);
        }

        internal EntityQuery GetLambdaQuery(Type lambdaType, ComponentType[] componentTypes)
        {
            if (m_QueryCache == null)
                return GetEntityQuery(componentTypes);
            if (!m_QueryCache.TryGetValue(lambdaType, out var query))
                m_QueryCache.Add(lambdaType, query = GetEntityQuery(componentTypes));
            return query;
        }
    }

    public abstract class ComponentSystem : ComponentSystemBase
    {
        protected EntityQueryBuilder Entities => new EntityQueryBuilder(this);

        protected EntityCommandBuffer PostUpdateCommands { get; } = new EntityCommandBuffer();

        public void Update()
        {
            // Only Enabled is checked here; Unity also skips a system whose queries all match no
            // entity.
            if (!Enabled)
                return;
            OnUpdate();
            PostUpdateCommands.Playback(World.EntityManager);
        }
    }

    public class EntityCommandBuffer
    {
        readonly List<Action<EntityManager>> m_Commands = new List<Action<EntityManager>>();

        public void DestroyEntity(Entity entity) => m_Commands.Add(manager => manager.DestroyEntity(entity));

        public void AddComponent<T>(Entity entity, T component) where T : struct, IComponentData
            => m_Commands.Add(manager => manager.AddComponentData(entity, component));

        internal void Playback(EntityManager manager)
        {
            foreach (var command in m_Commands)
                command(manager);
            m_Commands.Clear();
        }
    }
}
