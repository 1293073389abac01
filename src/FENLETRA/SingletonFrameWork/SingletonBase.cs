namespace FENLETRA.SingletonFrameWork
{
    public class SingletonBase<T> where T : SingletonBase<T>, new()
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new T();
                }
                return instance;
            }
        }
    }
}
