/*
 * Applies the Harmony patches when the module loads. If patching throws, a message box shows the
 * exception message.
 */
using System;
using HarmonyLib;
using TaleWorlds.MountAndBlade;

namespace PersistentLock
{
    internal class SubModule : MBSubModuleBase
    {
        public static readonly string ModuleFolderName = "PersistentLock";

        protected override void OnSubModuleLoad()
        {
            base.OnSubModuleLoad();

            try
            {
                var harmony = new Harmony("mod.bannerlord.modauthor");

                // PatchAll applies every class in this assembly that is marked with HarmonyPatch.
                harmony.PatchAll();

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error Initialising PersistentLock:\n\n" + e.Message);
            }
        }
    }
}
