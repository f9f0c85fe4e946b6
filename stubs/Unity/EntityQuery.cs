// Stand-in for Unity's Entities package: queries that select entities by the components they hold.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Unity.Entities
{
    public class EntityQueryDesc
    {
        public ComponentType[] All = new ComponentType[0];
        public ComponentType[] Any = new ComponentType[0];
        public ComponentType[] None = new ComponentType[0];

        /// <summary>
        /// Nothing here checks for a type listed more than once across All, Any and None. Unity's
        /// Entities rejects such a desc with a validation exception; here it just never matches.
        /// </summary>
        internal bool Matches(Dictionary<Type, object> components)
        {
            bool Holds(ComponentType type) => components.ContainsKey(type.Type);
            return All.All(Holds) && (Any.Length == 0 || Any.Any(Holds)) && !None.Any(Holds);
        }
    }

    // Matches an entity that one of its descs matches.
    public class EntityQuery
    {
        readonly EntityQueryDesc[] m_Descs;

        internal EntityQuery(EntityQueryDesc[] descs) => m_Descs = descs;

        internal bool Matches(Dictionary<Type, object> components) => m_Descs.Any(desc => desc.Matches(components));
    }
}
