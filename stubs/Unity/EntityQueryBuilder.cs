// Stand-in for Unity's Entities package: Entities.ForEach, for each shape of lambda that QuickSystems
// passes. A delegate's name spells its parameters: E the Entity, C a class component, S a shared component,
// B a dynamic buffer, R a component by ref. The generic constraints tell C from S and B.
using System;
using System.Linq;

namespace Unity.Entities
{
    public delegate void F_R<T1>(ref T1 t1);
    public delegate void F_RR<T1, T2>(ref T1 t1, ref T2 t2);
    public delegate void F_RRR<T1, T2, T3>(ref T1 t1, ref T2 t2, ref T3 t3);
    public delegate void F_RRRR<T1, T2, T3, T4>(ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    public delegate void F_RRRRR<T1, T2, T3, T4, T5>(ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);
    public delegate void F_C<C>(C c);
    public delegate void F_CR<C, T1>(C c, ref T1 t1);
    public delegate void F_CRR<C, T1, T2>(C c, ref T1 t1, ref T2 t2);
    public delegate void F_CRRR<C, T1, T2, T3>(C c, ref T1 t1, ref T2 t2, ref T3 t3);
    public delegate void F_CRRRR<C, T1, T2, T3, T4>(C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    public delegate void F_CRRRRR<C, T1, T2, T3, T4, T5>(C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);
    public delegate void F_S<S>(S s);
    public delegate void F_SR<S, T1>(S s, ref T1 t1);
    public delegate void F_SRR<S, T1, T2>(S s, ref T1 t1, ref T2 t2);
    public delegate void F_SRRR<S, T1, T2, T3>(S s, ref T1 t1, ref T2 t2, ref T3 t3);
    public delegate void F_SRRRR<S, T1, T2, T3, T4>(S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    public delegate void F_SRRRRR<S, T1, T2, T3, T4, T5>(S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);
    public delegate void F_B<D>(DynamicBuffer<D> d);
    public delegate void F_BR<D, T1>(DynamicBuffer<D> d, ref T1 t1);
    public delegate void F_BRR<D, T1, T2>(DynamicBuffer<D> d, ref T1 t1, ref T2 t2);
    public delegate void F_BRRR<D, T1, T2, T3>(DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3);
    public delegate void F_BRRRR<D, T1, T2, T3, T4>(DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    public delegate void F_BRRRRR<D, T1, T2, T3, T4, T5>(DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);
    public delegate void F_E(Entity e);
    public delegate void F_ER<T1>(Entity e, ref T1 t1);
    public delegate void F_ERR<T1, T2>(Entity e, ref T1 t1, ref T2 t2);
    public delegate void F_ERRR<T1, T2, T3>(Entity e, ref T1 t1, ref T2 t2, ref T3 t3);
    public delegate void F_ERRRR<T1, T2, T3, T4>(Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    public delegate void F_ERRRRR<T1, T2, T3, T4, T5>(Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);
    public delegate void F_EC<C>(Entity e, C c);
    public delegate void F_ECR<C, T1>(Entity e, C c, ref T1 t1);
    public delegate void F_ECRR<C, T1, T2>(Entity e, C c, ref T1 t1, ref T2 t2);
    public delegate void F_ECRRR<C, T1, T2, T3>(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3);
    public delegate void F_ECRRRR<C, T1, T2, T3, T4>(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    public delegate void F_ECRRRRR<C, T1, T2, T3, T4, T5>(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);
    public delegate void F_ES<S>(Entity e, S s);
    public delegate void F_ESR<S, T1>(Entity e, S s, ref T1 t1);
    public delegate void F_ESRR<S, T1, T2>(Entity e, S s, ref T1 t1, ref T2 t2);
    public delegate void F_ESRRR<S, T1, T2, T3>(Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3);
    public delegate void F_ESRRRR<S, T1, T2, T3, T4>(Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    public delegate void F_ESRRRRR<S, T1, T2, T3, T4, T5>(Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);
    public delegate void F_EB<D>(Entity e, DynamicBuffer<D> d);
    public delegate void F_EBR<D, T1>(Entity e, DynamicBuffer<D> d, ref T1 t1);
    public delegate void F_EBRR<D, T1, T2>(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2);
    public delegate void F_EBRRR<D, T1, T2, T3>(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3);
    public delegate void F_EBRRRR<D, T1, T2, T3, T4>(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    public delegate void F_EBRRRRR<D, T1, T2, T3, T4, T5>(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);

    public struct EntityQueryBuilder
    {
        readonly ComponentSystemBase m_System;
        readonly EntityQuery m_Query;

        internal EntityQueryBuilder(ComponentSystemBase system, EntityQuery query = null)
        {
            m_System = system;
            m_Query = query;
        }

        public EntityQueryBuilder With(EntityQuery query) => new EntityQueryBuilder(m_System, query);

        public void ForEach<T1>(F_R<T1> action) where T1 : struct, IComponentData => Run(action);
        public void ForEach<T1, T2>(F_RR<T1, T2> action) where T1 : struct, IComponentData where T2 : struct, IComponentData => Run(action);
        public void ForEach<T1, T2, T3>(F_RRR<T1, T2, T3> action) where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData => Run(action);
        public void ForEach<T1, T2, T3, T4>(F_RRRR<T1, T2, T3, T4> action) where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData => Run(action);
        public void ForEach<T1, T2, T3, T4, T5>(F_RRRRR<T1, T2, T3, T4, T5> action) where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData => Run(action);
        public void ForEach<C>(F_C<C> action) where C : class => Run(action);
        public void ForEach<C, T1>(F_CR<C, T1> action) where C : class where T1 : struct, IComponentData => Run(action);
        public void ForEach<C, T1, T2>(F_CRR<C, T1, T2> action) where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData => Run(action);
        public void ForEach<C, T1, T2, T3>(F_CRRR<C, T1, T2, T3> action) where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData => Run(action);
        public void ForEach<C, T1, T2, T3, T4>(F_CRRRR<C, T1, T2, T3, T4> action) where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData => Run(action);
        public void ForEach<C, T1, T2, T3, T4, T5>(F_CRRRRR<C, T1, T2, T3, T4, T5> action) where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData => Run(action);
        public void ForEach<S>(F_S<S> action) where S : struct, ISharedComponentData => Run(action);
        public void ForEach<S, T1>(F_SR<S, T1> action) where S : struct, ISharedComponentData where T1 : struct, IComponentData => Run(action);
        public void ForEach<S, T1, T2>(F_SRR<S, T1, T2> action) where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData => Run(action);
        public void ForEach<S, T1, T2, T3>(F_SRRR<S, T1, T2, T3> action) where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData => Run(action);
        public void ForEach<S, T1, T2, T3, T4>(F_SRRRR<S, T1, T2, T3, T4> action) where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData => Run(action);
        public void ForEach<S, T1, T2, T3, T4, T5>(F_SRRRRR<S, T1, T2, T3, T4, T5> action) where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData => Run(action);
        public void ForEach<D>(F_B<D> action) where D : struct, IBufferElementData => Run(action);
        public void ForEach<D, T1>(F_BR<D, T1> action) where D : struct, IBufferElementData where T1 : struct, IComponentData => Run(action);
        public void ForEach<D, T1, T2>(F_BRR<D, T1, T2> action) where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData => Run(action);
        public void ForEach<D, T1, T2, T3>(F_BRRR<D, T1, T2, T3> action) where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData => Run(action);
        public void ForEach<D, T1, T2, T3, T4>(F_BRRRR<D, T1, T2, T3, T4> action) where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData => Run(action);
        public void ForEach<D, T1, T2, T3, T4, T5>(F_BRRRRR<D, T1, T2, T3, T4, T5> action) where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData => Run(action);
        public void ForEach(F_E action) => Run(action);
        public void ForEach<T1>(F_ER<T1> action) where T1 : struct, IComponentData => Run(action);
        public void ForEach<T1, T2>(F_ERR<T1, T2> action) where T1 : struct, IComponentData where T2 : struct, IComponentData => Run(action);
        public void ForEach<T1, T2, T3>(F_ERRR<T1, T2, T3> action) where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData => Run(action);
        public void ForEach<T1, T2, T3, T4>(F_ERRRR<T1, T2, T3, T4> action) where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData => Run(action);
        public void ForEach<T1, T2, T3, T4, T5>(F_ERRRRR<T1, T2, T3, T4, T5> action) where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData => Run(action);
        public void ForEach<C>(F_EC<C> action) where C : class => Run(action);
        public void ForEach<C, T1>(F_ECR<C, T1> action) where C : class where T1 : struct, IComponentData => Run(action);
        public void ForEach<C, T1, T2>(F_ECRR<C, T1, T2> action) where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData => Run(action);
        public void ForEach<C, T1, T2, T3>(F_ECRRR<C, T1, T2, T3> action) where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData => Run(action);
        public void ForEach<C, T1, T2, T3, T4>(F_ECRRRR<C, T1, T2, T3, T4> action) where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData => Run(action);
        public void ForEach<C, T1, T2, T3, T4, T5>(F_ECRRRRR<C, T1, T2, T3, T4, T5> action) where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData => Run(action);
        public void ForEach<S>(F_ES<S> action) where S : struct, ISharedComponentData => Run(action);
        public void ForEach<S, T1>(F_ESR<S, T1> action) where S : struct, ISharedComponentData where T1 : struct, IComponentData => Run(action);
        public void ForEach<S, T1, T2>(F_ESRR<S, T1, T2> action) where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData => Run(action);
        public void ForEach<S, T1, T2, T3>(F_ESRRR<S, T1, T2, T3> action) where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData => Run(action);
        public void ForEach<S, T1, T2, T3, T4>(F_ESRRRR<S, T1, T2, T3, T4> action) where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData => Run(action);
        public void ForEach<S, T1, T2, T3, T4, T5>(F_ESRRRRR<S, T1, T2, T3, T4, T5> action) where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData => Run(action);
        public void ForEach<D>(F_EB<D> action) where D : struct, IBufferElementData => Run(action);
        public void ForEach<D, T1>(F_EBR<D, T1> action) where D : struct, IBufferElementData where T1 : struct, IComponentData => Run(action);
        public void ForEach<D, T1, T2>(F_EBRR<D, T1, T2> action) where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData => Run(action);
        public void ForEach<D, T1, T2, T3>(F_EBRRR<D, T1, T2, T3> action) where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData => Run(action);
        public void ForEach<D, T1, T2, T3, T4>(F_EBRRRR<D, T1, T2, T3, T4> action) where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData => Run(action);
        public void ForEach<D, T1, T2, T3, T4, T5>(F_EBRRRRR<D, T1, T2, T3, T4, T5> action) where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData => Run(action);

        // Visits, in creation order, each entity that the query given to With matches (where none was, the
        // query of the lambda's own components), hands each parameter the entity's component (the Entity
        // itself for an Entity), and writes every ref parameter back. An entity destroyed meanwhile is skipped.
        void Run(Delegate action)
        {
            var parameters = action.GetType().GetMethod("Invoke").GetParameters();
            var types = parameters.Select(parameter => ComponentOf(parameter.ParameterType)).ToArray();
            var query = m_Query ?? m_System.GetLambdaQuery(action.GetType(),
                types.Where(type => type != typeof(Entity)).Select(type => (ComponentType)type).ToArray());
            var manager = m_System.World.EntityManager;
            // Iterating a copy of the matches lets the lambda create, destroy or add to entities
            // here, and an entity created meanwhile is not visited; Unity throws on such
            // structural changes during ForEach and takes them through PostUpdateCommands.
            foreach (var entity in manager.Matching(query).ToList())
            {
                if (!manager.Exists(entity))
                    continue;
                var args = types.Select(type => type == typeof(Entity) ? entity : manager.Get(entity, type)).ToArray();
                // DynamicInvoke wraps any exception the lambda throws in a
                // TargetInvocationException, while Unity calls the lambda directly and its
                // exception comes through unchanged.
                action.DynamicInvoke(args);
                // The lambda edits boxed copies that are stored back only after it returns, so
                // reading the same component through the EntityManager inside the lambda gives the
                // old value; Unity's ref parameters point at the component's own storage.
                for (var i = 0; i < args.Length; i++)
                    if (parameters[i].ParameterType.IsByRef)
                        manager.Set(entity, types[i], args[i]);
            }
        }

        static Type ComponentOf(Type parameterType)
        {
            if (parameterType.IsByRef)
                return parameterType.GetElementType();
            if (parameterType.IsGenericType && parameterType.GetGenericTypeDefinition() == typeof(DynamicBuffer<>))
                return parameterType.GetGenericArguments()[0];
            return parameterType;
        }
    }
}
