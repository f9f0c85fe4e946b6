/*
 * Generic base systems that run per-entity logic over an entity query built from their type
 * arguments. Each class builds its query once in OnCreate from the filter types (F1, F2, and also
 * F3 in the Filter3 classes) plus the data types, and stores it in the inherited m_MainGroup. The
 * filter types only narrow which entities match and are never passed to the callback. On each
 * update the parameterless OnUpdate walks that query with Entities.With(...).ForEach and forwards
 * each matching entity's data to the abstract OnUpdate overload that a subclass implements. The
 * Delta classes also pass the frame's delta time, the Entity classes also pass the entity, and the
 * Class classes pass a reference-type component C.
 */
using Unity.Entities;

/// <summary>
/// Largest buffer variant: it matches entities that have F1, F2, the buffer D and T1 to T5, and
/// hands the buffer plus the five components to the subclass. The components arrive by ref, so
/// values assigned to t1 to t5 are written back to the entity.
/// </summary>
public abstract class QuickSystemFilter2BufferDelta<F1, F2, D, T1, T2, T3, T4, T5> : QuickSystemBase where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData
{
    /// <summary>
    /// The subclass implements this hook. It is called once per matching entity on each update, and
    /// never if the query matches nothing. The buffer is a handle to the entity's own buffer rather
    /// than a detached list.
    /// </summary>
    protected abstract void OnUpdate(DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);

    /// <summary>
    /// A subclass that overrides OnCreate must call this base version, because m_MainGroup is
    /// assigned only here and OnUpdate depends on it.
    /// </summary>
    protected override void OnCreate()
    {
        // Every listed type is required for a match. F1 and F2 have no constraints and appear only
        // in this list, so they act purely as filters on which entities qualify.
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(D),
            typeof(T1),
            typeof(T2),
            typeof(T3),
            typeof(T4),
            typeof(T5)
        });
    }

    /// <summary>
    /// This override has no parameters and differs from the abstract hook only by its parameter
    /// list. The call inside the lambda therefore resolves to the subclass hook and does not
    /// recurse into this method.
    /// </summary>
    protected override void OnUpdate()
    {
        // Delta is read once before the loop, so every entity in this update gets the same value.
        // At about 60 frames per second that is roughly 0.016 for each of them.
        float delta = Time.DeltaTime;
        // With restricts the iteration to m_MainGroup so the filter types take effect. Each lambda
        // parameter type has to be one of the query's types.
        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
        {
            OnUpdate(d, ref t1, ref t2, ref t3, ref t4, ref t5, delta);
        });
    }
}

/// <summary>
/// Same pattern with four components, T1 to T4, beside the buffer D.
/// </summary>
public abstract class QuickSystemFilter2BufferDelta<F1, F2, D, T1, T2, T3, T4> : QuickSystemBase where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData
{
    protected abstract void OnUpdate(DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(D),
            typeof(T1),
            typeof(T2),
            typeof(T3),
            typeof(T4)
        });
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
        {
            OnUpdate(d, ref t1, ref t2, ref t3, ref t4, delta);
        });
    }
}

/// <summary>
/// Same pattern with three components beside the buffer.
/// </summary>
public abstract class QuickSystemFilter2BufferDelta<F1, F2, D, T1, T2, T3> : QuickSystemBase where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData
{
    protected abstract void OnUpdate(DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(D),
            typeof(T1),
            typeof(T2),
            typeof(T3)
        });
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3) =>
        {
            OnUpdate(d, ref t1, ref t2, ref t3, delta);
        });
    }
}

/// <summary>
/// Same pattern with two components beside the buffer.
/// </summary>
public abstract class QuickSystemFilter2BufferDelta<F1, F2, D, T1, T2> : QuickSystemBase where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(DynamicBuffer<D> d, ref T1 t1, ref T2 t2, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(D),
            typeof(T1),
            typeof(T2)
        });
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d, ref T1 t1, ref T2 t2) =>
        {
            OnUpdate(d, ref t1, ref t2, delta);
        });
    }
}

/// <summary>
/// Same pattern with one component beside the buffer.
/// </summary>
public abstract class QuickSystemFilter2BufferDelta<F1, F2, D, T1> : QuickSystemBase where D : struct, IBufferElementData where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(DynamicBuffer<D> d, ref T1 t1, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(D),
            typeof(T1)
        });
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d, ref T1 t1) =>
        {
            OnUpdate(d, ref t1, delta);
        });
    }
}

/// <summary>
/// Buffer-only variant: the subclass receives just the buffer and the delta for each entity that
/// has F1, F2 and D.
/// </summary>
public abstract class QuickSystemFilter2BufferDelta<F1, F2, D> : QuickSystemBase where D : struct, IBufferElementData
{
    protected abstract void OnUpdate(DynamicBuffer<D> d, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(D)
        });
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        // When no entity has all three types, this loop does nothing and the hook is not called.
        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d) =>
        {
            OnUpdate(d, delta);
        });
    }
}

/// <summary>
/// Entity variant: the query is the same as the buffer-delta class of the same arity, but the
/// callback also receives the Entity being processed.
/// </summary>
public abstract class QuickSystemFilter2EntityBufferDelta<F1, F2, D, T1, T2, T3, T4, T5> : QuickSystemBase where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(D),
            typeof(T1),
            typeof(T2),
            typeof(T3),
            typeof(T4),
            typeof(T5)
        });
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        // Entity is not a query component. ForEach supplies it for the entity being visited, which
        // is why it is absent from the type list in OnCreate.
        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
        {
            OnUpdate(e, d, ref t1, ref t2, ref t3, ref t4, ref t5, delta);
        });
    }
}

