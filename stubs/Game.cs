// A plain stand-in for the game, which is a whole game and is not rebuilt: only the members the
// module uses, and a Main that does the game's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using TaleWorlds.CampaignSystem.ViewModelCollection;
using TaleWorlds.MountAndBlade;

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnSubModuleLoad() { }
    }
}

namespace TaleWorlds.CampaignSystem.ViewModelCollection
{
    public class SPItemVM
    {
        public string StringId;
        public bool IsLocked;
    }

    public class SPInventoryVM
    {
        public List<SPItemVM> RightItemListVM = new List<SPItemVM>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeInventory(IEnumerable<string> items)
        {
            foreach (string item in items)
            {
                RightItemListVM.Add(new SPItemVM { StringId = item.TrimStart('*'), IsLocked = item[0] == '*' });
            }
        }

        /// <summary>
        /// The body is empty in this stub, so closing stores no lock states, unlike the game, which
        /// records them here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveItemLockStates() { }
    }
}

namespace Game
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            foreach (XElement sub in XDocument.Load(args[0]).Descendants("SubModule"))
            {
                Assembly dll = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(args[0])), sub.Element("DLLName").Attribute("value").Value));
                ((MBSubModuleBase)Activator.CreateInstance(dll.GetType(sub.Element("SubModuleClassType").Attribute("value").Value))).OnSubModuleLoad();
            }

            SPInventoryVM inventory = null;
            for (string line; (line = Console.ReadLine()) != null;)
            {
                string[] words = line.Split(' ');
                if (words[0] == "open") { inventory = new SPInventoryVM(); inventory.InitializeInventory(words.Skip(1)); }
                else if (words[0] == "close") { inventory.SaveItemLockStates(); inventory = null; }
                else { inventory.RightItemListVM.Find(i => i.StringId == words[1]).IsLocked = words[0] == "lock"; }
                Console.WriteLine(inventory == null ? "" : string.Join(" ", inventory.RightItemListVM.Select(i => (i.IsLocked ? "*" : "") + i.StringId)));
            }
        }
    }
}
