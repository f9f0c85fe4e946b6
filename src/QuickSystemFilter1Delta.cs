/*
 * Provides abstract Unity ECS system bases. Each one builds a single entity query in OnCreate and,
 * on every update, runs a ForEach over that query, handing each matching entity's data to an
 * abstract per-entity OnUpdate that a subclass implements. The first type argument F1 is always
 * part of the query but is never passed to the callback, so it only narrows which entities are
 * visited. Struct components arrive by ref, so assigning to those parameters writes back into the
 * entity's component. Delta variants read Time.DeltaTime once per pass and give that same value to
 * every entity. The query is kept in the inherited m_MainGroup field, which OnCreate sets and
 * OnUpdate reads, so OnCreate must run before the first update.
 */
using Unity.Entities;

/// <summary>
/// Visits entities that have F1, the class type C and the structs T1 to T4. The callback receives
/// the entity handle so it can tell which entity it is processing. This variant passes no delta.
/// </summary>
public abstract class QuickSystemFilter1EntityClass<F1, C, T1, T2, T3, T4> : QuickSystemBase where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData
{
    /// <summary>
    /// Called once for each matching entity in a pass; because t1 to t4 are passed by ref,
    /// assigning to them changes that entity's stored components.
    /// </summary>
    protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);

    protected override void OnCreate()
    {
        // An entity must have all six listed types to match, and lacking any one of them,
        // including F1, means it is skipped; if the type list here changes, the ForEach lambda's
        // parameters below have to change with it.
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }

    protected override void OnUpdate()
    {
        {
            // With(m_MainGroup) limits the ForEach to this system's own query; if no entity
            // matches, the abstract OnUpdate is not called at all in that pass.
            Entities.With(m_MainGroup).ForEach(
          (Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
          {
              OnUpdate(e, c, ref t1, ref t2, ref t3, ref t4);
          }
        );
        }
    }
}

/// <summary>
/// Same as the previous class but without C: entities need F1 and T1 to T4, and the callback gets
/// the entity plus the four components by ref.
/// </summary>
public abstract class QuickSystemFilter1Entity<F1, T1, T2, T3, T4> : QuickSystemBase where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }

    protected override void OnUpdate()
    {
        {
            // The lambda takes every queried type except F1, which is required for matching but
            // never read.
            Entities.With(m_MainGroup).ForEach(
          (Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
          {
              OnUpdate(e, ref t1, ref t2, ref t3, ref t4);
          }
        );
        }
    }
}

/// <summary>
/// Five-struct form of the entity-and-class variant; the query grows to seven types, all of which
/// an entity must carry.
/// </summary>
public abstract class QuickSystemFilter1EntityClass<F1, C, T1, T2, T3, T4, T5> : QuickSystemBase where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }

    protected override void OnUpdate()
    {
        {
            Entities.With(m_MainGroup).ForEach(
          (Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
          {
              OnUpdate(e, c, ref t1, ref t2, ref t3, ref t4, ref t5);
          }
        );
        }
    }
}

/// <summary>
/// Five-struct form without C; F1 still only filters, and all five structs are writable through
/// ref.
/// </summary>
public abstract class QuickSystemFilter1Entity<F1, T1, T2, T3, T4, T5> : QuickSystemBase where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }

    protected override void OnUpdate()
    {
        {
            Entities.With(m_MainGroup).ForEach(
          (Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
          {
              OnUpdate(e, ref t1, ref t2, ref t3, ref t4, ref t5);
          }
        );
        }
    }
}

/// <summary>
/// First of the delta variants: only F1 and C are required, and the callback gets C and the frame
/// delta but not the entity handle.
/// </summary>
public abstract class QuickSystemFilter1ClassDelta<F1, C> : QuickSystemBase where C : class
{
    protected abstract void OnUpdate(C c, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(C));
    }

    protected override void OnUpdate()
    {
        // Read once before iterating, so every entity in this pass sees the same value. For
        // example, if the last frame took 0.02 seconds, each callback gets 0.02, and a callback
        // that adds 5 * delta to a field moves it by 0.1.
        float delta = Time.DeltaTime;
        // The lambda captures the local delta instead of reading Time again for each entity.
        Entities.With(m_MainGroup).ForEach(
          (C c) =>
          {
              OnUpdate(c, delta);
          }
        );
    }
}

/// <summary>
/// Adds one writable struct T1 to the class-plus-delta form; the query needs F1, C and T1.
/// </summary>
public abstract class QuickSystemFilter1ClassDelta<F1, C, T1> : QuickSystemBase where C : class where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(C c, ref T1 t1, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(C), typeof(T1));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (C c, ref T1 t1) =>
          {
              OnUpdate(c, ref t1, delta);
          }
        );
    }
}

/// <summary>
/// Struct-only delta form: T1 is the only data handed over, and F1 still narrows the match.
/// </summary>
public abstract class QuickSystemFilter1Delta<F1, T1> : QuickSystemBase where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(ref T1 t1, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(T1));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        // With no Entity parameter, the subclass can change T1 but cannot tell which entity the
        // value belongs to.
        Entities.With(m_MainGroup).ForEach(
          (ref T1 t1) =>
          {
              OnUpdate(ref t1, delta);
          }
        );
    }
}

/// <summary>
/// Class plus two structs, with delta; an entity needs all four types to be visited.
/// </summary>
public abstract class QuickSystemFilter1ClassDelta<F1, C, T1, T2> : QuickSystemBase where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(C), typeof(T1), typeof(T2));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (C c, ref T1 t1, ref T2 t2) =>
          {
              OnUpdate(c, ref t1, ref t2, delta);
          }
        );
    }
}