/// <summary>
/// Entity variant with four components.
/// </summary>
public abstract class QuickSystemFilter2EntityBufferDelta<F1, F2, D, T1, T2, T3, T4> : QuickSystemBase where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(D),
            typeof(T1),
            typeof(T2),
            typeof(T3),
            typeof(T4)
        });
    }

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
/// Entity variant with three components.
/// </summary>
public abstract class QuickSystemFilter2EntityBufferDelta<F1, F2, D, T1, T2, T3> : QuickSystemBase where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(D),
            typeof(T1),
            typeof(T2),
            typeof(T3)
        });
    }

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
/// Entity variant with two components.
/// </summary>
public abstract class QuickSystemFilter2EntityBufferDelta<F1, F2, D, T1, T2> : QuickSystemBase where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(D),
            typeof(T1),
            typeof(T2)
        });
    }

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
/// Entity variant with one component.
/// </summary>
public abstract class QuickSystemFilter2EntityBufferDelta<F1, F2, D, T1> : QuickSystemBase where D : struct, IBufferElementData where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(D),
            typeof(T1)
        });
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d, ref T1 t1) =>
        {
            OnUpdate(e, d, ref t1, delta);
        });
    }
}

/// <summary>
/// Entity variant with only the buffer, the entity and the delta.
/// </summary>
public abstract class QuickSystemFilter2EntityBufferDelta<F1, F2, D> : QuickSystemBase where D : struct, IBufferElementData
{
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(D)
        });
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d) =>
        {
            OnUpdate(e, d, delta);
        });
    }
}

/// <summary>
/// Three filter types and no buffer or delta; the subclass gets only ref component data. Any time
/// value the subclass needs must come from somewhere other than this callback.
/// </summary>
public abstract class QuickSystemFilter3<F1, F2, F3, T1, T2, T3> : QuickSystemBase where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData
{
    protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(F3),
            typeof(T1),
            typeof(T2),
            typeof(T3)
        });
    }

    protected override void OnUpdate()
    {
        // No delta is captured here, unlike the buffer classes, so this lambda uses only the
        // component references.
        Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2, ref T3 t3) =>
        {
            OnUpdate(ref t1, ref t2, ref t3);
        });
    }
}

/// <summary>
/// Class variant: C must be a reference type and is part of the query, so only entities that carry
/// an object of type C match.
/// </summary>
public abstract class QuickSystemFilter3Class<F1, F2, F3, C, T1, T2, T3> : QuickSystemBase where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData
{
    protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(F3),
            typeof(C),
            typeof(T1),
            typeof(T2),
            typeof(T3)
        });
    }

    protected override void OnUpdate()
    {
        // C is passed as an object reference, not by ref. Field changes made through c affect that
        // shared object, while the T values are written back through ref.
        Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2, ref T3 t3) =>
        {
            OnUpdate(c, ref t1, ref t2, ref t3);
        });
    }
}

/// <summary>
/// Filter3 with two ref components and no class object.
/// </summary>
public abstract class QuickSystemFilter3<F1, F2, F3, T1, T2> : QuickSystemBase where T1 : struct, IComponentData where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(ref T1 t1, ref T2 t2);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(F3),
            typeof(T1),
            typeof(T2)
        });
    }

    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2) =>
        {
            OnUpdate(ref t1, ref t2);
        });
    }
}

/// <summary>
/// Class variant with two ref components.
/// </summary>
public abstract class QuickSystemFilter3Class<F1, F2, F3, C, T1, T2> : QuickSystemBase where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(F3),
            typeof(C),
            typeof(T1),
            typeof(T2)
        });
    }

    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2) =>
        {
            OnUpdate(c, ref t1, ref t2);
        });
    }
}

/// <summary>
/// Filter3 with a single ref component.
/// </summary>
public abstract class QuickSystemFilter3<F1, F2, F3, T1> : QuickSystemBase where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(ref T1 t1);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(F3),
            typeof(T1)
        });
    }

    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((ref T1 t1) =>
        {
            OnUpdate(ref t1);
        });
    }
}

/// <summary>
/// Class variant with one ref component.
/// </summary>
public abstract class QuickSystemFilter3Class<F1, F2, F3, C, T1> : QuickSystemBase where C : class where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(C c, ref T1 t1);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(F3),
            typeof(C),
            typeof(T1)
        });
    }

    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((C c, ref T1 t1) =>
        {
            OnUpdate(c, ref t1);
        });
    }
}

/// <summary>
/// Smallest variant: only the C object of each entity matching F1, F2, F3 and C reaches the
/// callback, with no struct data.
/// </summary>
public abstract class QuickSystemFilter3Class<F1, F2, F3, C> : QuickSystemBase where C : class
{
    protected abstract void OnUpdate(C c);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(new ComponentType[]
        {
            typeof(F1),
            typeof(F2),
            typeof(F3),
            typeof(C)
        });
    }

    protected override void OnUpdate()
    {
        // The hook gets c alone, so any struct data the subclass needs must be read outside this
        // callback.
        Entities.With(m_MainGroup).ForEach((C c) =>
        {
            OnUpdate(c);
        });
    }
}
