/*
 * After the inventory screen initializes, this re-applies the stored lock flags to the right item
 * list.
 */
using HarmonyLib;
using System;
using System.Linq;
using TaleWorlds.CampaignSystem.ViewModelCollection;

namespace PersistentLock
{
    [HarmonyPatch(typeof(SPInventoryVM), "InitializeInventory")]
    public class InitializeInventoryMod
    {
        static void Postfix(SPInventoryVM __instance)
        {
            // Until SaveItemLockStates has run once, the game's own lock flags are left as they
            // are.
            if (Globals.firstLoad) { return; }

            foreach (SPItemVM siv in __instance.RightItemListVM)
            {
                siv.IsLocked = Globals.lockedItems.Contains(siv.StringId);
            }
        }
    }
}
