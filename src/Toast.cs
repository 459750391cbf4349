/*
 * Builds an Android Java object of class admob.admob, passing it the message and the duration flag
 * (0 or 1).
 */
using UnityEngine;

public class Toast
{
    public static int LENGTH_SHORT;
    public static int LENGTH_LONG = 1;

    public static void showText(string message, int duration)
    {
        new AndroidJavaObject("admob.admob", new object[]
        {
            message,
            duration
        });
    }
}
