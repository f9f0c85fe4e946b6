/*
 * Six abstract system bases, told apart by how many type parameters they take, each visit every
 * entity that has the filter types F1 and F2, a shared component S and zero to five plain
 * components. OnCreate builds the query once into m_MainGroup. OnUpdate walks that query and hands
 * each entity, its S value and refs to T1 onward to the subclass's OnUpdate overload.
 */
using Unity.Entities;
/// <summary>
/// F1 and F2 have no constraints; they only narrow the query and never reach the callback.
/// </summary>
public abstract class QuickSystemFilter2EntityShared<F1, F2, S> : QuickSystemBase
    where S : struct, ISharedComponentData
{
    /// <summary>
    /// S arrives by value, so changing it inside the override alters only the local copy and
    /// nothing is written back to the entity.
    /// </summary>
    protected abstract void OnUpdate(Entity e, S s);
    
    protected override void OnCreate()
    {
        // Every listed type is required, so an entity lacking any one of them, F1 or F2 included,
        // is skipped.
        m_MainGroup = GetEntityQuery(new ComponentType[] { typeof(F1), typeof(F2), typeof(S) });
    }
    
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach(
            (Entity e, S s) =>
            {
                // Called once per matching entity, so entities that share the same S value each
                // trigger their own call; with no matches it is never called.
                OnUpdate(e, s);
            }
        );
    }
}

public abstract class QuickSystemFilter2EntityShared<F1, F2, S, T1> : QuickSystemBase
    where S : struct, ISharedComponentData
    where T1 : struct, IComponentData
{
    /// <summary>
    /// T1 is passed by ref, so assignments to it in the override update the entity's stored
    /// component.
    /// </summary>
    protected abstract void OnUpdate(Entity e, S s, ref T1 t1);
    
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[] { typeof(F1), typeof(F2), typeof(S), typeof(T1) });
    }
    
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach(
            (Entity e, S s, ref T1 t1) =>
            {
                OnUpdate(e, s, ref t1);
            }
        );
    }
}

/// <summary>
/// Differs from the one-component version only by also requiring T2 and passing it by ref after T1.
/// </summary>
public abstract class QuickSystemFilter2EntityShared<F1, F2, S, T1, T2> : QuickSystemBase
    where S : struct, ISharedComponentData
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, S s, ref T1 t1, ref T2 t2);
    
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[] { typeof(F1), typeof(F2), typeof(S), typeof(T1), typeof(T2) });
    }
    
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach(
            (Entity e, S s, ref T1 t1, ref T2 t2) =>
            {
                OnUpdate(e, s, ref t1, ref t2);
            }
        );
    }
}

public abstract class QuickSystemFilter2EntityShared<F1, F2, S, T1, T2, T3> : QuickSystemBase
    where S : struct, ISharedComponentData
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3);
    
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[] { typeof(F1), typeof(F2), typeof(S), typeof(T1), typeof(T2), typeof(T3) });
    }
    
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach(
            (Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3) =>
            {
                OnUpdate(e, s, ref t1, ref t2, ref t3);
            }
        );
    }
}

public abstract class QuickSystemFilter2EntityShared<F1, F2, S, T1, T2, T3, T4> : QuickSystemBase
    where S : struct, ISharedComponentData
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
    where T4 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[] { typeof(F1), typeof(F2), typeof(S), typeof(T1), typeof(T2), typeof(T3), typeof(T4) });
    }
    
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach(
            (Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
            {
                OnUpdate(e, s, ref t1, ref t2, ref t3, ref t4);
            }
        );
    }
}

public abstract class QuickSystemFilter2EntityShared<F1, F2, S, T1, T2, T3, T4, T5> : QuickSystemBase
    where S : struct, ISharedComponentData
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
    where T4 : struct, IComponentData
    where T5 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);
    
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[] { typeof(F1), typeof(F2), typeof(S), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5) });
    }
    
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach(
            (Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
            {
                // The entity, S and all five components are forwarded in declaration order,
                // matching the abstract signature the subclass implements.
                OnUpdate(e, s, ref t1, ref t2, ref t3, ref t4, ref t5);
            }
        );
    }
}
