/*
 * Reports whether a type is the given base or a class derived from it; implementing an interface
 * base does not count.
 */
using System;
using UnityEngine;

namespace WelviLio.Util
{
    public static class MiscellOps
    {
        public static bool IsSameOrSubclass(Type potentialBase, Type potentialDescendant)
        {
            return potentialDescendant.IsSubclassOf(potentialBase)
                   || potentialDescendant == potentialBase;
        }
    }
}
