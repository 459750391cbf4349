/*
 * Stand-in for the Android device: no Java runs here. Making an object prints its Java class and
 * the arguments it was made with.
 */
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            Console.WriteLine("Android " + className + "(" + string.Join(", ", args) + ")");
        }
    }
}
