/*
 * After the game saves lock states, this copies each right-list item's lock flag into the shared
 * ID set. It then clears the first-load flag, so the next inventory initialization restores those
 * flags.
 */
using HarmonyLib;
using System;
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.CampaignSystem.ViewModelCollection;

namespace PersistentLock
{
    [HarmonyPatch(typeof(SPInventoryVM), "SaveItemLockStates")]
    public class SaveItemLockStatesMod
    {
        static void Postfix(SPInventoryVM __instance)
        {
            foreach (SPItemVM siv in __instance.RightItemListVM)
            {
                if (siv.IsLocked)
                {
                    Globals.lockedItems.Add(siv.StringId);
                }
                else
                {
                    // Removing the ID is what makes an unlock persist. Items missing from the list
                    // keep their earlier entry.
                    Globals.lockedItems.Remove(siv.StringId);
                }
            }
            Globals.firstLoad = false;
        }
    }
}
