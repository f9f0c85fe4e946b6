using Unity.Entities;

namespace QS
{
    /// <summary>
    /// 初始化抽象类
    /// </summary>
    /// <typeparam name="F1">Filter限制</typeparam>
    /// <typeparam name="F2">Filter限制</typeparam>
    /// <typeparam name="C">类主信息</typeparam>
    /// <typeparam name="T1">信息一</typeparam>
    /// <typeparam name="T2">信息二</typeparam>
    public abstract class QuickSystemFilter2ClassDelta<F1, F2, C, T1, T2> : QuickSystemBase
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
        protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, float delta);

        /// <summary>
        /// Derived systems implement only the overload that takes the components and delta. This
        /// override builds the query that decides which entities reach it.
        /// </summary>
        protected override void OnCreate()
        {
            // An entity matches only if it carries all five types. F1 and F2 must merely be
            // present and are never passed to the callback. Each Type converts to a read-write
            // component type, the filters included.
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2), typeof(C), typeof(T1), typeof(T2));
        }

        /// <summary>
        /// Per-entity dispatch lives here. A subclass that overrides this parameterless update
        /// again stops the abstract overload from ever being called.
        /// </summary>
        protected override void OnUpdate()
        {
            // Read once, before the loop, so every entity in one frame gets the same value. At 60
            // frames per second this is about 0.0167, so a speed of 6 per second moves about 0.1
            // that frame.
            var delta = Time.DeltaTime;
            // The ref parameters refer to the entity's stored data, so assignments in the callback
            // persist without a separate write-back. Parameter order is class component first,
            // then the struct components.
            Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2
                ) => { OnUpdate(c, ref t1, ref t2, delta); });
        }
    }
    
    /// <summary>
    /// 初始化抽象类
    /// </summary>
    /// <typeparam name="F1">Filter限制</typeparam>
    /// <typeparam name="F2">Filter限制</typeparam>
    /// <typeparam name="T1">信息一</typeparam>
    /// <typeparam name="T2">信息二</typeparam>
    public abstract class QuickSystemFilter2Delta<F1, F2, T1, T2> : QuickSystemBase
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        /// <param name="t1">组件一</param>
        /// <param name="t2">组件二</param>
        protected abstract void OnUpdate(ref T1 t1, ref T2 t2, float delta);

        /// <summary>
        /// Same as the class variant but with no managed component, so only struct data is handed
        /// over.
        /// </summary>
        protected override void OnCreate()
        {
            // Because the query is created through GetEntityQuery, it is registered with the
            // system. By default the update is then skipped in frames where no entity has all four
            // types.
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2), typeof(T1), typeof(T2));
        }

        protected override void OnUpdate()
        {
            // Captured by the lambda, so the callback never reads the clock itself.
            var delta = Time.DeltaTime;
            Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2
                ) => { OnUpdate(ref t1, ref t2, delta); });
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
    public abstract class QuickSystemFilter2ClassDelta<F1, F2, C, T1, T2, T3> : QuickSystemBase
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
        protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3, float delta);

        /// <summary>
        /// Adds a third struct component. C still has to be attached to the entity as a class
        /// component, or the entity is not matched.
        /// </summary>
        protected override void OnCreate()
        {
            // Six required types. Listing one twice, or repeating a filter among the components,
            // changes nothing about which data reaches the callback.
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2), typeof(C), typeof(T1), typeof(T2), typeof(T3));
        }

        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // The callback's t1 to t3 follow the generic order, not the order the types were
            // listed in the query.
            Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2, ref T3 t3
                ) => { OnUpdate(c, ref t1, ref t2, ref t3, delta); });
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
    public abstract class QuickSystemFilter2Delta<F1, F2, T1, T2, T3> : QuickSystemBase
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
        protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3, float delta);

        /// <summary>
        /// Three struct components, no class component.
        /// </summary>
        protected override void OnCreate()
        {
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2), typeof(T1), typeof(T2), typeof(T3));
        }

        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // All three are passed by ref, so a callback that only reads still holds write access
            // to each of them.
            Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2, ref T3 t3
                ) => { OnUpdate(ref t1, ref t2, ref t3, delta); });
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
    public abstract class QuickSystemFilter2ClassDelta<F1, F2, C, T1, T2, T3, T4> : QuickSystemBase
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
        protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);

        /// <summary>
        /// Four struct components plus the class component C.
        /// </summary>
        protected override void OnCreate()
        {
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2), typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
        }

        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // One call per matching entity, in chunk order; the callback cannot rely on any
            // particular entity ordering.
            Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4
                ) => { OnUpdate(c, ref t1, ref t2, ref t3, ref t4, delta); });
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
    public abstract class QuickSystemFilter2Delta<F1, F2, T1, T2, T3, T4> : QuickSystemBase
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
        protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);

        /// <summary>
        /// Four struct components, no class component.
        /// </summary>
        protected override void OnCreate()
        {
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
        }

        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4
                ) => { OnUpdate(ref t1, ref t2, ref t3, ref t4, delta); });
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
    /// <typeparam name="T5">信息五</typeparam>
    public abstract class QuickSystemFilter2ClassDelta<F1, F2, C, T1, T2, T3, T4, T5> : QuickSystemBase
        where C : class
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
        where T3 : struct, IComponentData
        where T4 : struct, IComponentData
        where T5 : struct, IComponentData
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        /// <param name="c">主信息</param>
        /// <param name="t1">组件一</param>
        /// <param name="t2">组件二</param>
        /// <param name="t3">组件三</param>
        /// <param name="t4">组件四</param>
        /// <param name="t5">组件五</param>
        protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);

        /// <summary>
        /// The widest variant in this family: two filters, one class component and five struct
        /// components.
        /// </summary>
        protected override void OnCreate()
        {
            // Eight required types; an entity missing any one of them is skipped entirely.
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2), typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
        }

        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5
                ) => { OnUpdate(c, ref t1, ref t2, ref t3, ref t4, ref t5, delta); });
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
    /// <typeparam name="T5">信息五</typeparam>
    public abstract class QuickSystemFilter2Delta<F1, F2, T1, T2, T3, T4, T5> : QuickSystemBase
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
        where T3 : struct, IComponentData
        where T4 : struct, IComponentData
        where T5 : struct, IComponentData
    {
        /// <summary>
        /// 根据类型调取更新方法
        /// </summary>
        /// <param name="t1">组件一</param>
        /// <param name="t2">组件二</param>
        /// <param name="t3">组件三</param>
        /// <param name="t4">组件四</param>
        /// <param name="t5">组件五</param>
        protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);

        /// <summary>
        /// Five struct components, no class component.
        /// </summary>
        protected override void OnCreate()
        {
            m_MainGroup =
                GetEntityQuery(typeof(F1), typeof(F2), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
        }

        protected override void OnUpdate()
        {
            var delta = Time.DeltaTime;
            // Delta is the same float for every entity here, so per-frame scaling stays consistent
            // across the batch.
            Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5
                ) => { OnUpdate(ref t1, ref t2, ref t3, ref t4, ref t5, delta); });
        }
    }
}
