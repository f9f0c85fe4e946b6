/*
 * Selects entities that carry five filter types, a shared component and two data components, then
 * passes each match's entity, shared value and writable T1 and T2 to an abstract callback.
 */
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;

public abstract class QuickSystemFilter5EntityShared<F1, F2, F3, F4, F5, S, T1, T2> : QuickSystemBase
    where S : struct, ISharedComponentData
    where T1 : struct, IComponentData
    where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, S s, ref T1 t1, ref T2 t2);

    protected override void OnCreate()
    {
        // F1–F5 only narrow the match and are never handed to the callback.
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(S), typeof(T1), typeof(T2));
    }

    protected override void OnUpdate()
    {
        Entities
            .With(m_MainGroup)
            .ForEach((Entity e, S s, ref T1 t1, ref T2 t2) =>
            {
                OnUpdate(e, s, ref t1, ref t2);
            });
    }
}
