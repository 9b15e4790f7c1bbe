/*
 * Creates a fresh analyzer of type T; Init has not run on it.
 */
namespace Common.Analizer
{
    public class MainAnalizer<T> where T:IAnalizer,new()
    {        
        public T GetInstance()
        {
            var analizer = new T();
            return analizer;
        }
    }
}
