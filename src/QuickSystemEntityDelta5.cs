/*
 * Five-struct entity-aware delta-time bases, the widest in this family. The class variant's query
 * spans six types, C and T1 to T5, and its lambda is split over several lines only for length.
 * Behaviour matches the narrower variants: one Time.DeltaTime read per update, then one abstract
 * call per matching entity.
 */
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Transforms;
using UnityEngine;

/// <summary>快速生成system</summary>
public abstract class QuickSystemEntityClassDelta<C, T1, T2, T3, T4, T5> : QuickSystemBase
    where C : class
    where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData
    where T5 : struct, IComponentData
{
    protected override void OnCreate() {
        m_MainGroup = GetEntityQuery(typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }

    protected override void OnUpdate() {
        var delta = Time.DeltaTime;
        // Each call gets e plus refs into that entity's components, so writes to t1 through t5
        // persist after the lambda returns.
        Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) => {
            OnUpdate(e, c, ref t1, ref t2, ref t3, ref t4, ref t5, delta);
        });
    }

    protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);
}

/// <summary>快速生成system</summary>
public abstract class QuickSystemEntityDelta<T1, T2, T3, T4, T5> : QuickSystemBase
    where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData where T4 : struct, IComponentData
    where T5 : struct, IComponentData
{
    protected override void OnCreate() {
        m_MainGroup = GetEntityQuery(typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }

    protected override void OnUpdate() {
        var delta = Time.DeltaTime;
        // With 100 matching entities, this lambda, and so the abstract overload, runs 100 times
        // per update, all with the same delta.
        Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) => {
            OnUpdate(e, ref t1, ref t2, ref t3, ref t4, ref t5, delta);
        });
    }

    protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);
}
