
/*
 * Declares an internal generic class with two type parameters that holds no state and does no
 * work.
 */
namespace AccessoDB.Entity
{
    class Convert<T1, T2>
    {
        public Convert()
        {

        }
    }
}
