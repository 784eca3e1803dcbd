/*
 * Checks the collection types through their public calls: plain, one-argument and two-argument
 * action queues, one-shot and reusable timed queues, an object pool, an int-keyed lookup, a keyed
 * event table, id generators, id-keyed dictionaries and a two-way map. Each test builds its own
 * instance, drives it with a short sequence of calls and asserts on a log, a counter or returned
 * values, so the tests share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelviLio.Collections;
using Xunit;

namespace WelviLio.Tests
{
    public class CollectionsTests
    {
        /// <summary>
        /// Minimal IIntPair whose int is just its Id field, so a test can choose the key an item is
        /// found by.
        /// </summary>
        class Item : IIntPair
        {
            public int Id;

            public int GetInt()
            {
                return Id;
            }
        }

        [Fact]
        public void ActionQueueRunsOldestOncePassingOverNull()
        {
            var queue = new ActionQueue();
            var log = new List<string>();
            // An update on an empty queue comes first, so the test also expects that update to
            // pass without an exception.
            queue.UpdateQueue();
            queue.AddEntry(() => log.Add("a"));
            queue.AddEntry(null);
            queue.AddEntry(() => log.Add("b"));

            // With three entries queued, one update must run only the oldest action. After three
            // more updates "b" must appear exactly once, and the null entry adds nothing to the
            // log.
            queue.UpdateQueue();
            Assert.Equal(new[] { "a" }, log);
            queue.UpdateQueue();
            queue.UpdateQueue();
            queue.UpdateQueue();
            Assert.Equal(new[] { "a", "b" }, log);
        }

        [Fact]
        public void ActionQueueOfOneRunsOldestWithItsArgument()
        {
            var queue = new ActionQueue<int>();
            var log = new List<int>();
            queue.UpdateQueue();
            queue.AddEntry(log.Add, 1);
            // The second action multiplies by ten, so 20 in the log shows that each action gets
            // the argument stored with it and not the other entry's.
            queue.AddEntry(v => log.Add(v * 10), 2);

            queue.UpdateQueue();
            Assert.Equal(new[] { 1 }, log);
            queue.UpdateQueue();
            queue.UpdateQueue();
            Assert.Equal(new[] { 1, 20 }, log);
        }

        [Fact]
        public void ActionQueueOfTwoRunsOldestWithItsArgumentsPassingOverNull()
        {
            var queue = new ActionQueue<string, int>();
            var log = new List<string>();
            queue.UpdateQueue();
            queue.AddEntry((s, v) => log.Add(s + v), "a", 1);
            // A null action with real arguments should be passed over, just like the null in the
            // argument-free queue.
            queue.AddEntry(null, "x", 0);
            queue.AddEntry((s, v) => log.Add(s + v), "b", 2);

            queue.UpdateQueue();
            Assert.Equal(new[] { "a1" }, log);
            queue.UpdateQueue();
            queue.UpdateQueue();
            queue.UpdateQueue();
            Assert.Equal(new[] { "a1", "b2" }, log);
        }

        [Fact]
        public void ReusableTimedEntryRunsOncePerRestartUntilRemoved()
        {
            var queue = new ReusableActionTimedQueue();
            var runs = 0;
            queue.AddEntry(new ReusableActionTimedEntry(3, 1f, () => runs++));
            // Adding the entry alone does not start it: two seconds pass, longer than its
            // one-second delay, and it still has not run.
            queue.UpdateQueue(2f);
            Assert.Equal(0, runs);

            queue.RestartEntry(3);
            queue.UpdateQueue(0.5f);
            Assert.Equal(0, runs);
            // Time adds up across updates: 0.5 plus 0.5 plus 1 gives two seconds after the
            // restart, and the one-second entry has run once, not twice.
            queue.UpdateQueue(0.5f);
            queue.UpdateQueue(1f);
            Assert.Equal(1, runs);

            queue.RestartEntry(3);
            // Removing the entry right after a restart cancels the pending run, so the count stays
            // at one.
            queue.RemoveEntry(3);
            queue.UpdateQueue(1f);
            Assert.Equal(1, runs);
        }

        [Fact]
        public void TimedEntriesFireOnceAtTheirOwnUpdateAndFreeTheirIds()
        {
            var queue = new ActionTimedQueue();
            var fired = new List<string>();
            var shortEntry = new ActionTimedEntry(1f, () => fired.Add("short"));
            var longEntry = new ActionTimedEntry(3f, () => fired.Add("long"));
            shortEntry.SetCallbackQueue(queue);
            longEntry.SetCallbackQueue(queue);
            queue.AddEntry(shortEntry);
            queue.AddEntry(longEntry);

            queue.UpdateQueue(1f);
            Assert.Equal(new[] { "short" }, fired);
            // The fired entry gives its id back, and the next id the queue hands out is expected
            // to be that one.
            Assert.Equal(shortEntry.InstanceId, queue.GetId());
            // Four more seconds bring the total to five, past the three-second entry's delay.
            for (var i = 0; i < 4; i++)
            {
                queue.UpdateQueue(1f);
            }
            Assert.Equal(new[] { "short", "long" }, fired);
            Assert.Equal(longEntry.InstanceId, queue.GetId());
        }

        [Fact]
        public void BeechPoolHandsOutTheSameObjectsAfterReturnAll()
        {
            var pool = new BeechPool<object>();
            var first = pool.GetNewObject();
            var second = pool.GetNewObject();
            Assert.NotSame(first, second);

            pool.ReturnAll();
            // After ReturnAll the pool is expected to hand back the same objects in the order it
            // first gave them out.
            Assert.Same(first, pool.GetNewObject());
            Assert.Same(second, pool.GetNewObject());
        }

        [Fact]
        public void CollectionIntPairFindsItemsByTheirInt()
        {
            var pairs = new CollectionIntPair<Item>();
            var a = new Item { Id = 4 };
            var b = new Item { Id = 9 };
            pairs.Init(new IIntPair[] { a, b });
            Assert.Same(b, pairs.Get(9));

            // Passing null keeps the earlier items, while a new array replaces them, as the final
            // lookup shows.
            pairs.Init(null);
            Assert.True(pairs.TryGet(4, out var found));
            Assert.Same(a, found);

            pairs.Init(new IIntPair[] { new Item { Id = 1 } });
            Assert.False(pairs.TryGet(4, out _));
        }

        [Fact]
        public void EventDictionaryInvokesTheHandlersOfOneKey()
        {
            var events = new EventDictionary<string, EventArgs>();
            var log = new List<string>();
            EventHandler<EventArgs> onA = (s, e) => log.Add(e == null ? "a:null" : "a");
            EventHandler<EventArgs> onB = (s, e) => log.Add(e == null ? "b:null" : "b");
            // Invoking a key that has no handlers must log nothing.
            events.Invoke(this, "a", EventArgs.Empty);
            events.Subscribe("a", onA);
            events.Subscribe("a", onB);
            events.Subscribe("c", onB);

            events.Invoke(this, "a", EventArgs.Empty);
            Assert.Equal(new[] { "a", "b" }, log);

            events.Unsubscribe("a", onB);
            events.Invoke(this, "a", EventArgs.Empty);
            events.Unsubscribe("a", onA);
            // Key "a" now has no handlers, so only onB under "c" runs. It receives a null argument
            // and logs "b:null".
            events.InvokeAllWithNull(this);
            Assert.Equal(new[] { "a", "b", "a", "b:null" }, log);

            events.Clear();
            // After Clear, "c" has no handlers left, so the log stays at four entries.
            events.Invoke(this, "c", EventArgs.Empty);
            Assert.Equal(4, log.Count);
        }

        [Fact]
        public void IterIdHandsOutTheLowestFreeId()
        {
            var ids = new IterId();
            Assert.True(ids.IsEmpty);
            // Ids start at zero and count up. Freeing 1 makes it the lowest free id, and after it
            // is reused counting resumes at 4.
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { ids.GetId(), ids.GetId(), ids.GetId(), ids.GetId() });
            ids.RemoveId(1);
            Assert.Equal(1, ids.GetId());
            Assert.Equal(4, ids.GetId());
            ids.Clear();
            Assert.True(ids.IsEmpty);

            var set = new IterIdInstanceSet();
            var first = set.GetId();
            var second = set.GetId();
            set.RemoveId(first);
            Assert.False(set.ExistInSet(first));
            Assert.True(set.ExistInSet(second));
            Assert.Equal(first, set.GetId());
            // ClearSet drops every id, so numbering starts again from 0.
            set.ClearSet();
            Assert.False(set.ExistInSet(second));
            Assert.Equal(0, set.GetId());
        }

        [Fact]
        public void IterIdIntDictTotalsAndReportsEachChange()
        {
            var dict = new IterIdIntDict();
            var changes = 0;
            dict.ValueChanged = () => changes++;
            var a = dict.AddNew(5);
            var b = dict.AddNew(7);
            dict.AddNew(11);

            dict.SetInst(b, 8);
            Assert.Equal(8, dict.GetInst(b));
            // After SetInst the values are 5, 8 and 11, so the total is 24, and without b it is 5
            // + 11 = 16.
            Assert.Equal(24, dict.GetTotal());
            Assert.Equal(16, dict.GetTotalExcept(b));

            dict.Remove(a);
            var seen = new List<int>();
            dict.DoEach(seen.Add);
            // The values are sorted before comparing, so the test does not depend on the order in
            // which DoEach visits them.
            Assert.Equal(new[] { 8, 11 }, seen.OrderBy(v => v));
            // Three AddNew calls, one SetInst and one Remove make five changes, so each change is
            // expected to raise ValueChanged exactly once.
            Assert.Equal(5, changes);
        }

        [Fact]
        public void IterIdObjDictStoresByTheIdItHandsOut()
        {
            var dict = new IterIdObjDict<string>();
            var a = dict.AddNewInst("a");
            var b = dict.AddNewInst("b");
            dict.SetInst(a, "z");
            Assert.Equal("z", dict.GetInst(a));
            Assert.Equal("b", dict.GetInst(b));
        }

        [Fact]
        public void MapLooksUpBothWays()
        {
            var map = new Map<string, int>(new Dictionary<string, int> { { "one", 1 }, { "two", 2 } });
            Assert.Equal(2, map.GetValue("two"));
            Assert.Equal("one", map.GetKey(1));

            map.Add("three", 3);
            // Changing the value of "one" to 10 must also drop the old reverse entry, so the value
            // 1 no longer maps to a key.
            map.SetValue("one", 10);
            Assert.Equal("one", map.GetKey(10));
            Assert.False(map.HasKeyFor(1));

            map.RemoveOnKey("two");
            // Removing by value takes out "three", which leaves "one" as the only key.
            map.RemoveOnValue(3);
            Assert.False(map.ContainsValue(2));
            Assert.Equal(new[] { "one" }, map.FirstDict.Keys);
        }
    }
}
