/*
 * Checks the 2-3 tree insertion routines by comparing the printed form of the trees they return.
 * Build feeds keys through repeated insert calls. The facts cover Main's console output, splitting
 * of a full root, and the isSame flag of insert2 for absorbed, splitting and duplicate keys.
 */
using System;
using System.IO;
using __default;
using Xunit;
using Program = __default.__default;

namespace TwoThreeTree.Tests {
    
    public class TreeTests {
        
        /// <summary>
        /// Passes t as both input and out argument, so each insert starts from the previous result;
        /// with no keys the empty tree comes back.
        /// </summary>
        static Tree Build(params int[] keys) {
            Tree t = new Tree();
            foreach (int key in keys) { Program.insert(t, key, out t); }
            return t;
        }
        
        [Fact]
        public void MainPrintsTheTreeAfterEachInsert() {
            // Main's last two printed trees are identical, so the expected text repeats this one.
            string ninth = "Tree.Deux(Tree.Deux(Tree.Trois(Tree.Vide, 3, Tree.Vide, 5, Tree.Vide), 10, Tree.Deux(Tree.Vide, 12, Tree.Vide)), 13, Tree.Deux(Tree.Deux(Tree.Vide, 14, Tree.Vide), 15, Tree.Trois(Tree.Vide, 17, Tree.Vide, 18, Tree.Vide)))";
            // The first tree is followed by one newline and every later tree by two, so any change
            // in spacing fails the comparison.
            string expected =
                "Tree.Deux(Tree.Vide, 12, Tree.Vide)\n" +
                "Tree.Trois(Tree.Vide, 5, Tree.Vide, 12, Tree.Vide)\n\n" +
                "Tree.Deux(Tree.Deux(Tree.Vide, 5, Tree.Vide), 10, Tree.Deux(Tree.Vide, 12, Tree.Vide))\n\n" +
                "Tree.Deux(Tree.Trois(Tree.Vide, 3, Tree.Vide, 5, Tree.Vide), 10, Tree.Deux(Tree.Vide, 12, Tree.Vide))\n\n" +
                "Tree.Deux(Tree.Trois(Tree.Vide, 3, Tree.Vide, 5, Tree.Vide), 10, Tree.Trois(Tree.Vide, 12, Tree.Vide, 13, Tree.Vide))\n\n" +
                "Tree.Trois(Tree.Trois(Tree.Vide, 3, Tree.Vide, 5, Tree.Vide), 10, Tree.Deux(Tree.Vide, 12, Tree.Vide), 13, Tree.Deux(Tree.Vide, 14, Tree.Vide))\n\n" +
                "Tree.Trois(Tree.Trois(Tree.Vide, 3, Tree.Vide, 5, Tree.Vide), 10, Tree.Deux(Tree.Vide, 12, Tree.Vide), 13, Tree.Trois(Tree.Vide, 14, Tree.Vide, 15, Tree.Vide))\n\n" +
                "Tree.Deux(Tree.Deux(Tree.Trois(Tree.Vide, 3, Tree.Vide, 5, Tree.Vide), 10, Tree.Deux(Tree.Vide, 12, Tree.Vide)), 13, Tree.Deux(Tree.Deux(Tree.Vide, 14, Tree.Vide), 15, Tree.Deux(Tree.Vide, 17, Tree.Vide)))\n\n" +
                ninth + "\n\n" + ninth + "\n\n";
            // The console is restored in finally, so a Main that throws still leaves later tests
            // writing to the real output.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try { Program.Main(); } finally { Console.SetOut(console); }
            Assert.Equal(expected, output.ToString());
        }
        
        [Fact]
        public void InsertSplitsAFullRootIntoANewLevel() {
            // The third key overfills the Trois(1, 2) leaf; its middle key 2 becomes a new Deux
            // root and the tree gains a level.
            Assert.Equal("Tree.Deux(Tree.Deux(Tree.Vide, 1, Tree.Vide), 2, Tree.Deux(Tree.Vide, 3, Tree.Vide))",
                Build(1, 2, 3).ToString());
        }
        
        [Fact]
        public void Insert2ReportsAnAbsorbedInsertAsSame() {
            Tree ret; bool isSame;
            // Build(12) is a single Deux leaf, so 5 fits beside 12 as a Trois without growing the
            // height.
            Program.insert2(Build(12), 5, out ret, out isSame);
            Assert.True(isSame);
            Assert.Equal("Tree.Trois(Tree.Vide, 5, Tree.Vide, 12, Tree.Vide)", ret.ToString());
        }
        
        [Theory]
        [InlineData(3, "Tree.Deux(Tree.Deux(Tree.Vide, 3, Tree.Vide), 5, Tree.Deux(Tree.Vide, 12, Tree.Vide))")]
        [InlineData(7, "Tree.Deux(Tree.Deux(Tree.Vide, 5, Tree.Vide), 7, Tree.Deux(Tree.Vide, 12, Tree.Vide))")]
        [InlineData(20, "Tree.Deux(Tree.Deux(Tree.Vide, 5, Tree.Vide), 12, Tree.Deux(Tree.Vide, 20, Tree.Vide))")]
        public void Insert2SplitsATwoKeyNodeAndPushesUpItsMiddleKey(int key, string expected) {
            Tree ret; bool isSame;
            // Build(5, 12) is a full Trois leaf. Of the three keys the middle one rises: 3 pushes
            // up 5, 7 pushes up itself, and 20 pushes up 12.
            Program.insert2(Build(5, 12), key, out ret, out isSame);
            Assert.False(isSame);
            Assert.Equal(expected, ret.ToString());
        }
        
        [Theory]
        [InlineData(new[] { 12 }, 12)]
        [InlineData(new[] { 5, 12 }, 5)]
        [InlineData(new[] { 5, 12 }, 12)]
        public void Insert2LeavesTheTreeUnchangedForAKeyAlreadyInIt(int[] keys, int key) {
            Tree t = Build(keys);
            Tree ret; bool isSame;
            Program.insert2(t, key, out ret, out isSame);
            Assert.True(isSame);
            // Requires the very same object back, not an equal copy, when the key is already
            // present.
            Assert.Same(t, ret);
        }
    }
}
