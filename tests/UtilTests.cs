/*
 * Checks the static helpers: array joining, type-hierarchy tests, list iteration, distinct and
 * random picks, string building and a Java-equivalent random generator. Each test calls the
 * helpers directly and compares the results with literal expected values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelviLio.Util;
using Xunit;

namespace WelviLio.Tests
{
    public class UtilTests
    {
        [Fact]
        public void CombineJoinsArraysInOrder()
        {
            // The empty array in the middle adds nothing, and the other arrays keep their order.
            Assert.Equal(new[] { 1f, 2f, 3f }, FloatOps.Combine(new[] { 1f }, new float[0], new[] { 2f, 3f }));
        }

        [Fact]
        public void IsSameOrSubclassCountsTheTypeAndItsDescendants()
        {
            Assert.True(MiscellOps.IsSameOrSubclass(typeof(Exception), typeof(Exception)));
            Assert.True(MiscellOps.IsSameOrSubclass(typeof(Exception), typeof(ArgumentNullException)));
            // The first argument is the base type, so reversing a valid pair gives false.
            Assert.False(MiscellOps.IsSameOrSubclass(typeof(ArgumentException), typeof(Exception)));
        }

        [Fact]
        public void DoActionVisitsTheItemsThereAtTheStart()
        {
            var seen = new List<int>();
            ListOps.DoAction(new[] { 1, 2 }, seen.Add);
            // The list being appended to is also its own source, yet only the two items present at
            // the start are visited. The run therefore ends with four items.
            ListOps.DoAction(seen, seen.Add);
            // A null action leaves the list unchanged.
            ListOps.DoAction(seen, null);
            Assert.Equal(new[] { 1, 2, 1, 2 }, seen);
        }

        [Fact]
        public void GetUniqueItemsDrawsDistinctItems()
        {
            var items = ListOps.GetUniqueItems(new List<string> { "a", "b", "a", "c" }, 3);
            // The test does not assert the order of the picked items, so it sorts them first.
            Assert.Equal(new[] { "a", "b", "c" }, items.OrderBy(v => v));
            // Two "a" entries give only one distinct item, so asking for two must throw.
            Assert.Throws<ArgumentOutOfRangeException>(() => ListOps.GetUniqueItems(new List<string> { "a", "a" }, 2));
        }

        [Fact]
        public void RandomValuesComeFromTheDictionary()
        {
            var dict = new Dictionary<int, string> { { 1, "x" }, { 2, "y" } };
            Assert.Contains(ListOps.RandomValue(dict), dict.Values);
            // Only membership is checked. Take(20) reads a bounded number of values from the
            // sequence.
            Assert.All(ListOps.RandomValues(dict).Take(20), v => Assert.Contains(v, dict.Values));
        }

        [Fact]
        public void BuildStringSeparatesItems()
        {
            var pairs = new Dictionary<string, int> { { "a", 1 }, { "b", 2 } };
            IEnumerable<object> objects = new object[] { "x", 3 };
            Assert.Equal("a: 1, b: 2", ListOps.BuildString(pairs));
            // With the flag set, items go on separate lines instead of being joined by ", ".
            Assert.Equal("a: 1" + Environment.NewLine + "b: 2", ListOps.BuildString(pairs, true));
            Assert.Equal("x" + Environment.NewLine + "3", ListOps.BuildString(objects, true));
            Assert.Equal("1, 2", ListOps.BuildString(new[] { 1, 2 }));
            Assert.Equal("1" + Environment.NewLine + "2", ListOps.BuildString(new List<int> { 1, 2 }, true));
            // A null list yields an empty string.
            Assert.Equal("", ListOps.BuildString((List<int>)null));
        }

        [Fact]
        public void JavaRandomGivesJavasNumbers()
        {
            var random = new WelviLio.Util.JavaEqui.Random(42);
            Assert.Equal(new[] { 117392763, 1467211248, 102948884, 662969970, 595021505, 1429255519, 196118093, 969067502 },
                Enumerable.Range(0, 8).Select(_ => random.NextInt(1500000000)));
            random = new WelviLio.Util.JavaEqui.Random(7);
            // One seed uses a bound that is not a power of two and the other a bound that is. Both
            // sequences must match the listed values exactly.
            Assert.Equal(new[] { 46, 40, 47, 0, 22, 31, 57, 47 }, Enumerable.Range(0, 8).Select(_ => random.NextInt(64)));
            // A bound of zero must throw ArgumentException.
            Assert.Throws<ArgumentException>(() => random.NextInt(0));
        }
    }
}
