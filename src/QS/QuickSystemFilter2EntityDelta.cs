/*
 * Declares abstract ECS system bases that each build one entity query in OnCreate and, in the
 * parameterless OnUpdate, visit every entity matching it, passing the entity, an optional class
 * component C, any struct components by ref and the update's delta time to an abstract per-entity
 * OnUpdate. The filter types F1 and F2 only narrow the query and never reach the callback. The
 * query lives in m_MainGroup, inherited from QuickSystemBase, so OnCreate must run before OnUpdate
 * reads it. Paired variants differ only in holding zero to four struct components, with or without
 * C.
 */
using Unity.Entities;

namespace QS
{
    /// <summary>
    /// 初始化抽象类
    /// </summary>
    /// <typeparam name="F1">Filter限制</typeparam>
    /// <typeparam name="F2">Filter限制</typeparam>
    /// <typeparam name="C">类主信息</typeparam>
    public abstract class QuickSystemFilter2EntityClassDelta<F1, F2, C> : QuickSystemBase
        where C : class
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        /// <param name="c">主信息</param>
        protected abstract void OnUpdate(Entity e, C c, float delta);

        /// <summary>
        /// Builds the query once at creation; OnUpdate reads m_MainGroup, so a subclass overriding
        /// OnCreate must still call this or the query is never set.
        /// </summary>
        protected override void OnCreate()
        {
            // An entity must carry F1, F2 and C to match; only C is handed on, so F1 and F2 act
            // purely as tags selecting which entities are visited.
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2),
                    typeof(C));
        }


        /// <summary>
        /// Runs on each system update and calls the abstract OnUpdate once per matching entity;
        /// with no matches the callback is simply not called.
        /// </summary>
        protected override void OnUpdate()
        {
            // Read once before iterating so every entity in the pass gets the same value; with a
            // 0.02 s frame, all 50 matching entities receive 0.02.
            var delta = Time.DeltaTime;
            // With restricts iteration to m_MainGroup instead of a query inferred from the lambda;
            // every lambda parameter type must be a component that query contains.
            Entities.With(m_MainGroup).ForEach((Entity e, C c
                ) => { OnUpdate(e, c, delta); });
        }
    }

    /// <summary>
    /// 初始化抽象类
    /// </summary>
    /// <typeparam name="F1">Filter限制</typeparam>
    /// <typeparam name="F2">Filter限制</typeparam>
    public abstract class QuickSystemFilter2EntityDelta<F1, F2> : QuickSystemBase
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        protected abstract void OnUpdate(Entity e, float delta);

        /// <summary>
        /// Only the two filter types form this query, so any entity holding both F1 and F2 matches,
        /// whatever else it carries.
        /// </summary>
        protected override void OnCreate()
        {
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2));
        }


        /// <summary>
        /// No component data is fetched here; the callback receives just the entity handle and
        /// delta and must look up anything else itself.
        /// </summary>
        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // The Entity parameter gives the callback a handle it can use to reach further
            // components or queue changes for that specific entity.
            Entities.With(m_MainGroup).ForEach((Entity e
                ) => { OnUpdate(e, delta); });
        }
    }


    /// <summary>
    /// 初始化抽象类
    /// </summary>
    /// <typeparam name="F1">Filter限制</typeparam>
    /// <typeparam name="F2">Filter限制</typeparam>
    /// <typeparam name="C">类主信息</typeparam>
    /// <typeparam name="T1">信息一</typeparam>
    public abstract class QuickSystemFilter2EntityClassDelta<F1, F2, C, T1> : QuickSystemBase
        where C : class
        where T1 : struct, IComponentData
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        /// <param name="c">主信息</param>
        /// <param name="t1">组件一</param>
        protected abstract void OnUpdate(Entity e, C c, ref T1 t1, float delta);

        /// <summary>
        /// Adds T1 to the class variant's query; the type list here and the lambda parameters must
        /// stay in step whenever one is changed.
        /// </summary>
        protected override void OnCreate()
        {
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2),
                    typeof(C), typeof(T1));
        }


        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // t1 travels by ref into the abstract OnUpdate, so assignments there land in the
            // entity's stored T1; C is a reference type, so field changes on c reach the same
            // object.
            Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1
                ) => { OnUpdate(e, c, ref t1, delta); });
        }
    }

    /// <summary>
    /// 初始化抽象类
    /// </summary>
    /// <typeparam name="F1">Filter限制</typeparam>
    /// <typeparam name="F2">Filter限制</typeparam>
    /// <typeparam name="T1">信息一</typeparam>
    public abstract class QuickSystemFilter2EntityDelta<F1, F2, T1> : QuickSystemBase
        where T1 : struct, IComponentData
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        /// <param name="t1">组件一</param>
        protected abstract void OnUpdate(Entity e, ref T1 t1, float delta);

        protected override void OnCreate()
        {
            // Same query as the class variant minus C, so entities lacking any class component
            // still match.
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2),
                    typeof(T1));
        }


        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // Entity comes first, then ref components; the ForEach delegate overloads fix this
            // order, with a class component placed between them when present.
            Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1
                ) => { OnUpdate(e, ref t1, delta); });
        }
    }

    /// <summary>
    /// 初始化抽象类
    /// </summary>
    /// <typeparam name="F1">Filter限制</typeparam>
    /// <typeparam name="F2">Filter限制</typeparam>
    /// <typeparam name="C">类主信息</typeparam>
    /// <typeparam name="T1">信息一</typeparam>
    /// <typeparam name="T2">信息二</typeparam>
    public abstract class QuickSystemFilter2EntityClassDelta<F1, F2, C, T1, T2> : QuickSystemBase
        where C : class
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        /// <param name="c">主信息</param>
        /// <param name="t1">组件一</param>
        /// <param name="t2">组件二</param>
        protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, float delta);

        protected override void OnCreate()
        {
            // Both T1 and T2 join the query; an entity missing either is skipped entirely rather
            // than visited with a default value.
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2),
                    typeof(C), typeof(T1), typeof(T2));
        }


        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // Parameter order here must match the abstract OnUpdate's order, since each component
            // is passed positionally.
            Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2
                ) => { OnUpdate(e, c, ref t1, ref t2, delta); });
        }
    }


    /// <summary>
    /// 初始化抽象类
    /// </summary>
    /// <typeparam name="F1">Filter限制</typeparam>
    /// <typeparam name="F2">Filter限制</typeparam>
    /// <typeparam name="T1">信息一</typeparam>
    /// <typeparam name="T2">信息二</typeparam>
    public abstract class QuickSystemFilter2EntityDelta<F1, F2, T1, T2> : QuickSystemBase
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        /// <param name="t1">组件一</param>
        /// <param name="t2">组件二</param>
        protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, float delta);

        protected override void OnCreate()
        {
            // The query's type order does not affect matching; the lambda's order alone decides
            // which value lands in which argument.
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2),
                    typeof(T1), typeof(T2));
        }


        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // Each ref argument aliases the entity's own component, so writes made by the callback
            // persist after this update without any explicit set call.
            Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1, ref T2 t2
                ) => { OnUpdate(e, ref t1, ref t2, delta); });
        }
    }


    /// <summary>
    /// 初始化抽象类
    /// </summary>
    /// <typeparam name="F1">Filter限制</typeparam>
    /// <typeparam name="F2">Filter限制</typeparam>
    /// <typeparam name="C">类主信息</typeparam>
    /// <typeparam name="T1">信息一</typeparam>
    /// <typeparam name="T2">信息二</typeparam>
    /// <typeparam name="T3">信息三</typeparam>
    public abstract class QuickSystemFilter2EntityClassDelta<F1, F2, C, T1, T2, T3> : QuickSystemBase
        where C : class
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
        where T3 : struct, IComponentData
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        /// <param name="c">主信息</param>
        /// <param name="t1">组件一</param>
        /// <param name="t2">组件二</param>
        /// <param name="t3">组件三</param>
        protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, float delta);

        protected override void OnCreate()
        {
            // C plus three struct components are required; adding a type here without adding it to
            // the lambda leaves it as a further filter only.
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2),
                    typeof(C), typeof(T1), typeof(T2), typeof(T3));
        }


        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // Delta is captured by the lambda from the local read above, so the value seen per
            // entity does not change while this iteration runs.
            Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3
                ) => { OnUpdate(e, c, ref t1, ref t2, ref t3, delta); });
        }
    }


    /// <summary>
    /// 初始化抽象类
    /// </summary>
    /// <typeparam name="F1">Filter限制</typeparam>
    /// <typeparam name="F2">Filter限制</typeparam>
    /// <typeparam name="T1">信息一</typeparam>
    /// <typeparam name="T2">信息二</typeparam>
    /// <typeparam name="T3">信息三</typeparam>
    public abstract class QuickSystemFilter2EntityDelta<F1, F2, T1, T2, T3> : QuickSystemBase
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
        where T3 : struct, IComponentData
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        /// <param name="t1">组件一</param>
        /// <param name="t2">组件二</param>
        /// <param name="t3">组件三</param>
        protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3, float delta);

        protected override void OnCreate()
        {
            // The struct-only three-component query; like the other variants, F1 and F2 filter but
            // are not delivered.
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2),
                    typeof(T1), typeof(T2), typeof(T3));
        }


        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // Three ref components are passed through unchanged in order t1, t2, t3, matching the
            // abstract signature.
            Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1, ref T2 t2, ref T3 t3
                ) => { OnUpdate(e, ref t1, ref t2, ref t3, delta); });
        }
    }


    /// <summary>
    /// 初始化抽象类
    /// </summary>
    /// <typeparam name="F1">Filter限制</typeparam>
    /// <typeparam name="F2">Filter限制</typeparam>
    /// <typeparam name="C">类主信息</typeparam>
    /// <typeparam name="T1">信息一</typeparam>
    /// <typeparam name="T2">信息二</typeparam>
    /// <typeparam name="T3">信息三</typeparam>
    /// <typeparam name="T4">信息四</typeparam>
    public abstract class QuickSystemFilter2EntityClassDelta<F1, F2, C, T1, T2, T3, T4> : QuickSystemBase
        where C : class
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
        where T3 : struct, IComponentData
        where T4 : struct, IComponentData
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        /// <param name="c">主信息</param>
        /// <param name="t1">组件一</param>
        /// <param name="t2">组件二</param>
        /// <param name="t3">组件三</param>
        /// <param name="t4">组件四</param>
        protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);

        protected override void OnCreate()
        {
            // The broadest class query here: an entity needs F1, F2, C and all four struct
            // components, seven types in total.
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2),
                    typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
        }


        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // The callback receives seven arguments per entity; with 10 matches the abstract
            // OnUpdate runs 10 times in this update.
            Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4
                ) => { OnUpdate(e, c, ref t1, ref t2, ref t3, ref t4, delta); });
        }
    }


    /// <summary>
    /// 初始化抽象类
    /// </summary>
    /// <typeparam name="F1">Filter限制</typeparam>
    /// <typeparam name="F2">Filter限制</typeparam>
    /// <typeparam name="T1">信息一</typeparam>
    /// <typeparam name="T2">信息二</typeparam>
    /// <typeparam name="T3">信息三</typeparam>
    /// <typeparam name="T4">信息四</typeparam>
    public abstract class QuickSystemFilter2EntityDelta<F1, F2, T1, T2, T3, T4> : QuickSystemBase
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
        where T3 : struct, IComponentData
        where T4 : struct, IComponentData
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        /// <param name="t1">组件一</param>
        /// <param name="t2">组件二</param>
        /// <param name="t3">组件三</param>
        /// <param name="t4">组件四</param>
        protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);

        protected override void OnCreate()
        {
            // Struct-only four-component query; six types in all must be present on an entity for
            // it to be visited.
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2),
                    typeof(T1), typeof(T2), typeof(T3), typeof(T4));
        }


        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // Writes through any of the four refs go straight to that entity's stored components,
            // as in every other variant.
            Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4
                ) => { OnUpdate(e, ref t1, ref t2, ref t3, ref t4, delta); });
        }
    }
}
