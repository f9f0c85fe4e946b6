// Stand-in for Unity's Entities package: the host's side, which creates systems and sets the time they read.
namespace Unity.Entities
{
    public struct TimeData
    {
        public readonly double ElapsedTime;
        public readonly float DeltaTime;

        public TimeData(double elapsedTime, float deltaTime)
        {
            ElapsedTime = elapsedTime;
            DeltaTime = deltaTime;
        }
    }

    public class World
    {
        public readonly string Name;
        public readonly EntityManager EntityManager = new EntityManager();
        internal TimeData Time;

        public World(string name) => Name = name;

        public void SetTime(TimeData time) => Time = time;

        public T CreateSystem<T>() where T : ComponentSystemBase, new()
        {
            var system = new T();
            system.Create(this);
            return system;
        }
    }
}
