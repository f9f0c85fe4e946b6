/*
 * Declares abstract base systems that match entities having five filter component types,
 * optionally with a class component and up to four struct components. Each system passes the
 * Entity handle to its callback. OnCreate builds and stores the query in m_MainGroup. OnUpdate
 * iterates that query and forwards the entity and its components to an abstract OnUpdate overload.
 * The Entity handle lets a subclass act on the matched entity itself, for example by referring to
 * it in other calls, rather than only reading its components.
 */
using Unity.Entities;

/// <summary>
/// Only the entity handle is passed, so all five type arguments serve purely as required filters.
/// </summary>
public abstract class QuickSystemFilter5Entity<F1, F2, F3, F4, F5> : QuickSystemBase
{
    protected abstract void OnUpdate(Entity e);
    protected override void OnCreate()
    {
        // An entity must have all five types to be visited; having four of them is not enough.
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5));
    }

    protected override void OnUpdate()
    {
        // The Entity parameter must come first in the ForEach delegate for Unity to recognise the
        // shape.
        Entities.With(m_MainGroup).ForEach((Entity e) => { OnUpdate(e); });
    }
}

/// <summary>
/// Adds the class component C after the entity; C is required by the query as well.
/// </summary>
public abstract class QuickSystemFilter5EntityClass<F1, F2, F3, F4, F5, C> : QuickSystemBase where C : class
{
    protected abstract void OnUpdate(Entity e, C c);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(C));
    }

    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, C c) => { OnUpdate(e, c); });
    }
}

/// <summary>
/// Passes T1 by ref, so changes the subclass makes to it are stored on the entity.
/// </summary>
public abstract class QuickSystemFilter5Entity<F1, F2, F3, F4, F5, T1> : QuickSystemBase where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, ref T1 t1);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(T1));
    }

    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1) => { OnUpdate(e, ref t1); });
    }
}

/// <summary>
/// The constraint clauses list T1 before C, which has no effect; the callback still takes the
/// entity, then C, then T1.
/// </summary>
public abstract class QuickSystemFilter5EntityClass<F1, F2, F3, F4, F5, C, T1> : QuickSystemBase
    where T1 : struct, IComponentData where C : class
{
    protected abstract void OnUpdate(Entity e, C c, ref T1 t1);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(C), typeof(T1));
    }

    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1) => { OnUpdate(e, c, ref t1); });
    }
}

/// <summary>
/// Entity plus two ref struct components, both required by the query.
/// </summary>
public abstract class QuickSystemFilter5Entity<F1, F2, F3, F4, F5, T1, T2> : QuickSystemBase 
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(T1), typeof(T2));
    }

    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1, ref T2 t2) => { OnUpdate(e, ref t1, ref t2); });
    }
}

/// <summary>
/// Entity, class component and two ref components; the delegate order is entity, class component,
/// then ref structs.
/// </summary>
public abstract class QuickSystemFilter5EntityClass<F1, F2, F3, F4, F5, C, T1, T2> : QuickSystemBase
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where C : class
{
    protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(C), typeof(T1), typeof(T2));
    }

    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2) => { OnUpdate(e, c, ref t1, ref t2); });
    }
}

/// <summary>
/// Entity plus three ref struct components.
/// </summary>
public abstract class QuickSystemFilter5Entity<F1, F2, F3, F4, F5, T1, T2, T3> : QuickSystemBase 
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(T1), typeof(T2), typeof(T3));
    }

    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1, ref T2 t2, ref T3 t3) => { OnUpdate(e, ref t1, ref t2, ref t3); });
    }
}

/// <summary>
/// Entity, class component and three ref components.
/// </summary>
public abstract class QuickSystemFilter5EntityClass<F1, F2, F3, F4, F5, C, T1, T2, T3> : QuickSystemBase
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
    where C : class
{
    protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(C), typeof(T1), typeof(T2), typeof(T3));
    }

    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3) => { OnUpdate(e, c, ref t1, ref t2, ref t3); });
    }
}

/// <summary>
/// The largest form in this file: entity, class component and four ref components, ten required
/// types in total.
/// </summary>
public abstract class QuickSystemFilter5EntityClass<F1, F2, F3, F4, F5, C, T1, T2, T3, T4> : QuickSystemBase
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
    where T4 : struct, IComponentData
    where C : class
{
    protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }

    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) => { OnUpdate(e, c, ref t1, ref t2, ref t3, ref t4); });
    }
}
