/*
 * Five abstract system bases, told apart by type-parameter count, call the subclass's OnUpdate for
 * each entity with F1, F2, shared component S and zero to four plain components. Each call adds
 * the frame's delta time as the last argument. The query is made once in OnCreate and stored in
 * m_MainGroup, which each update then walks.
 */
using Unity.Entities;
public abstract class QuickSystemFilter2SharedDelta<F1, F2, S> : QuickSystemBase
    where S : struct, ISharedComponentData
{
    /// <summary>
    /// delta comes last, after S and any components, in every overload here.
    /// </summary>
    protected abstract void OnUpdate(S s, float delta);
    
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[] { typeof(F1), typeof(F2), typeof(S) });
    }
    
    protected override void OnUpdate()
    {
        // Time.DeltaTime is read once before the loop and captured by the lambda, so all entities
        // in one update share the same value; with no matching entities it is read but never used.
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
            (S s) =>
            {
                // Runs once per entity, so one shared S value can arrive many times with the same
                // delta.
                OnUpdate(s, delta);
            }
        );
    }
}

public abstract class QuickSystemFilter2SharedDelta<F1, F2, S, T1> : QuickSystemBase
    where S : struct, ISharedComponentData
    where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(S s, ref T1 t1, float delta);
    
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[] { typeof(F1), typeof(F2), typeof(S), typeof(T1) });
    }
    
    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
            (S s, ref T1 t1) =>
            {
                // t1 is passed by ref, so any change the override makes using delta is written
                // into the entity's component.
                OnUpdate(s, ref t1, delta);
            }
        );
    }
}

public abstract class QuickSystemFilter2SharedDelta<F1, F2, S, T1, T2> : QuickSystemBase
    where S : struct, ISharedComponentData
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(S s, ref T1 t1, ref T2 t2, float delta);
    
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[] { typeof(F1), typeof(F2), typeof(S), typeof(T1), typeof(T2) });
    }
    
    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
            (S s, ref T1 t1, ref T2 t2) =>
            {
                OnUpdate(s, ref t1, ref t2, delta);
            }
        );
    }
}

public abstract class QuickSystemFilter2SharedDelta<F1, F2, S, T1, T2, T3> : QuickSystemBase
    where S : struct, ISharedComponentData
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
{
    protected abstract void OnUpdate(S s, ref T1 t1, ref T2 t2, ref T3 t3, float delta);
    
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[] { typeof(F1), typeof(F2), typeof(S), typeof(T1), typeof(T2), typeof(T3) });
    }
    
    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
            (S s, ref T1 t1, ref T2 t2, ref T3 t3) =>
            {
                OnUpdate(s, ref t1, ref t2, ref t3, delta);
            }
        );
    }
}

public abstract class QuickSystemFilter2SharedDelta<F1, F2, S, T1, T2, T3, T4> : QuickSystemBase
    where S : struct, ISharedComponentData
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
    where T4 : struct, IComponentData
{
    protected abstract void OnUpdate(S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);
    
    protected override void OnCreate()
    {
        // An entity missing any of these seven types, F1 and F2 included, is never visited.
        m_MainGroup = GetEntityQuery(new ComponentType[] { typeof(F1), typeof(F2), typeof(S), typeof(T1), typeof(T2), typeof(T3), typeof(T4) });
    }
    
    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
            (S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
            {
                // All four components and delta are forwarded in the order the abstract signature
                // declares.
                OnUpdate(s, ref t1, ref t2, ref t3, ref t4, delta);
            }
        );
    }
}
