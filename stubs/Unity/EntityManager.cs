// Stand-in for Unity's Entities package: keeps each entity's components, keyed by type (a buffer by its
// element type), and hands out the entities that a query matches in the order they were created.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Unity.Entities
{
    public class EntityManager
    {
        readonly SortedDictionary<int, Dictionary<Type, object>> m_Entities = new SortedDictionary<int, Dictionary<Type, object>>();
        int m_NextIndex = 1;

        public Entity CreateEntity()
        {
            // Indices count up from 1 and are never reused, and Version stays 1; Unity reuses a
            // destroyed entity's index with a higher version.
            var entity = new Entity { Index = m_NextIndex++, Version = 1 };
            m_Entities.Add(entity.Index, new Dictionary<Type, object>());
            return entity;
        }

        public bool Exists(Entity entity) => m_Entities.ContainsKey(entity.Index);

        public void DestroyEntity(Entity entity) => m_Entities.Remove(entity.Index);

        public void AddComponentData<T>(Entity entity, T componentData) where T : struct, IComponentData
            => Set(entity, typeof(T), componentData);

        public void AddSharedComponentData<T>(Entity entity, T componentData) where T : struct, ISharedComponentData
            => Set(entity, typeof(T), componentData);

        public void AddComponentObject(Entity entity, object componentData)
            => Set(entity, componentData.GetType(), componentData);

        public DynamicBuffer<T> AddBuffer<T>(Entity entity) where T : struct, IBufferElementData
        {
            var buffer = new DynamicBuffer<T>(new List<T>());
            Set(entity, typeof(T), buffer);
            return buffer;
        }

        public T GetComponentData<T>(Entity entity) where T : struct, IComponentData => (T)Get(entity, typeof(T));

        public DynamicBuffer<T> GetBuffer<T>(Entity entity) where T : struct, IBufferElementData
            => (DynamicBuffer<T>)Get(entity, typeof(T));

        internal object Get(Entity entity, Type type) => m_Entities[entity.Index][type];

        internal void Set(Entity entity, Type type, object component) => m_Entities[entity.Index][type] = component;

        internal IEnumerable<Entity> Matching(EntityQuery query) => m_Entities
            .Where(pair => query.Matches(pair.Value))
            .Select(pair => new Entity { Index = pair.Key, Version = 1 });
    }
}
