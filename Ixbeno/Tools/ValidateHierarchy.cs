using UnityEngine;

namespace Ixbeno.Tools
{
    /// <summary>
    /// Both methods ignore their argument, so passing null is harmless.
    /// </summary>
    public class ValidateHierarchy 
    {
        public static void Remove(MonoBehaviour monoBehaviour)
        {
        }

        public static void Add(MonoBehaviour monoBehaviour)
        {
        }
    }
}
