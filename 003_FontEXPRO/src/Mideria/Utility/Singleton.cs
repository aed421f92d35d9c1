namespace Mideria.Utility
{
    /// <summary>
    /// Holds one instance of T, made on first use.
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static T _Instance;

        public static T Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new T();
                }
                return _Instance;
            }
        }
    }
}

namespace Utility
{
    /// <summary>
    /// The same singleton under its shorter name: Instance is inherited, so both names give one instance per T.
    /// </summary>
    public class Singleton<T> : Mideria.Utility.Singleton<T> where T : class, new()
    {
    }
}
