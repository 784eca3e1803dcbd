/*
 * Builds the library's main pieces in turn and prints what each does: an action queue whose
 * entries carry an argument, updated three times; a timed queue advanced one second per step; a
 * two-way map; a draw of distinct list items; and a seeded Java-equivalent random.
 */
using System;
using System.Collections.Generic;
using WelviLio.Collections;
using WelviLio.Util;

namespace WelviLio.Example
{
    public static class Program
    {
        public static void Main()
        {
            var queue = new ActionQueue<string>();
            queue.AddEntry(name => Console.WriteLine("queue runs " + name), "first");
            queue.AddEntry(name => Console.WriteLine("queue runs " + name), "second");
            for (var update = 1; update <= 3; update++)
            {
                Console.WriteLine("update " + update);
                queue.UpdateQueue();
            }

            var timedQueue = new ActionTimedQueue();
            var timedEntry = new ActionTimedEntry(2f, () => Console.WriteLine("timed action after 2 s"));
            // The callback queue is set before the entry is added, which is the same order the
            // timed-entry test uses.
            timedEntry.SetCallbackQueue(timedQueue);
            timedQueue.AddEntry(timedEntry);
            for (var second = 1; second <= 3; second++)
            {
                Console.WriteLine("second " + second);
                timedQueue.UpdateQueue(1f);
            }

            var map = new Map<string, int>();
            map.Add("one", 1);
            map.Add("two", 2);
            Console.WriteLine("map: two -> " + map.GetValue("two") + ", 1 -> " + map.GetKey(1));

            var colours = new List<string> { "red", "green", "blue", "green", "red" };
            // The list holds three distinct colours, so asking for two can succeed. The utility
            // tests expect a request for more items than there are distinct ones to throw.
            Console.WriteLine("two unique colours: " + ListOps.BuildString(ListOps.GetUniqueItems(colours, 2)));

            // The full name keeps this apart from System.Random, which using System brings into
            // scope.
            var random = new WelviLio.Util.JavaEqui.Random(42);
            Console.WriteLine("Java-equivalent random, seed 42: " + random.NextInt(10) + " " + random.NextInt(10) + " " + random.NextInt(10));
        }
    }
}
