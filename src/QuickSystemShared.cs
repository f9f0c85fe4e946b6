/*
 * Iterates the entities carrying shared component S and passes each one's value, with no delta
 * time; S arrives as a copy, so changes to it are not stored.
 */
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Transforms;
using UnityEngine;

/// <summary>快速生成system</summary>
public abstract class QuickSystemShared<S> : QuickSystemBase
    where S : struct, ISharedComponentData
{
    protected override void OnCreate() {
        m_MainGroup = GetEntityQuery(typeof(S));
    }

    protected override void OnUpdate() {
        Entities.With(m_MainGroup).ForEach((S s) => { OnUpdate(s); });
    }

    protected abstract void OnUpdate(S s);
}
