/*
 * Three-struct versions of the delta-time system bases. The query built in OnCreate requires all
 * listed component types. OnUpdate walks its matches and passes struct components by ref, so
 * whatever the subclass writes into t1, t2 and t3 is stored back on the entity.
 */
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Transforms;
using UnityEngine;

/// <summary>快速生成system</summary>
public abstract class QuickSystemClassDelta<C, T1, T2, T3> : QuickSystemBase
    where C : class
    where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData
{
    protected override void OnCreate() {
        m_MainGroup = GetEntityQuery(typeof(C), typeof(T1), typeof(T2), typeof(T3));
    }

    protected override void OnUpdate() {
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2, ref T3 t3) => { OnUpdate(c, ref t1, ref t2, ref t3, delta); });
    }

    /// <summary>
    /// C arrives as an object reference, not by ref, while struct fields changed here persist; with
    /// delta 0.02 and a speed of 5, a subclass adding speed * delta moves 0.1 units this frame.
    /// </summary>
    protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3, float delta);
}

/// <summary>快速生成system</summary>
public abstract class QuickSystemDelta<T1, T2, T3> : QuickSystemBase
    where T1 : struct, IComponentData where T2 : struct, IComponentData where T3 : struct, IComponentData
{
    protected override void OnCreate() {
        m_MainGroup = GetEntityQuery(typeof(T1), typeof(T2), typeof(T3));
    }

    protected override void OnUpdate() {
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2, ref T3 t3) => { OnUpdate(ref t1, ref t2, ref t3, delta); });
    }

    protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3, float delta);
}
