/*
 * Generic abstract system bases that turn a component signature into a per-entity callback. Each
 * class builds one entity query from its type arguments in OnCreate, keeps it in m_MainGroup, and
 * on each update walks the matching entities with Entities.With(m_MainGroup).ForEach. Every match
 * is forwarded to an abstract OnUpdate overload that a subclass implements. Struct components
 * arrive by ref, so a subclass edits them in place, and a class-typed C arrives as an object
 * reference. F1 only narrows the query and is never handed to the callback, while the BufferDelta
 * family adds a dynamic buffer and the frame's delta time.
 */
using Unity.Entities;

/// <summary>
/// Matches entities that have buffer D and components T1 and T2, then passes the entity, its
/// buffer, writable references to T1 and T2 and the frame delta to the subclass callback.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemEntityBufferDelta<D, T1, T2> : QuickSystemBase
    where D : struct, IBufferElementData
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
{
    /// <summary>
    /// Runs when the system is created, before any update; a subclass that overrides OnCreate must
    /// call base.OnCreate() so that m_MainGroup holds this query before OnUpdate iterates it.
    /// </summary>
    protected override void OnCreate()
    {
        // The query requires every listed type, so an entity missing any one of them is never
        // visited; for example, one with D and T1 but no T2 is skipped.
        m_MainGroup = GetEntityQuery(typeof(D), typeof(T1), typeof(T2));
    }
    /// <summary>
    /// t1 and t2 refer to the entity's stored component values, so assignments to them persist
    /// after the call, and d is a handle onto the entity's buffer, so element changes stay with the
    /// entity as well.
    /// </summary>
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, float delta);
    protected override void OnUpdate()
    {
        // Read once per system update rather than once per entity, so every entity in the pass
        // gets the same value; at 60 frames per second each of them receives about 0.0167.
        var delta = Time.DeltaTime;

        // The lambda's parameter types must be among those in m_MainGroup; the parameterless
        // OnUpdate and the abstract overload share a name and are told apart only by their
        // signatures.
        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2) =>
        {
            OnUpdate(e, d, ref t1, ref t2, delta);
        });
    }
}
/// <summary>
/// Same pattern as the three-component version, with T3 added to both the query and the callback.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemEntityBufferDelta<D, T1, T2, T3> : QuickSystemBase
    where D : struct, IBufferElementData
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(D), typeof(T1), typeof(T2), typeof(T3));
    }
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, float delta);
    protected override void OnUpdate()
    {
        // Captured before the loop, so the lambda closes over one value for the whole pass.
        var delta = Time.DeltaTime;

        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3) =>
        {
            OnUpdate(e, d, ref t1, ref t2, ref t3, delta);
        });
    }
}
/// <summary>
/// Four-component buffer variant, where an entity needs D plus T1 through T4 all present to be
/// visited.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemEntityBufferDelta<D, T1, T2, T3, T4> : QuickSystemBase
    where D : struct, IBufferElementData
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
    where T4 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(D), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);
    protected override void OnUpdate()
    {
        var delta = Time.DeltaTime;

        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
        {
            OnUpdate(e, d, ref t1, ref t2, ref t3, ref t4, delta);
        });
    }
}
/// <summary>
/// Five-component buffer variant, where an entity must carry D and all of T1 through T5.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemEntityBufferDelta<D, T1, T2, T3, T4, T5> : QuickSystemBase
    where D : struct, IBufferElementData
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
    where T4 : struct, IComponentData
    where T5 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(D), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);
    protected override void OnUpdate()
    {
        // Kept outside the ForEach so that time is sampled once and not re-read for each entity.
        var delta = Time.DeltaTime;

        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
        {
            OnUpdate(e, d, ref t1, ref t2, ref t3, ref t4, ref t5, delta);
        });
    }
}

