/*
 * Six abstract systems, told apart by generic arity, hand the subclass the Entity handle with
 * buffer D and zero to five ref components, once per matching entity each frame. Every variant has
 * the same flow. OnCreate stores a query in the inherited m_MainGroup, and OnUpdate reads the
 * frame delta, walks that query and forwards each entity's data to the abstract OnUpdate overload.
 */
using Unity.Entities;

public abstract class QuickSystemFilter5EntityBufferDelta<F1, F2, F3, F4, F5, D> : QuickSystemBase where D : struct, IBufferElementData
{
    //Overrideable Funcs
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, float delta);

    //Overrides
    protected override void OnCreate()
    {
        // F1 to F5 are never passed to the callback. Listing them here only narrows which entities
        // match, so all of them must be present along with D.
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(D));
    }

    //Overrides
    protected override void OnUpdate()
    {
        // This is sampled once per system update rather than per entity, so all callbacks in one
        // pass share it.
        float delta = Time.DeltaTime;

        // The Entity parameter tells the callback which entity owns the buffer it is handling.
        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d) =>
        {
            OnUpdate(e, d, delta);
        });
    }
}

/// <summary>
/// This variant adds one ref component, T1. T1 is also required by the query below, so entities
/// lacking it are skipped.
/// </summary>
public abstract class QuickSystemFilter5EntityBufferDelta<F1, F2, F3, F4, F5, D, T1> : QuickSystemBase
        where D : struct, IBufferElementData
        where T1 : struct, IComponentData

{
    //Overrideable Funcs
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, float delta);

    //Overrides
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(D), typeof(T1));
    }

    //Overrides
    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;

        // The ref on t1 carries the callback's writes back to the entity's stored T1 component.
        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d, ref T1 t1) =>
        {
            OnUpdate(e, d, ref t1, delta);
        });
    }
}

/// <summary>
/// In the two-component variant, both T1 and T2 must be present, and both are passed by ref.
/// </summary>
public abstract class QuickSystemFilter5EntityBufferDelta<F1, F2, F3, F4, F5, D, T1, T2> : QuickSystemBase
        where D : struct, IBufferElementData
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
{
    //Overrideable Funcs
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, float delta);

    //Overrides
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(D), typeof(T1), typeof(T2));
    }

    //Overrides
    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;

        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2) =>
        {
            OnUpdate(e, d, ref t1, ref t2, delta);
        });
    }
}

/// <summary>
/// The three-component variant requires T1 to T3 on top of D and the five filters.
/// </summary>
public abstract class QuickSystemFilter5EntityBufferDelta<F1, F2, F3, F4, F5, D, T1, T2, T3> : QuickSystemBase
        where D : struct, IBufferElementData
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
        where T3 : struct, IComponentData
{
    //Overrideable Funcs
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, float delta);

    //Overrides
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(D), typeof(T1), typeof(T2), typeof(T3));
    }

    //Overrides
    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;

        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3) =>
        {
            OnUpdate(e, d, ref t1, ref t2, ref t3, delta);
        });
    }
}

/// <summary>
/// In the four-component variant, the query lists ten types in total: five filters, D, and T1 to
/// T4.
/// </summary>
public abstract class QuickSystemFilter5EntityBufferDelta<F1, F2, F3, F4, F5, D, T1, T2, T3, T4> : QuickSystemBase
        where D : struct, IBufferElementData
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
        where T3 : struct, IComponentData
        where T4 : struct, IComponentData
{
    //Overrideable Funcs
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);

    //Overrides
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(D), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }

    //Overrides
    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;

        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
        {
            OnUpdate(e, d, ref t1, ref t2, ref t3, ref t4, delta);
        });
    }
}

/// <summary>
/// The five-component variant has eleven types in its query and five ref components in its
/// callback.
/// </summary>
public abstract class QuickSystemFilter5EntityBufferDelta<F1, F2, F3, F4, F5, D, T1, T2, T3, T4, T5> : QuickSystemBase
        where D : struct, IBufferElementData
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
        where T3 : struct, IComponentData
        where T4 : struct, IComponentData
        where T5 : struct, IComponentData
{
    //Overrideable Funcs
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);

    //Overrides
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(D), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }

    //Overrides
    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;

        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
        {
            // delta is captured from the enclosing method, so the callback receives the same value
            // for every entity in this pass.
            OnUpdate(e, d, ref t1, ref t2, ref t3, ref t4, ref t5, delta);
        });
    }
}
