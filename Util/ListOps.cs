/*
 * Collection helpers that apply an action to each element, draw random elements or dictionary
 * values with the engine's shared generator, and join elements into a string. Elements are
 * separated by ", " or by line breaks. The array overloads copy into a list and hand off to the
 * list overloads. Each join skips the separator after the last item, so no trailing comma or
 * newline appears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace WelviLio.Util
{
    public static class ListOps
    {
        public static void DoAction<T>(T[] list, Action<T> act)
        {
            // The array is copied to a list first, so a null array throws here, before the action
            // is checked.
            DoAction(list.ToList(), act);
        }

        public static void DoAction<T>(List<T> list, Action<T> act)
        {
            // A null action makes the call a no-op instead of throwing.
            if (act == null) return;

            // The count is read once, so elements the action appends are not visited.
            int listCount = list.Count;
            for (var i = 0; i < listCount; i++)
            {
                var val = list[i];
                act(val);
            }
        }

        /// <summary>
        /// Loops until count distinct values are drawn. Throws if count exceeds the number of
        /// distinct items, so an empty list with a positive count throws.
        /// </summary>
        public static List<T> GetUniqueItems<T>(List<T> list, int count)
        {
            var used = new HashSet<T>();
            var results = new List<T>();

            var listLength = list.Count;
            var drawn = 0;
            // Distinct and the HashSet both use default equality, so repeats count once. With {a,
            // a, b}, a count of 2 succeeds and a count of 3 throws.
            if (count > list.Distinct().Count())
                throw new ArgumentOutOfRangeException(nameof(count));

            while (drawn < count)
            {
                // The engine's integer Range excludes its upper bound, so every index from 0 to
                // listLength - 1 can be drawn.
                var val = list[UnityEngine.Random.Range(0, listLength)];
                // A repeated draw is not counted, so the loop retries until it finds an
                // unused value.
                if (used.Contains(val))
                    continue;

                used.Add(val);
                results.Add(val);

                drawn++;
            }

            // Results keep draw order, so the same items can come back in any order between calls.
            return results;
        }

        public static TValue RandomValue<TKey, TValue>(IDictionary<TKey, TValue> dict)
        {
            // Draws from the engine's shared generator. An empty dictionary throws.
            List<TValue> valueList = dict.Values.ToList();
            int listSize = dict.Count;
            return valueList[UnityEngine.Random.Range(0, listSize)];
        }

        /// <summary>
        /// Yields values forever, so the caller must bound it, for example with Take. The snapshot
        /// of values is taken on the first MoveNext. An empty dictionary throws there.
        /// </summary>
        public static IEnumerable<TValue> RandomValues<TKey, TValue>(IDictionary<TKey, TValue> dict)
        {
            List<TValue> values = dict.Values.ToList();
            int size = dict.Count;
            while (true)
            {
                yield return values[UnityEngine.Random.Range(0, size)];
            }
        }

        /// <summary>
        /// Writes each pair as "Key: Value". For example, {a: 1, b: 2} gives "a: 1, b: 2". A null
        /// input gives an empty string.
        /// </summary>
        public static string BuildString<TKey, TValue>(in IEnumerable<KeyValuePair<TKey, TValue>> dict,
            bool newLine = false)
        {
            StringBuilder stringList = new StringBuilder();

            if (dict != null)
            {
                var enumerator = dict.GetEnumerator();

                // Count() walks the sequence apart from the enumerator, so the source must yield
                // the same number of items both times, or a separator may appear after the last
                // item.
                var dictLength = dict.Count();
                for (var i = 0; enumerator.MoveNext(); ++i)
                {
                    stringList.Append(enumerator.Current.Key + ": " + enumerator.Current.Value);
                    if (newLine)
                    {
                        if (i != dictLength - 1)
                        {
                            stringList.AppendLine();
                        }
                    }
                    else if (i != dictLength - 1)
                    {
                        stringList.Append(", ");
                    }
                }
            }

            return stringList.ToString();
        }

        /// <summary>
        /// Appends each element's string form; a null element adds nothing but still gets its
        /// separator.
        /// </summary>
        public static string BuildString(in IEnumerable<object> list, bool newLine = false)
        {
            StringBuilder stringList = new StringBuilder();

            if (list != null)
            {
                var enumerator = list.GetEnumerator();

                var listLength = list.Count();
                for (var i = 0; enumerator.MoveNext(); ++i)
                {
                    stringList.Append(enumerator.Current);
                    if (newLine)
                    {
                        if (i != listLength - 1)
                        {
                            stringList.AppendLine();
                        }
                    }
                    else if (i != listLength - 1)
                    {
                        stringList.Append(", ");
                    }
                }
            }

            return stringList.ToString();
        }

        public static string BuildString<T>(in T[] arr, bool newLine = false)
        {
            // Calls the List<T> overload, which binds more closely than the object-sequence one; a
            // null array throws in ToList.
            var list = arr.ToList();

            return BuildString(in list, newLine);
        }

        public static string BuildString<T>(in List<T> list, bool newLine = false)
        {
            StringBuilder stringList = new StringBuilder();

            if (list != null)
            {
                var listLength = list.Count;
                // The index is compared with listLength - 1 so that {1, 2, 3} gives "1, 2, 3".
                for (int i = 0; i < listLength; i++)
                {
                    stringList.Append(list[i]);
                    if (newLine)
                    {
                        if (i != listLength - 1)
                        {
                            stringList.AppendLine();
                        }
                    }
                    else if (i != listLength - 1)
                    {
                        stringList.Append(", ");
                    }
                }
            }

            return stringList.ToString();
        }
    }
}