/// <summary>
/// Filters on F1 and a class-typed component C; F1 carries no constraint, only selects entities,
/// and the callback receives just C, without the entity or F1.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1Class<F1, C> : QuickSystemBase
    where C : class
{
    protected override void OnCreate()
    {
        // An entity that has C but lacks F1 is excluded, so F1 works as a tag-like filter here.
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(C));
    }
    protected abstract void OnUpdate(C c);
    protected override void OnUpdate()
    {
        // Because C is a reference type, the callback gets the object itself, and changes to its
        // members are seen through that object with no ref needed.
        Entities.With(m_MainGroup).ForEach((C c) =>
        {
            OnUpdate(c);
        });
    }
}
/// <summary>
/// Adds struct T1 by ref alongside the class component, with F1 still acting only as a filter.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1Class<F1, C, T1> : QuickSystemBase
    where C : class
    where T1 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(C), typeof(T1));
    }
    protected abstract void OnUpdate(C c, ref T1 t1);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((C c, ref T1 t1) =>
        {
            OnUpdate(c, ref t1);
        });
    }
}
/// <summary>
/// Struct-only filter: F1 must be present on the entity, but only T1 is passed to the callback, by
/// ref.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1<F1, T1> : QuickSystemBase
    where T1 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(T1));
    }
    protected abstract void OnUpdate(ref T1 t1);
    protected override void OnUpdate()
    {
        // Only T1 appears in the lambda, yet the query still limits iteration to entities that
        // also have F1.
        Entities.With(m_MainGroup).ForEach((ref T1 t1) =>
        {
            OnUpdate(ref t1);
        });
    }
}
/// <summary>
/// Class component C plus two ref structs, T1 and T2, all required together with F1.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1Class<F1, C, T1, T2> : QuickSystemBase
    where C : class
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(C), typeof(T1), typeof(T2));
    }
    protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2) =>
        {
            OnUpdate(c, ref t1, ref t2);
        });
    }
}
/// <summary>
/// Two ref struct components; an entity with F1 and T1 but no T2 is not visited.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1<F1, T1, T2> : QuickSystemBase
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(T1), typeof(T2));
    }
    protected abstract void OnUpdate(ref T1 t1, ref T2 t2);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2) =>
        {
            OnUpdate(ref t1, ref t2);
        });
    }
}
/// <summary>
/// Class component C plus three ref structs, T1 to T3, filtered by F1.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1Class<F1, C, T1, T2, T3> : QuickSystemBase
    where C : class
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(C), typeof(T1), typeof(T2), typeof(T3));
    }
    protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2, ref T3 t3) =>
        {
            OnUpdate(c, ref t1, ref t2, ref t3);
        });
    }
}
/// <summary>
/// Three ref struct components filtered by F1.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1<F1, T1, T2, T3> : QuickSystemBase
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(T1), typeof(T2), typeof(T3));
    }
    protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2, ref T3 t3) =>
        {
            OnUpdate(ref t1, ref t2, ref t3);
        });
    }
}
/// <summary>
/// Class component C plus four ref structs, T1 to T4, filtered by F1.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1Class<F1, C, T1, T2, T3, T4> : QuickSystemBase
    where C : class
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
    where T4 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }
    protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
        {
            OnUpdate(c, ref t1, ref t2, ref t3, ref t4);
        });
    }
}
/// <summary>
/// Four ref struct components filtered by F1.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1<F1, T1, T2, T3, T4> : QuickSystemBase
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
    where T4 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }
    protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
        {
            OnUpdate(ref t1, ref t2, ref t3, ref t4);
        });
    }
}
/// <summary>
/// Class component C plus five ref structs, T1 to T5, filtered by F1.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1Class<F1, C, T1, T2, T3, T4, T5> : QuickSystemBase
    where C : class
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
    where T4 : struct, IComponentData
    where T5 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }
    protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
        {
            OnUpdate(c, ref t1, ref t2, ref t3, ref t4, ref t5);
        });
    }
}
/// <summary>
/// Five ref struct components filtered by F1, so the query lists six types in total.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1<F1, T1, T2, T3, T4, T5> : QuickSystemBase
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
    where T4 : struct, IComponentData
    where T5 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }
    protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
        {
            OnUpdate(ref t1, ref t2, ref t3, ref t4, ref t5);
        });
    }
}

/// <summary>
/// Entity variant that passes the matched Entity handle alongside C, so the subclass can tell which
/// entity it is handling.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1EntityClass<F1, C> : QuickSystemBase
    where C : class
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(C));
    }
    protected abstract void OnUpdate(Entity e, C c);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, C c) =>
        {
            OnUpdate(e, c);
        });
    }
}
/// <summary>
/// Query built from F1 alone, and the callback receives only the Entity handle of each match.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1Entity<F1> : QuickSystemBase
{
    protected override void OnCreate()
    {
        // With a single type, any entity carrying F1 matches, regardless of what other components
        // it has.
        m_MainGroup = GetEntityQuery(typeof(F1));
    }
    protected abstract void OnUpdate(Entity e);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e) =>
        {
            OnUpdate(e);
        });
    }
}
/// <summary>
/// Entity handle, class component C and ref struct T1, filtered by F1.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1EntityClass<F1, C, T1> : QuickSystemBase
    where C : class
    where T1 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(C), typeof(T1));
    }
    protected abstract void OnUpdate(Entity e, C c, ref T1 t1);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1) =>
        {
            OnUpdate(e, c, ref t1);
        });
    }
}
/// <summary>
/// Entity handle plus ref T1; writes to t1 persist on the entity passed in e.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1Entity<F1, T1> : QuickSystemBase
    where T1 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(T1));
    }
    protected abstract void OnUpdate(Entity e, ref T1 t1);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1) =>
        {
            OnUpdate(e, ref t1);
        });
    }
}
/// <summary>
/// Entity handle, class component C and ref structs T1 and T2, filtered by F1.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1EntityClass<F1, C, T1, T2> : QuickSystemBase
    where C : class
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(C), typeof(T1), typeof(T2));
    }
    protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2) =>
        {
            OnUpdate(e, c, ref t1, ref t2);
        });
    }
}
/// <summary>
/// Entity handle plus two ref struct components, filtered by F1.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1Entity<F1, T1, T2> : QuickSystemBase
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(T1), typeof(T2));
    }
    protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1, ref T2 t2) =>
        {
            OnUpdate(e, ref t1, ref t2);
        });
    }
}
/// <summary>
/// Entity handle, class component C and three ref structs, filtered by F1.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1EntityClass<F1, C, T1, T2, T3> : QuickSystemBase
    where C : class
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(C), typeof(T1), typeof(T2), typeof(T3));
    }
    protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3);
    protected override void OnUpdate()
    {
        Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3) =>
        {
            OnUpdate(e, c, ref t1, ref t2, ref t3);
        });
    }
}
/// <summary>
/// Entity handle plus three ref struct components, filtered by F1.
/// </summary>
[DisableAutoCreation]
public abstract class QuickSystemFilter1Entity<F1, T1, T2, T3> : QuickSystemBase
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
    where T3 : struct, IComponentData
{
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(T1), typeof(T2), typeof(T3));
    }
    protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3);
    protected override void OnUpdate()
    {
        // As in every class here, e and each ref argument belong to the same matched entity on
        // each call.
        Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1, ref T2 t2, ref T3 t3) =>
        {
            OnUpdate(e, ref t1, ref t2, ref t3);
        });
    }
}
