/*
 * Abstract ComponentSystem bases that each build one EntityQuery from their type parameters in
 * OnCreate, keep it in m_MainGroup, and on each update visit every matching entity with
 * Entities.With(m_MainGroup).ForEach, handing that entity's components to an abstract per-entity
 * OnUpdate overload. A managed class component C comes first when present, and struct components
 * T1 to T5 follow, passed by ref. Entity variants also pass the Entity handle first, and Delta
 * variants add the frame's Time.DeltaTime last. OnCreate must run before the parameterless
 * OnUpdate, so a subclass that overrides OnCreate should call the base version or assign
 * m_MainGroup itself.
 */
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;

public abstract class QuickSystemBase : ComponentSystem
{
	/// <summary>
	/// Holds the query built in OnCreate and read again on every update; because the field is
	/// public, replacing it changes which entities the next update visits.
	/// </summary>
	public EntityQuery m_MainGroup;
}


#region CLASS
/// <summary>
/// Visits entities that have the managed component C and passes each C to the overload, so the
/// override works on the stored object itself.
/// </summary>
public abstract class QuickSystemClass<C>: QuickSystemBase where C: class
{
	/// <summary>
	/// Called once for each matching entity on every update, in the order ForEach yields them.
	/// </summary>
	protected abstract void OnUpdate(C c);

	/// <summary>
	/// The query requires every listed type, so an entity without C is skipped.
	/// </summary>
	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((C c) =>
		{
			OnUpdate(c);
		});
}
#endregion
#region CD
/// <summary>
/// Passes C by reference and T1 by ref, which gives the override write access to the entity's
/// stored T1.
/// </summary>
public abstract class QuickSystemClass<C, T1>: QuickSystemBase where C: class where T1: struct, IComponentData
{
	protected abstract void OnUpdate(C c, ref T1 t1);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C), typeof(T1));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((C c, ref T1 t1) =>
		{
			// Forwarding t1 by ref keeps one storage slot all the way through, so a value the
			// override assigns to t1 is written back to the entity instead of to a copy.
			OnUpdate(c, ref t1);
		});
}

/// <summary>
/// The same pattern without a managed component: each entity's T1 goes to the override by ref.
/// </summary>
public abstract class QuickSystem<T1>: QuickSystemBase where T1: struct, IComponentData
{
	protected abstract void OnUpdate(ref T1 t1);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(T1));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((ref T1 t1) =>
		{
			OnUpdate(ref t1);
		});
}
#endregion


#region CDD
/// <summary>
/// Matches entities holding C, T1 and T2 together; both struct components are writable through
/// their ref parameters.
/// </summary>
public abstract class QuickSystemClass<C, T1, T2>: QuickSystemBase where C: class where T1: struct, IComponentData where T2: struct, IComponentData
{
	protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C), typeof(T1), typeof(T2));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2) =>
		{
			OnUpdate(c, ref t1, ref t2);
		});
}

/// <summary>
/// Matches entities holding both T1 and T2 and hands each pair to the override by ref.
/// </summary>
public abstract class QuickSystem<T1, T2>: QuickSystemBase where T1: struct, IComponentData where T2: struct, IComponentData
{
	protected abstract void OnUpdate(ref T1 t1, ref T2 t2);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(T1), typeof(T2));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2) =>
		{
			OnUpdate(ref t1, ref t2);
		});
}
#endregion


#region CDDD
/// <summary>
/// Requires C plus three struct components; the parameter order of the overload follows the query
/// order C, T1, T2, T3.
/// </summary>
public abstract class QuickSystemClass<C, T1, T2, T3>: QuickSystemBase where C: class where T1: struct, IComponentData where T2: struct, IComponentData where T3: struct, IComponentData
{
	protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C), typeof(T1), typeof(T2), typeof(T3));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2, ref T3 t3) =>
		{
			OnUpdate(c, ref t1, ref t2, ref t3);
		});
}

/// <summary>
/// Three struct components per entity, all passed by ref in the order T1, T2, T3.
/// </summary>
public abstract class QuickSystem<T1, T2, T3>: QuickSystemBase where T1: struct, IComponentData where T2: struct, IComponentData where T3: struct, IComponentData
{
	protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(T1), typeof(T2), typeof(T3));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2, ref T3 t3) =>
		{
			OnUpdate(ref t1, ref t2, ref t3);
		});
}
#endregion


