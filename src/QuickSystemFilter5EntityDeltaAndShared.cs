/*
 * Abstract Unity Entities system bases pick out entities that carry five filter components plus a
 * set of data components, and hand each matching entity's data to a per-entity OnUpdate that a
 * derived class writes. Each class builds m_MainGroup in OnCreate from every type argument. Its
 * parameterless OnUpdate then runs Entities.With(m_MainGroup).ForEach and forwards each entity's
 * struct components by ref, so writes made in the override go back to the stored components. The
 * Delta bases read Time.DeltaTime once per frame and pass it along. The Shared bases pass a shared
 * component by value and no time step. OnCreate must run before OnUpdate, because m_MainGroup is
 * assigned only there.
 */
using Unity.Entities;

#region EntityDelta
#region EntityDelta-ED
/// <summary>
/// F1 to F5 only narrow the query: an entity must have them, but they are never passed to the
/// callback. Classes that share this name differ only in how many type arguments they take, which
/// is how C# tells them apart.
/// </summary>
public abstract class QuickSystemFilter5EntityDelta<F1, F2, F3, F4, F5, T1> : QuickSystemBase
where T1 : struct, IComponentData
{
	/// <summary>
	/// Called once per matching entity in each update. t1 is a ref into that entity's component, so
	/// assigning to it changes the stored value.
	/// </summary>
	protected abstract void OnUpdate(Entity e, ref T1 t1, float delta);

	#region OnXX
	/// <summary>
	/// The query requires all six types, so an entity missing any of them, a filter included, is
	/// skipped.
	/// </summary>
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(T1)
			);
	}

	/// <summary>
	/// Overrides the system's parameterless update and dispatches to the abstract per-entity
	/// overload. The two share a name but have different parameter lists.
	/// </summary>
	protected override void OnUpdate()
	{
		// Read once before the loop so every entity in the frame gets the same step. For example,
		// with a delta of 0.02 and three matching entities, each of the three calls receives 0.02.
		var delta = Time.DeltaTime;
		// With(m_MainGroup) limits iteration to the query built in OnCreate. The lambda captures
		// delta and passes the ref through, so the override writes straight into the component.
		Entities
			.With(m_MainGroup)
			.ForEach((Entity e, ref T1 t1) =>
				OnUpdate(e, ref t1, delta)
			);
	}
	#endregion
}
#endregion
#region EntityClassDelta-ECDD
/// <summary>
/// Adds a class-typed component C, which the query also requires, ahead of two ref struct
/// components.
/// </summary>
public abstract class QuickSystemFilter5EntityClassDelta<F1, F2, F3, F4, F5, C, T1, T2> : QuickSystemBase
where C : class
where T1 : struct, IComponentData
where T2 : struct, IComponentData
{
	/// <summary>
	/// c is a class reference, not a ref: changes to its members persist, but reassigning the
	/// parameter has no effect on the entity. t1 and t2 are written back through ref.
	/// </summary>
	protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, float delta);

	#region OnXX
	protected override void OnCreate()
	{
		// C is listed with the struct types, so only entities that also carry the class component
		// are visited.
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(C),
			typeof(T1),
			typeof(T2)
			);
	}

	protected override void OnUpdate()
	{
		var delta = Time.DeltaTime;
		// Lambda parameter order mirrors the abstract method, so each component reaches the
		// matching slot.
		Entities
			.With(m_MainGroup)
			.ForEach((Entity e, C c, ref T1 t1, ref T2 t2) =>
				OnUpdate(e, c, ref t1, ref t2, delta)
			);
	}
	#endregion
}
#endregion
#region EntityDelta-EDD
/// <summary>
/// Same pattern as the single-component delta base, with two ref components and the same per-frame
/// step.
/// </summary>
public abstract class QuickSystemFilter5EntityDelta<F1, F2, F3, F4, F5, T1, T2> : QuickSystemBase
where T1 : struct, IComponentData
where T2 : struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, float delta);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(T1),
			typeof(T2)
			);
	}

	protected override void OnUpdate()
	{
		var delta = Time.DeltaTime;
		// If a component type is added to the query but not to the lambda, or the other way round,
		// the two lists stop describing the same set of components.
		Entities
			.With(m_MainGroup)
			.ForEach((Entity e, ref T1 t1, ref T2 t2) =>
				OnUpdate(e, ref t1, ref t2, delta)
			);
	}
	#endregion
}
#endregion
#region EntityClassDelta-ECDDD
/// <summary>
/// Class-component variant with three ref struct components.
/// </summary>
public abstract class QuickSystemFilter5EntityClassDelta<F1, F2, F3, F4, F5, C, T1, T2, T3> : QuickSystemBase
where C : class
where T1 : struct, IComponentData
where T2 : struct, IComponentData
where T3 : struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, float delta);

	#region OnXX
	protected override void OnCreate()
	{
		// Query needs five filters, C and T1 to T3, ten types in all.
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(C),
			typeof(T1),
			typeof(T2),
			typeof(T3)
			);
	}

	protected override void OnUpdate()
	{
		var delta = Time.DeltaTime;
		Entities
			.With(m_MainGroup)
			.ForEach((Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3) =>
				OnUpdate(e, c, ref t1, ref t2, ref t3, delta)
			);
	}
	#endregion
}
#endregion
#region EntityDelta-EDDD
/// <summary>
/// Three-component delta variant without a class component.
/// </summary>
public abstract class QuickSystemFilter5EntityDelta<F1, F2, F3, F4, F5, T1, T2, T3> : QuickSystemBase
where T1 : struct, IComponentData
where T2 : struct, IComponentData
where T3 : struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3, float delta);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(T1),
			typeof(T2),
			typeof(T3)
			);
	}

	protected override void OnUpdate()
	{
		var delta = Time.DeltaTime;
		Entities
			.With(m_MainGroup)
			.ForEach((Entity e, ref T1 t1, ref T2 t2, ref T3 t3) =>
				OnUpdate(e, ref t1, ref t2, ref t3, delta)
			);
	}
	#endregion
}
#endregion
#region EntityClassDelta-ECDDDD
/// <summary>
/// Class-component variant with four ref struct components.
/// </summary>
public abstract class QuickSystemFilter5EntityClassDelta<F1, F2, F3, F4, F5, C, T1, T2, T3, T4> : QuickSystemBase
where C : class
where T1 : struct, IComponentData
where T2 : struct, IComponentData
where T3 : struct, IComponentData
where T4 : struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(C),
			typeof(T1),
			typeof(T2),
			typeof(T3),
			typeof(T4)
			);
	}

	protected override void OnUpdate()
	{
		var delta = Time.DeltaTime;
		Entities
			.With(m_MainGroup)
			.ForEach((Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
				OnUpdate(e, c, ref t1, ref t2, ref t3, ref t4, delta)
			);
	}
	#endregion
}
#endregion
#region EntityDelta-EDDDD
/// <summary>
/// Four-component delta variant.
/// </summary>
public abstract class QuickSystemFilter5EntityDelta<F1, F2, F3, F4, F5, T1, T2, T3, T4> : QuickSystemBase
where T1 : struct, IComponentData
where T2 : struct, IComponentData
where T3 : struct, IComponentData
where T4 : struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, float delta);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(T1),
			typeof(T2),
			typeof(T3),
			typeof(T4)
			);
	}

	protected override void OnUpdate()
	{
		var delta = Time.DeltaTime;
		Entities
			.With(m_MainGroup)
			.ForEach((Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
				OnUpdate(e, ref t1, ref t2, ref t3, ref t4, delta)
			);
	}
	#endregion
}
#endregion
#region EntityClassDelta-ECDDDDD
/// <summary>
/// Class-component variant with five ref struct components, the widest of the delta bases.
/// </summary>
public abstract class QuickSystemFilter5EntityClassDelta<F1, F2, F3, F4, F5, C, T1, T2, T3, T4, T5> : QuickSystemBase
where C : class
where T1 : struct, IComponentData
where T2 : struct, IComponentData
where T3 : struct, IComponentData
where T4 : struct, IComponentData
where T5 : struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(C),
			typeof(T1),
			typeof(T2),
			typeof(T3),
			typeof(T4),
			typeof(T5)
			);
	}

	protected override void OnUpdate()
	{
		// Step captured once; every entity visited in this frame receives the same value.
		var delta = Time.DeltaTime;
		Entities
			.With(m_MainGroup)
			.ForEach((Entity e, C c, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
				OnUpdate(e, c, ref t1, ref t2, ref t3, ref t4, ref t5, delta)
			);
	}
	#endregion
}
#endregion
#region EntityDelta-EDDDDD
/// <summary>
/// Five-component delta variant without a class component.
/// </summary>
public abstract class QuickSystemFilter5EntityDelta<F1, F2, F3, F4, F5, T1, T2, T3, T4, T5> : QuickSystemBase
where T1 : struct, IComponentData
where T2 : struct, IComponentData
where T3 : struct, IComponentData
where T4 : struct, IComponentData
where T5 : struct, IComponentData
{
	protected abstract void OnUpdate(Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5, float delta);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(T1),
			typeof(T2),
			typeof(T3),
			typeof(T4),
			typeof(T5)
			);
	}

	protected override void OnUpdate()
	{
		var delta = Time.DeltaTime;
		Entities
			.With(m_MainGroup)
			.ForEach((Entity e, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
				OnUpdate(e, ref t1, ref t2, ref t3, ref t4, ref t5, delta)
			);
	}
	#endregion
}
#endregion
#endregion

