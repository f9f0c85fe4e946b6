/*
 * Calls a subclass once per entity that has F1 and shared component S, passing a copy of S and
 * this frame's delta time, which is read once per pass.
 */
using Unity.Entities;

public abstract class QuickSystemFilter1SharedDelta<F1, S> : QuickSystemBase
    where S : struct, ISharedComponentData
{
    protected abstract void OnUpdate(S s, float delta);

    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(S));
    }

    protected override void OnUpdate()
    {
        float delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((S s) =>
        {
            OnUpdate(s, delta);
        });
    }
}
