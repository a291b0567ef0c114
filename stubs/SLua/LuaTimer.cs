// Stand-in for SLua's LuaTimer over KeraLua: one-shot delayed calls, fired by tick from the game loop.
using System;
using System.Collections.Generic;

namespace SLua
{
    public class LuaTimer
    {
        class Timer
        {
            public int id;
            public float left;
            public Action<int> handler;
        }

        static readonly List<Timer> timers = new List<Timer>();
        static int lastId;

        /// <summary>Calls handler with the timer's id once delay milliseconds of ticks have passed.</summary>
        public static int add(int delay, Action<int> handler)
        {
            Timer timer = new Timer { id = ++lastId, left = delay / 1000f, handler = handler };
            timers.Add(timer);
            return timer.id;
        }

        /// <summary>Advances every timer by deltaTime seconds and fires those that are due.</summary>
        public static void tick(float deltaTime)
        {
            List<Timer> due = new List<Timer>();
            foreach (Timer timer in timers)
            {
                timer.left -= deltaTime;
                if (timer.left <= 0)
                {
                    due.Add(timer);
                }
            }
            timers.RemoveAll(due.Contains);
            foreach (Timer timer in due)
            {
                timer.handler(timer.id);
            }
        }
    }
}
