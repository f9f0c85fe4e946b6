/*
 * Each frame, calls the abstract OnUpdate once per entity that has all five filter types, buffer D
 * and components T1 to T4. OnCreate builds the query that OnUpdate later iterates.
 */
using Unity.Entities;

public abstract class QuickSystemFilter5BufferDelta<F1, F2, F3, F4, F5, D, T1, T2, T3, T4> : QuickSystemBase
        where D : struct, IBufferElementData
        where T1 : struct, IComponentData
        where T2 : struct, IComponentData
        where T3 : struct, IComponentData
        where T4 : struct, IComponentData
{
    //Overrideable Funcs
    protected abstract void OnUpdate(DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4,  float delta);

    //Overrides
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(F2), typeof(F3), typeof(F4), typeof(F5), typeof(D), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }

    //Overrides
    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;

        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
        {
            // Writes made through the ref parameters land in the entity's own components, so the
            // subclass can change them in place.
            OnUpdate(d, ref t1, ref t2, ref t3, ref t4, delta);
        });
    }
}
