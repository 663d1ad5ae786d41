/*
 * Static state that the inventory patches share: the locked item IDs and a first-load flag.
 */
using System;
using System.Collections.Generic;

namespace PersistentLock
{
    public class Globals
    {
        public static bool firstLoad = true;

        public static HashSet<String> lockedItems = new HashSet<String>();
    }
}
