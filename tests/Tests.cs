/*
 * Each case feeds console lines to the game's Main, which loads the module named in SubModule.xml
 * and then reads the lines as inventory commands. The test checks the last line Main prints, the
 * item list after the final open, where a leading star marks a locked item.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace PersistentLock.Tests
{
    public class GameTests
    {
        /// <summary>
        /// In the first case, sword is locked and the inventory closed, so the reopened list must
        /// still show "*sword shield". In the third case, sword is unlocked before closing, so the
        /// final open prints "sword shield" even though its input stars shield.
        /// </summary>
        [Theory]
        [InlineData("open sword shield|lock sword|close|open sword shield", "*sword shield")]
        [InlineData("open *sword shield", "*sword shield")]
        [InlineData("open sword shield|lock sword|close|open sword shield|unlock sword|close|open sword *shield", "sword shield")]
        public void ReopenedInventoryShows(string lines, string last)
        {
            // Globals is static and outlives a single Main call, so it is reset here so that locks
            // from one case do not leak into the next.
            Globals.firstLoad = true;
            Globals.lockedItems.Clear();
            var output = new StringWriter();
            Console.SetIn(new StringReader(lines.Replace('|', '\n')));
            Console.SetOut(output);
            Game.Program.Main(new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SubModule.xml") });
            // Trim removes the trailing newline so that Last picks the final printed list.
            Assert.Equal(last, output.ToString().Trim().Split('\n').Last());
        }
    }
}
