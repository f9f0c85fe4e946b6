using Unity.Entities;

#region 1F 1S 0/1/* C
// 1 filter 1 shared 0/1/*
// filter D, shared S, components D
public abstract class QuickSystemFilter1SharedDelta<F1, S, T1> : QuickSystemBase
    where S : struct, ISharedComponentData where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(S s, ref T1 t1, float delta);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(S), typeof(T1));
    }
    protected override void OnUpdate()
    {        
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((S s, ref T1 t1)=>{
            OnUpdate(s, ref t1, delta);
        });
    }
}
public abstract class QuickSystemFilter1SharedDelta<F1, S, T1, T2> : QuickSystemBase
    where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(S s, ref T1 t1, ref T2 t2, float delta);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(S), typeof(T1), typeof(T2));
    }
    protected override void OnUpdate()
    {        
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((S s, ref T1 t1, ref T2 t2)=>{
            OnUpdate(s, ref t1, ref t2, delta);
        });
    }
}
public abstract class QuickSystemFilter1SharedDelta<F1, S, T1, T2, T3> : QuickSystemBase
    where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3: struct, IComponentData
{
    protected abstract void OnUpdate(S s, ref T1 t1, ref T2 t2, ref T3 t3, float delta);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(S), typeof(T1), typeof(T2), typeof(T3));
    }
    protected override void OnUpdate()
    {        
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((S s, ref T1 t1, ref T2 t2, ref T3 t3)=>{
            OnUpdate(s, ref t1, ref t2, ref t3, delta);
        });
    }
}
public abstract class QuickSystemFilter1SharedDelta<F1, S, T1, T2, T3, T4> : QuickSystemBase
    where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData
{
    protected abstract void OnUpdate(S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(S), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }
    protected override void OnUpdate()
    {        
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4)=>{
            OnUpdate(s, ref t1, ref t2, ref t3, ref t4, delta);
        });
    }
}
public abstract class QuickSystemFilter1SharedDelta<F1, S, T1, T2, T3, T4, T5> : QuickSystemBase
    where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData where T5: struct, IComponentData
{
    protected abstract void OnUpdate(S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(S), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }
    protected override void OnUpdate()
    {        
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5)=>{
            OnUpdate(s, ref t1, ref t2, ref t3, ref t4, ref t5, delta);
        });
    }
}
#endregion
#region 1F 1ES C
// 1 filter 1 Entity Shared 0/1/*
public abstract class QuickSystemFilter1EntitySharedDelta<F1, S> : QuickSystemBase
    where S : struct, ISharedComponentData
{
    protected abstract void OnUpdate(Entity e, S s, float delta);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(S));
    }
    protected override void OnUpdate()
    {        
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((Entity e, S s)=>{
            OnUpdate(e, s, delta);
        });
    }
}
public abstract class QuickSystemFilter1EntitySharedDelta<F1, S, T1> : QuickSystemBase
    where S : struct, ISharedComponentData where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, S s, ref T1 t1, float delta);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(S), typeof(T1));
    }
    protected override void OnUpdate()
    {        
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((Entity e, S s, ref T1 t1)=>{
            OnUpdate(e, s, ref t1, delta);
        });
    }
}
public abstract class QuickSystemFilter1EntitySharedDelta<F1, S, T1, T2> : QuickSystemBase
    where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, S s, ref T1 t1, ref T2 t2, float delta);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(S), typeof(T1), typeof(T2));
    }
    protected override void OnUpdate()
    {        
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((Entity e, S s, ref T1 t1, ref T2 t2)=>{
            OnUpdate(e, s, ref t1, ref t2, delta);
        });
    }
}
public abstract class QuickSystemFilter1EntitySharedDelta<F1, S, T1, T2, T3> : QuickSystemBase
    where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3: struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3, float delta);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(S), typeof(T1), typeof(T2), typeof(T3));
    }
    protected override void OnUpdate()
    {        
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3)=>{
            OnUpdate(e, s, ref t1, ref t2, ref t3, delta);
        });
    }
}
public abstract class QuickSystemFilter1EntitySharedDelta<F1, S, T1, T2, T3, T4> : QuickSystemBase
    where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(S), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }
    protected override void OnUpdate()
    {        
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4)=>{
            OnUpdate(e, s, ref t1, ref t2, ref t3, ref t4, delta);
        });
    }
}
public abstract class QuickSystemFilter1EntitySharedDelta<F1, S, T1, T2, T3, T4, T5> : QuickSystemBase
    where S : struct, ISharedComponentData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData where T5: struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(S), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }
    protected override void OnUpdate()
    {        
        var delta = Time.DeltaTime;
        Entities.With(m_MainGroup).ForEach((Entity e, S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5)=>{
            OnUpdate(e, s, ref t1, ref t2, ref t3, ref t4, ref t5, delta);
        });
    }
}
#endregion
#region 1F 1B C 
// 1 filter 1 Buffer 0/1/*
public abstract class QuickSystemFilter1Buffer<F1, D> : QuickSystemBase
    where D : struct, IBufferElementData
{
    protected abstract void OnUpdate(DynamicBuffer<D> d);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(D));
    }
    protected override void OnUpdate()
    {        
        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d)=>{
            OnUpdate(d);
        });
    }
}
public abstract class QuickSystemFilter1Buffer<F1, D, T1> : QuickSystemBase
    where D : struct, IBufferElementData where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(DynamicBuffer<D> d, ref T1 t1);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(D), typeof(T1));
    }
    protected override void OnUpdate()
    {        
        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d, ref T1 t1)=>{
            OnUpdate(d, ref t1);
        });
    }
}
public abstract class QuickSystemFilter1Buffer<F1, D, T1, T2> : QuickSystemBase
    where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData
{
    protected abstract void OnUpdate(DynamicBuffer<D> d, ref T1 t1, ref T2 t2);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(D), typeof(T1), typeof(T2));
    }
    protected override void OnUpdate()
    {        
        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d, ref T1 t1, ref T2 t2)=>{
            OnUpdate(d, ref t1, ref t2);
        });
    }
}
public abstract class QuickSystemFilter1Buffer<F1, D, T1, T2, T3> : QuickSystemBase
    where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3: struct, IComponentData
{
    protected abstract void OnUpdate(DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(D), typeof(T1), typeof(T2), typeof(T3));
    }
    protected override void OnUpdate()
    {        
        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3)=>{
            OnUpdate(d, ref t1, ref t2, ref t3);
        });
    }
}
public abstract class QuickSystemFilter1Buffer<F1, D, T1, T2, T3, T4> : QuickSystemBase
    where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData
{
    protected abstract void OnUpdate(DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(D), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
    }
    protected override void OnUpdate()
    {        
        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4)=>{
            OnUpdate(d, ref t1, ref t2, ref t3, ref t4);
        });
    }
}
public abstract class QuickSystemFilter1Buffer<F1, D, T1, T2, T3, T4, T5> : QuickSystemBase
    where D : struct, IBufferElementData where T1 : struct, IComponentData where T2 : struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData where T5: struct, IComponentData
{
    protected abstract void OnUpdate(DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(D), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));
    }
    protected override void OnUpdate()
    {        
        Entities.With(m_MainGroup).ForEach((DynamicBuffer<D> d, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5)=>{
            OnUpdate(d, ref t1, ref t2, ref t3, ref t4, ref t5);
        });
    }
}
#endregion
#region 1F 1EB C
// 1 filter 1 Entity Buffer 0/1/*
public abstract class QuickSystemFilter1EntityBuffer<F1, D> : QuickSystemBase
    where D : struct, IBufferElementData
{
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(D));
    }
    protected override void OnUpdate()
    {        
        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d)=>{
            OnUpdate(e, d);
        });
    }
}
public abstract class QuickSystemFilter1EntityBuffer<F1, D, T1> : QuickSystemBase
    where D : struct, IBufferElementData where T1 : struct, IComponentData
{
    protected abstract void OnUpdate(Entity e, DynamicBuffer<D> d, ref T1 t1);
    protected override void OnCreate()
    {
        m_MainGroup = GetEntityQuery(typeof(F1), typeof(D), typeof(T1));
    }
    protected override void OnUpdate()
    {        
        Entities.With(m_MainGroup).ForEach((Entity e, DynamicBuffer<D> d, ref T1 t1)=>{
            OnUpdate(e, d, ref t1);
        });
    }
}
#endregion
