/*
 * Gives each subclass T its own lazily built shared instance, because every closed Singeton<T>
 * type keeps a separate static field.
 */
namespace FenvaDex.Union
{
    /// <summary>
    /// 单例基类：首次访问 Instance 时创建唯一的 T，之后一直返回同一个
    /// </summary>
    public class Singeton<T> where T : Singeton<T>, new()
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                // Because of this null check, T's parameterless constructor runs only on the first
                // read of Instance.
                if (instance == null)
                {
                    instance = new T();
                }
                return instance;
            }
        }
    }
}
