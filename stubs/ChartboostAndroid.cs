// Stand-in for the Chartboost ad network SDK: starts no ad service, only says which app id it got.
using System;

public static class ChartboostAndroid
{
    public static void init(string appId, string appSignature, bool option)
    {
        Console.WriteLine("Chartboost: init with app id " + appId);
    }
}