#region CDDDD
/// <summary>
/// Four struct components plus C; an entity missing any one of the five types is not visited.
/// </summary>
public abstract class QuickSystemClass<C, T1, T2, T3, T4>: QuickSystemBase where C: class where T1: struct, IComponentData where T2: struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData
{
	protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
		{
			OnUpdate(c, ref t1, ref t2, ref t3, ref t4);
		});
}

/// <summary>
/// Four struct components per entity, each passed by ref in type-parameter order.
/// </summary>
public abstract class QuickSystem<T1, T2, T3, T4>: QuickSystemBase where T1: struct, IComponentData where T2: struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData
{
	protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(T1), typeof(T2), typeof(T3), typeof(T4));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
		{
			OnUpdate(ref t1, ref t2, ref t3, ref t4);
		});
}
#endregion


#region CDDDDD
/// <summary>
/// The widest class variant: C and five struct components, matching the largest arity in this set.
/// </summary>
public abstract class QuickSystemClass<C, T1, T2, T3, T4, T5>: QuickSystemBase where C: class where T1: struct, IComponentData where T2: struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData where T5: struct, IComponentData
{
	protected abstract void OnUpdate(C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
		{
			OnUpdate(c, ref t1, ref t2, ref t3, ref t4, ref t5);
		});
}

/// <summary>
/// Five struct components per entity by ref; this is the largest arity offered without a managed
/// component.
/// </summary>
public abstract class QuickSystem<T1, T2, T3, T4, T5>: QuickSystemBase where T1: struct, IComponentData where T2: struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData where T5: struct, IComponentData
{
	protected abstract void OnUpdate(ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
		{
			OnUpdate(ref t1, ref t2, ref t3, ref t4, ref t5);
		});
}
#endregion
#region EC
/// <summary>
/// Adds the Entity handle as the first argument, so an override can tell which entity it is working
/// on or address it.
/// </summary>
public abstract class QuickSystemEntityClass<C>: QuickSystemBase where C: class
{
	protected abstract void OnUpdate(Entity e, C c);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((Entity e, C c) =>
		{
			OnUpdate(e, c);
		});
}
#endregion


#region ECD
/// <summary>
/// Entity handle, then C, then T1 by ref; the query is still built from C and T1 only.
/// </summary>
public abstract class QuickSystemEntityClass<C, T1>: QuickSystemBase where C: class where T1: struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, C c, ref T1 t1);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C), typeof(T1));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1) =>
		{
			OnUpdate(e, c, ref t1);
		});
}

/// <summary>
/// Entity handle plus a writable T1 for every entity that has T1.
/// </summary>
public abstract class QuickSystemEntity<T1>: QuickSystemBase where T1: struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, ref T1 t1);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(T1));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1) =>
		{
			OnUpdate(e, ref t1);
		});
}
#endregion
#region ECDD
/// <summary>
/// Entity, C, and two writable struct components, matching entities that hold C, T1 and T2.
/// </summary>
public abstract class QuickSystemEntityClass<C, T1, T2>: QuickSystemBase where C: class where T1: struct, IComponentData where T2: struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C), typeof(T1), typeof(T2));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2) =>
		{
			OnUpdate(e, c, ref t1, ref t2);
		});
}

/// <summary>
/// Entity handle plus writable T1 and T2 for entities that hold both.
/// </summary>
public abstract class QuickSystemEntity<T1, T2>: QuickSystemBase where T1: struct, IComponentData where T2: struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(T1), typeof(T2));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1, ref T2 t2) =>
		{
			OnUpdate(e, ref t1, ref t2);
		});
}
#endregion
#region ECDDD
/// <summary>
/// Entity, C and three struct components, all required by the query.
/// </summary>
public abstract class QuickSystemEntityClass<C, T1, T2, T3>: QuickSystemBase where C: class where T1: struct, IComponentData where T2: struct, IComponentData where T3: struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C), typeof(T1), typeof(T2), typeof(T3));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3) =>
		{
			OnUpdate(e, c, ref t1, ref t2, ref t3);
		});
}

