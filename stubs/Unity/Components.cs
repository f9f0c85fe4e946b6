// Stand-in for Unity's Entities package: the kinds of component, the entity handle and the buffer type.
using System;
using System.Collections.Generic;

namespace Unity.Entities
{
    public interface IComponentData { }
    public interface ISharedComponentData { }
    public interface IBufferElementData { }

    public struct Entity
    {
        public int Index;
        public int Version;
    }

    // Names a component by its type; a buffer is named by its element type.
    public struct ComponentType
    {
        internal Type Type;

        public static implicit operator ComponentType(Type type) => new ComponentType { Type = type };
    }

    // An entity's buffer: a view of the list the EntityManager keeps, so what is added to it stays.
    public struct DynamicBuffer<T>
    {
        readonly List<T> m_Elements;

        internal DynamicBuffer(List<T> elements) => m_Elements = elements;

        public int Length => m_Elements.Count;

        public T this[int index]
        {
            get => m_Elements[index];
            set => m_Elements[index] = value;
        }

        public void Add(T element) => m_Elements.Add(element);
    }

    // Unity creates every system that lacks this attribute on its own; here no system is created but by
    // World.CreateSystem, so it only marks the class.
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisableAutoCreationAttribute : Attribute { }
}
