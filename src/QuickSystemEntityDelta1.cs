/*
 * Entity-aware delta-time system bases: like the plain variants, but each match's Entity handle is
 * passed first, so a subclass can identify or address the specific entity it is processing.
 * Variants cover a lone class component C, C with one struct, and a lone struct T1.
 */
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Transforms;
using UnityEngine;

/// <summary>快速生成system</summary>
public abstract class QuickSystemEntityClassDelta<C> : QuickSystemBase
    where C : class
{
    protected override void OnCreate() {
        m_MainGroup = GetEntityQuery(typeof(C));
    }

    protected override void OnUpdate() {
        var delta = Time.DeltaTime;
        // Here the query holds only C, so every entity carrying that class component is visited
        // and c is its instance; no struct data is involved.
        Entities.With(m_MainGroup).ForEach((Entity e, C c) => { OnUpdate(e, c, delta); });
    }

    protected abstract void OnUpdate(Entity e, C c, float delta);
}

/// <summary>快速生成system</summary>
public abstract class QuickSystemEntityClassDelta<C, T1> : QuickSystemBase
    where C : class
    where T1 : struct, IComponentData
{
    protected override void OnCreate() {
        m_MainGroup = GetEntityQuery(typeof(C), typeof(T1));
    }

    protected override void OnUpdate() {
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1) => { OnUpdate(e, c, ref t1, delta); });
    }

    protected abstract void OnUpdate(Entity e, C c, ref T1 t1, float delta);
}

/// <summary>快速生成system</summary>
public abstract class QuickSystemEntityDelta<T1> : QuickSystemBase
    where T1 : struct, IComponentData
{
    protected override void OnCreate() {
        m_MainGroup = GetEntityQuery(typeof(T1));
    }

    protected override void OnUpdate() {
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1) => { OnUpdate(e, ref t1, delta); });
    }

    protected abstract void OnUpdate(Entity e, ref T1 t1, float delta);
}