/// <summary>
/// Entity handle plus three writable struct components.
/// </summary>
public abstract class QuickSystemEntity<T1, T2, T3>: QuickSystemBase where T1: struct, IComponentData where T2: struct, IComponentData where T3: struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(T1), typeof(T2), typeof(T3));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1, ref T2 t2, ref T3 t3) =>
		{
			OnUpdate(e, ref t1, ref t2, ref t3);
		});
}
#endregion
#region ECDDDD
/// <summary>
/// Entity, C and four struct components; an entity lacking any of the five component types is
/// skipped.
/// </summary>
public abstract class QuickSystemEntityClass<C, T1, T2, T3, T4> : QuickSystemBase where C: class where T1: struct, IComponentData where T2: struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
		{
			OnUpdate(e, c, ref t1, ref t2, ref t3, ref t4);
		});
}

/// <summary>
/// Entity handle plus four writable struct components.
/// </summary>
public abstract class QuickSystemEntity<T1, T2, T3, T4> : QuickSystemBase where T1: struct, IComponentData where T2: struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(T1), typeof(T2), typeof(T3), typeof(T4));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
		{
			OnUpdate(e, ref t1, ref t2, ref t3, ref t4);
		});
}
#endregion
#region ECDDDDD
/// <summary>
/// The largest Entity variant: the handle, C and five struct components.
/// </summary>
public abstract class QuickSystemEntityClass<C, T1, T2, T3, T4, T5>: QuickSystemBase where C: class where T1: struct, IComponentData where T2: struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData where T5: struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
		{
			OnUpdate(e, c, ref t1, ref t2, ref t3, ref t4, ref t5);
		});
}

/// <summary>
/// Entity handle plus five writable struct components, required together by the query.
/// </summary>
public abstract class QuickSystemEntity<T1, T2, T3, T4, T5>: QuickSystemBase where T1: struct, IComponentData where T2: struct, IComponentData where T3: struct, IComponentData where T4: struct, IComponentData where T5: struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));

	protected override void OnUpdate()
		=> Entities.With(m_MainGroup).ForEach((Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
		{
			OnUpdate(e, ref t1, ref t2, ref t3, ref t4, ref t5);
		});
}
#endregion


#region CClass Delta
/// <summary>
/// Like QuickSystemClass&lt;C&gt;, but also passes the frame's delta time so an override can scale
/// per-frame changes.
/// </summary>
public abstract class QuickSystemClassDelta<C>: QuickSystemBase where C: class
{
	protected abstract void OnUpdate(C c, float delta);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C));

	protected override void OnUpdate()
	{
		// Read once before the loop and captured by the lambda, so every entity in one update gets
		// the same value; at 60 frames per second each receives about 0.0167.
		float delta = Time.DeltaTime;
		Entities.With(m_MainGroup).ForEach((C c) =>
		{
			OnUpdate(c, delta);
		});
	}
}
#endregion

#region CD Delta
public abstract class QuickSystemClassDelta<C, T1>: QuickSystemBase where C: class where T1: struct, IComponentData
{
	/// <summary>
	/// The delta comes last, after the ref component, in every Delta overload.
	/// </summary>
	protected abstract void OnUpdate(C c, ref T1 t1, float delta);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(C), typeof(T1));

	protected override void OnUpdate()
	{
		// Reading the time before ForEach keeps it out of the per-entity loop, so all entities
		// advance by the same step within one update.
		float delta = Time.DeltaTime;
		Entities.With(m_MainGroup).ForEach((C c, ref T1 t1) =>
		{
			OnUpdate(c, ref t1, delta);
		});
	}
}

/// <summary>
/// Struct-only delta variant: each entity's T1 by ref plus the frame delta; an override doing t1.x
/// += speed * delta moves by speed per second.
/// </summary>
public abstract class QuickSystemDelta<T1>: QuickSystemBase where T1: struct, IComponentData
{
	protected abstract void OnUpdate(ref T1 t1, float delta);

	protected override void OnCreate()
		=> m_MainGroup = GetEntityQuery(typeof(T1));

	protected override void OnUpdate()
	{
		float delta = Time.DeltaTime;
		Entities.With(m_MainGroup).ForEach((ref T1 t1) =>
		{
			OnUpdate(ref t1, delta);
		});
	}
}
#endregion
