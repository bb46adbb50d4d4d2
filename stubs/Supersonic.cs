// Stand-in for the Supersonic ad network SDK: shows no ad, only says that one was asked for.
using System;

public static class Supersonic
{
    public static class Agent
    {
        public static void showRewardedVideo()
        {
            Console.WriteLine("Supersonic: rewarded video requested");
        }
    }
}