#region Shared
#region Shared-S
/// <summary>
/// The Shared bases pass neither the Entity handle nor a time step; the callback sees only
/// component values.
/// </summary>
public abstract class QuickSystemFilter5Shared<F1, F2, F3, F4, F5, S> : QuickSystemBase
where S : struct, ISharedComponentData
{
	/// <summary>
	/// s arrives by value, so changing it inside the override does not alter the shared component
	/// on any entity. ForEach calls this once per entity, so entities that hold the same shared
	/// value each receive an equal copy.
	/// </summary>
	protected abstract void OnUpdate(S s);

	#region OnXX
	protected override void OnCreate()
	{
		// The shared type S is required like the filters, so entities without it are not visited.
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),
			typeof(S)
			);
	}

	protected override void OnUpdate()
	{
		// Unlike the Delta bases, no time step is read before the loop.
		Entities
			.With(m_MainGroup)
			.ForEach((S s) => OnUpdate(s));
	}
	#endregion
}
#endregion
#region Shared-SD
public abstract class QuickSystemFilter5Shared<F1, F2, F3, F4, F5, S, T1> : QuickSystemBase
where S : struct, ISharedComponentData
where T1 : struct, IComponentData
{
	/// <summary>
	/// t1 is written back through ref while s stays a copy.
	/// </summary>
	protected abstract void OnUpdate(S s, ref T1 t1);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(S),
			typeof(T1)
			);
	}

	protected override void OnUpdate()
	{
		Entities
			.With(m_MainGroup)
			.ForEach((S s, ref T1 t1) => OnUpdate(s, ref t1));
	}
	#endregion
}
#endregion
#region Shared-SDD
/// <summary>
/// Shared base with two ref struct components.
/// </summary>
public abstract class QuickSystemFilter5Shared<F1, F2, F3, F4, F5, S, T1, T2> : QuickSystemBase
where S : struct, ISharedComponentData
where T1 : struct, IComponentData
where T2 : struct, IComponentData
{
	protected abstract void OnUpdate(S s, ref T1 t1, ref T2 t2);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(S),
			typeof(T1),
			typeof(T2)
			);
	}

	protected override void OnUpdate()
	{
		Entities
			.With(m_MainGroup)
			.ForEach((S s, ref T1 t1, ref T2 t2) => OnUpdate(s, ref t1, ref t2));
	}
	#endregion
}
#endregion
#region Shared-SDDD
/// <summary>
/// Shared base with three ref struct components.
/// </summary>
public abstract class QuickSystemFilter5Shared<F1, F2, F3, F4, F5, S, T1, T2, T3> : QuickSystemBase
where S : struct, ISharedComponentData
where T1 : struct, IComponentData
where T2 : struct, IComponentData
where T3 : struct, IComponentData
{
	protected abstract void OnUpdate(S s, ref T1 t1, ref T2 t2, ref T3 t3);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(S),
			typeof(T1),
			typeof(T2),
			typeof(T3)
			);
	}

	protected override void OnUpdate()
	{
		Entities
			.With(m_MainGroup)
			.ForEach((S s, ref T1 t1, ref T2 t2, ref T3 t3) => OnUpdate(s, ref t1, ref t2, ref t3));
	}
	#endregion
}
#endregion
#region Shared-SDDDD
/// <summary>
/// Shared base with four ref struct components.
/// </summary>
public abstract class QuickSystemFilter5Shared<F1, F2, F3, F4, F5, S, T1, T2, T3, T4> : QuickSystemBase
where S : struct, ISharedComponentData
where T1 : struct, IComponentData
where T2 : struct, IComponentData
where T3 : struct, IComponentData
where T4 : struct, IComponentData
{
	protected abstract void OnUpdate(S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(S),
			typeof(T1),
			typeof(T2),
			typeof(T3),
			typeof(T4)
			);
	}

	protected override void OnUpdate()
	{
		Entities
			.With(m_MainGroup)
			.ForEach((S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4) =>
				OnUpdate(s, ref t1, ref t2, ref t3, ref t4)
			);
	}
	#endregion
}
#endregion
#region Shared-SDDDDD
/// <summary>
/// Shared base with five ref struct components.
/// </summary>
public abstract class QuickSystemFilter5Shared<F1, F2, F3, F4, F5, S, T1, T2, T3, T4, T5> : QuickSystemBase
where S : struct, ISharedComponentData
where T1 : struct, IComponentData
where T2 : struct, IComponentData
where T3 : struct, IComponentData
where T4 : struct, IComponentData
where T5 : struct, IComponentData
{
	protected abstract void OnUpdate(S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(S),
			typeof(T1),
			typeof(T2),
			typeof(T3),
			typeof(T4),
			typeof(T5)
			);
	}

	protected override void OnUpdate()
	{
		Entities
			.With(m_MainGroup)
			.ForEach((S s, ref T1 t1, ref T2 t2, ref T3 t3, ref T4 t4, ref T5 t5) =>
				OnUpdate(s, ref t1, ref t2, ref t3, ref t4, ref t5)
			);
	}
	#endregion
}
#endregion
#region Shared-ES
/// <summary>
/// Like the Shared bases, but also passes the Entity handle, so the override can tell which entity
/// the shared value belongs to.
/// </summary>
public abstract class QuickSystemFilter5EntityShared<F1, F2, F3, F4, F5, S> : QuickSystemBase
where S : struct, ISharedComponentData
{
	/// <summary>
	/// e identifies the entity being visited; s is still a per-call copy.
	/// </summary>
	protected abstract void OnUpdate(Entity e, S s);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),
			typeof(S)
			);
	}

	protected override void OnUpdate()
	{
		// Called per matching entity, in the order ForEach visits them.
		Entities
			.With(m_MainGroup)
			.ForEach((Entity e, S s) => OnUpdate(e, s));
	}
	#endregion
}
#endregion
#region Shared-ESD
/// <summary>
/// Adds one ref struct component to the entity-plus-shared callback.
/// </summary>
public abstract class QuickSystemFilter5EntityShared<F1, F2, F3, F4, F5, S, T1> : QuickSystemBase
where S : struct, ISharedComponentData
where T1 : struct, IComponentData
{
	/// <summary>
	/// Only t1 is written back. Changes to s are lost when the call returns.
	/// </summary>
	protected abstract void OnUpdate(Entity e, S s, ref T1 t1);

	#region OnXX
	protected override void OnCreate()
	{
		m_MainGroup = GetEntityQuery(
			typeof(F1),
			typeof(F2),
			typeof(F3),
			typeof(F4),
			typeof(F5),

			typeof(S),
			typeof(T1)
			);
	}

	protected override void OnUpdate()
	{
		// The lambda forwards the entity, the shared copy and the component reference unchanged.
		Entities
			.With(m_MainGroup)
			.ForEach((Entity e, S s, ref T1 t1) => OnUpdate(e, s, ref t1));
	}
	#endregion
}
#endregion
#endregion
