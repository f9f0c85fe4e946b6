// Stand-in for Unity's Entities package: these namespaces are named in `using` lines of src/ and nothing
// in them is called. An empty namespace is not visible to another assembly, so each holds one internal
// marker type, there only so that those `using` lines resolve.
namespace UnityEngine { internal static class Marker { } }
namespace Unity.Mathematics { internal static class Marker { } }
namespace Unity.Collections { internal static class Marker { } }
namespace Unity.Transforms { internal static class Marker { } }
namespace Unity.Jobs { internal static class Marker { } }