/// <summary>
/// Two-struct delta form without C or the entity handle.
/// </summary>
public abstract class QuickSystemFilter1Delta<F1, T1, T2> : QuickSystemBase where T1 : struct, IComponentData where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(ref T1 t1, ref T2 t2, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(T1), typeof(T2));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (ref T1 t1, ref T2 t2) =>
          {
              OnUpdate(ref t1, ref t2, delta);
          }
        );
    }
}

/// <summary>
/// Class plus three structs, with delta; the query has five types.
/// </summary>
public abstract class QuickSystemFilter1ClassDelta<F1, C, T1, T2, T3> : QuickSystemBase where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData
{
    protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(C), typeof(T1), typeof(T2), typeof(T3));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (C c, ref T1 t1, ref T2 t2, ref T3 t3) =>
          {
              OnUpdate(c, ref t1, ref t2, ref t3, delta);
          }
        );
    }
}

/// <summary>
/// Three-struct delta form; delta is always the last callback argument, after every ref parameter.
/// </summary>
public abstract class QuickSystemFilter1Delta<F1, T1, T2, T3> : QuickSystemBase where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData
{
    protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(T1), typeof(T2), typeof(T3));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (ref T1 t1, ref T2 t2, ref T3 t3) =>
          {
              OnUpdate(ref t1, ref t2, ref t3, delta);
          }
        );
    }
}

/// <summary>
/// Class plus four structs, with delta; the query has six types.
/// </summary>
public abstract class QuickSystemFilter1ClassDelta<F1, C, T1, T2, T3, T4> : QuickSystemBase where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData
{
    protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
          {
              OnUpdate(c, ref t1, ref t2, ref t3, ref t4, delta);
          }
        );
    }
}

/// <summary>
/// Four-struct delta form; the query has five types, including F1.
/// </summary>
public abstract class QuickSystemFilter1Delta<F1, T1, T2, T3, T4> : QuickSystemBase where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData
{
    protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
          {
              OnUpdate(ref t1, ref t2, ref t3, ref t4, delta);
          }
        );
    }
}

/// <summary>
/// Class plus five structs, with delta, the widest class form here; the query has seven types.
/// </summary>
public abstract class QuickSystemFilter1ClassDelta<F1, C, T1, T2, T3, T4, T5> : QuickSystemBase where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData
{
    protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
          {
              OnUpdate(c, ref t1, ref t2, ref t3, ref t4, ref t5, delta);
          }
        );
    }
}

/// <summary>
/// Five-struct delta form without C; every struct parameter is writable through ref.
/// </summary>
public abstract class QuickSystemFilter1Delta<F1, T1, T2, T3, T4, T5> : QuickSystemBase where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData where T5 : struct, IComponentData
{
    protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
          {
              OnUpdate(ref t1, ref t2, ref t3, ref t4, ref t5, delta);
          }
        );
    }
}

/// <summary>
/// Entity-aware delta variants start here: the callback also receives the entity handle, placed
/// first, ahead of C.
/// </summary>
public abstract class QuickSystemFilter1EntityClassDelta<F1, C> : QuickSystemBase where C : class
{
    protected abstract void OnUpdate(Entity e, C c, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(C));
    }

    protected override void OnUpdate()
    {
        // Same once-per-pass read as the other delta variants, so all entities share one value.
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (Entity e, C c) =>
          {
              OnUpdate(e, c, delta);
          }
        );
    }
}

/// <summary>
/// The query holds only F1, so every entity that has F1 is visited, and the callback receives just
/// the handle and the delta.
/// </summary>
public abstract class QuickSystemFilter1EntityDelta<F1> : QuickSystemBase
{
    protected abstract void OnUpdate(Entity e, float delta);

    protected override void OnCreate()
    {
        // With a single type, the query matches exactly the entities that carry F1, whatever else
        // they hold.
        m_MainGroup = GetEntityQuery(
          typeof(F1));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (Entity e) =>
          {
              OnUpdate(e, delta);
          }
        );
    }
}

/// <summary>
/// Entity, class and one struct, with delta; the query needs F1, C and T1.
/// </summary>
public abstract class QuickSystemFilter1EntityClassDelta<F1, C, T1> : QuickSystemBase where C : class where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, C c, ref T1 t1, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(C), typeof(T1));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (Entity e, C c, ref T1 t1) =>
          {
              OnUpdate(e, c, ref t1, delta);
          }
        );
    }
}

/// <summary>
/// Entity and one struct, with delta; C is absent, so the query is only F1 and T1.
/// </summary>
public abstract class QuickSystemFilter1EntityDelta<F1, T1> : QuickSystemBase where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, ref T1 t1, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(T1));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (Entity e, ref T1 t1) =>
          {
              // The entity handle comes first, the ref struct next and delta last, matching the
              // abstract signature.
              OnUpdate(e, ref t1, delta);
          }
        );
    }
}

/// <summary>
/// Entity, class and two structs, with delta; an entity needs F1, C, T1 and T2 to be visited.
/// </summary>
public abstract class QuickSystemFilter1EntityClassDelta<F1, C, T1, T2> : QuickSystemBase where C : class where T1 : struct, IComponentData where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(
          typeof(F1), typeof(C), typeof(T1), typeof(T2));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach(
          (Entity e, C c, ref T1 t1, ref T2 t2) =>
          {
              // Assignments to t1 and t2 here persist on entity e, and c belongs to that same
              // entity.
              OnUpdate(e, c, ref t1, ref t2, delta);
          }
        );
    }
}
