/*
 * Inserts integers into a 2-3 search tree, whose nodes hold either one key and two subtrees or two
 * keys and three subtrees, and prints the tree after each step of a fixed series of insertions.
 * insert2 descends by comparing keys and builds new Tree nodes along the path without assigning to
 * any existing node. Through isSame it tells the caller whether the returned subtree kept its
 * height. When a child grows, the parent either absorbs the promoted key by widening from one key
 * to two, or splits and reports growth itself. insert drops that flag, and Main feeds each result
 * into the next call.
 */
using System;
using System.Numerics;

namespace __default {
    
    /// <summary>
    /// Holds only static methods with no fields, so each insertion depends only on the tree passed
    /// in.
    /// </summary>
    public class __default {
        
        /// <summary>
        /// Returns in ret the tree t with i added, and in isSame whether ret is as tall as t. A
        /// false flag marks growth by one level: an empty tree becomes a single node, or a full
        /// two-key node splits into a one-key node whose key the caller must absorb or pass further
        /// up. A key already present leaves the tree's keys and shape as they were, with isSame
        /// true.
        /// </summary>
        public static void insert2(Tree t, BigInteger i, out Tree ret, out bool isSame)
        {
            // These values exist only because out parameters must be assigned; every branch below
            // assigns both again.
            ret = new Tree(); isSame = false;
            Tree source = t;
            // An empty tree becomes one node holding i over two empty children. Its height rises
            // from zero to one, so isSame is false and the parent knows it has a new key to take
            // in.
            if (source.is_Vide) {
                {
                    {
                        ret = new Tree(new Tree_Deux(new Tree(new Tree_Vide()), i, new Tree(new Tree_Vide())));
                    }
                    {
                        isSame = false;
                    }
                }
            } else if (source.is_Deux) {
                Tree left = ((Tree_Deux)source._D)._a0;
                BigInteger key = ((Tree_Deux)source._D)._a1;
                Tree right = ((Tree_Deux)source._D)._a2;
                // Values below key go left and values above it go right. A value equal to key
                // reaches the final branch, which returns t unchanged.
                if ((key) > (i)) {
                    {
                        Tree tree;
                        tree = new Tree();
                        bool same;
                        same = false;
                        // The recursive call returns the rebuilt left child in tree and its height
                        // flag in same.
                        insert2(left, i, out tree, out same);
                        // The child kept its height, so only the path is rebuilt and this node
                        // stays the same height too.
                        if (same) {
                            {
                                ret = new Tree(new Tree_Deux(tree, key, right));
                            }
                            {
                                isSame = true;
                            }
                        } else {
                            if (tree.is_Trois) {
                                {
                                    {
                                        ret = new Tree(new Tree_Deux(tree, key, right));
                                    }
                                    {
                                        isSame = false;
                                    }
                                }
                            } else if (tree.is_Vide) {
                                {
                                    {
                                        ret = new Tree(new Tree_Deux(tree, key, right));
                                    }
                                    {
                                        isSame = true;
                                    }
                                }
                            } else {
                                // The child grew and came back as a one-key node, and its key and
                                // both halves are merged into this node. The node gains a second
                                // key but no height, so isSame is true. Example: inserting 5 into
                                // the single node 12 gives the child node 5, and the merge yields
                                // the two-key node 5, 12.
                                Tree childLeft = ((Tree_Deux)tree._D)._a0;
                                BigInteger childKey = ((Tree_Deux)tree._D)._a1;
                                Tree childRight = ((Tree_Deux)tree._D)._a2;
                                {
                                    {
                                        ret = new Tree(new Tree_Trois(childLeft, childKey, childRight, key, right));
                                    }
                                    {
                                        isSame = true;
                                    }
                                }
                            }
                        }
                    }
                } else if ((key) < (i)) {
                    {
                        Tree tree;
                        tree = new Tree();
                        bool same;
                        same = false;
                        // This mirrors the left case: i is above key, so the insertion goes right
                        // and a grown child is merged in as the upper key.
                        insert2(right, i, out tree, out same);
                        if (same) {
                            {
                                ret = new Tree(new Tree_Deux(left, key, tree));
                            }
                            {
                                isSame = true;
                            }
                        } else {
                            if (tree.is_Trois) {
                                {
                                    {
                                        ret = new Tree(new Tree_Deux(left, key, tree));
                                    }
                                    {
                                        isSame = false;
                                    }
                                }
                            } else if (tree.is_Vide) {
                                {
                                    {
                                        ret = new Tree(new Tree_Deux(left, key, tree));
                                    }
                                    {
                                        isSame = true;
                                    }
                                }
                            } else {
                                Tree childLeft = ((Tree_Deux)tree._D)._a0;
                                BigInteger childKey = ((Tree_Deux)tree._D)._a1;
                                Tree childRight = ((Tree_Deux)tree._D)._a2;
                                {
                                    {
                                        // The promoted childKey is greater than key, so it becomes
                                        // the high key, and childLeft and childRight become the
                                        // middle and right subtrees.
                                        ret = new Tree(new Tree_Trois(left, key, childLeft, childKey, childRight));
                                    }
                                    {
                                        isSame = true;
                                    }
                                }
                            }
                        }
                    }
                } else {
                    {
                        // i equals key, so the tree already holds it and t is returned as it is.
                        ret = t;
                    }
                    {
                        isSame = true;
                    }
                }
            } else {
                Tree left = ((Tree_Trois)source._D)._a0;
                BigInteger low = ((Tree_Trois)source._D)._a1;
                Tree middle = ((Tree_Trois)source._D)._a2;
                BigInteger high = ((Tree_Trois)source._D)._a3;
                Tree right = ((Tree_Trois)source._D)._a4;
                // In a two-key node, values below low go left, values above high go right, and
                // values strictly between go to the middle. A value equal to low or high matches
                // none of these tests and reaches the final branch, which returns t unchanged.
                if ((i) < (low)) {
                    {
                        Tree tree;
                        tree = new Tree();
                        bool same;
                        same = false;
                        // i is below low, so the insertion goes into the left subtree.
                        insert2(left, i, out tree, out same);
                        if (same) {
                            {
                                ret = new Tree(new Tree_Trois(tree, low, middle, high, right));
                            }
                            {
                                isSame = true;
                            }
                        } else {
                            if (tree.is_Vide) {
                                {
                                    {
                                        ret = new Tree(new Tree_Trois(tree, low, middle, high, right));
                                    }
                                    {
                                        isSame = true;
                                    }
                                }
                            } else if (tree.is_Trois) {
                                {
                                    {
                                        ret = new Tree(new Tree_Trois(tree, low, middle, high, right));
                                    }
                                    {
                                        isSame = true;
                                    }
                                }
                            } else {
                                // This node already has two keys and cannot absorb a grown left
                                // child, so it splits. low rises to become the root of this
                                // subtree, the grown child becomes its left side, and middle, high
                                // and right form a new one-key node on its right. The result is
                                // one level taller, so isSame is false.
                                Tree newRight;
                                newRight = new Tree();
                                {
                                    newRight = new Tree(new Tree_Deux(middle, high, right));
                                }
                                {
                                    ret = new Tree(new Tree_Deux(tree, low, newRight));
                                }
                                {
                                    isSame = false;
                                }
                            }
                        }
                    }
                } else if ((high) < (i)) {
                    {
                        Tree tree;
                        tree = new Tree();
                        bool same;
                        same = false;
                        // i is above high, so the insertion goes right. The split below mirrors
                        // the left case, with high as the promoted key.
                        insert2(right, i, out tree, out same);
                        if (same) {
                            {
                                ret = new Tree(new Tree_Trois(left, low, middle, high, tree));
                            }
                            {
                                isSame = true;
                            }
                        } else {
                            if (tree.is_Vide) {
                                {
                                    {
                                        ret = new Tree(new Tree_Trois(left, low, middle, high, tree));
                                    }
                                    {
                                        isSame = true;
                                    }
                                }
                            } else if (tree.is_Trois) {
                                {
                                    {
                                        ret = new Tree(new Tree_Trois(left, low, middle, high, tree));
                                    }
                                    {
                                        isSame = true;
                                    }
                                }
                            } else {
                                Tree newLeft;
                                newLeft = new Tree();
                                {
                                    // left, low and middle form the new left half, and the grown
                                    // right child sits beside high.
                                    newLeft = new Tree(new Tree_Deux(left, low, middle));
                                }
                                {
                                    ret = new Tree(new Tree_Deux(newLeft, high, tree));
                                }
                                {
                                    isSame = false;
                                }
                            }
                        }
                    }
                } else if (((low) < (i)) && ((i) < (high))) {
                    {
                        Tree tree;
                        tree = new Tree();
                        bool same;
                        same = false;
                        // i lies strictly between low and high, so the insertion goes into the
                        // middle subtree.
                        insert2(middle, i, out tree, out same);
                        if (same) {
                            {
                                ret = new Tree(new Tree_Trois(left, low, tree, high, right));
                            }
                            {
                                isSame = true;
                            }
                        } else {
                            if (tree.is_Vide) {
                                {
                                    {
                                        ret = t;
                                    }
                                    {
                                        isSame = true;
                                    }
                                }
                            } else if (tree.is_Trois) {
                                {
                                    {
                                        ret = new Tree(new Tree_Trois(left, low, tree, high, right));
                                    }
                                    {
                                        isSame = true;
                                    }
                                }
                            } else {
                                // A grown middle child splits this node three ways. Its key
                                // childKey lies between low and high and becomes the new root;
                                // left, low and childLeft form the left half, and childRight, high
                                // and right form the right half. Example: inserting 10 into the
                                // node 5, 12 with empty children gives root 10 over nodes 5 and
                                // 12, with isSame false because the height went from one to two.
                                Tree childLeft = ((Tree_Deux)tree._D)._a0;
                                BigInteger childKey = ((Tree_Deux)tree._D)._a1;
                                Tree childRight = ((Tree_Deux)tree._D)._a2;
                                Tree newLeft;
                                newLeft = new Tree();
                                {
                                    newLeft = new Tree(new Tree_Deux(left, low, childLeft));
                                }
                                Tree newRight;
                                newRight = new Tree();
                                {
                                    newRight = new Tree(new Tree_Deux(childRight, high, right));
                                }
                                {
                                    ret = new Tree(new Tree_Deux(newLeft, childKey, newRight));
                                }
                                {
                                    isSame = false;
                                }
                            }
                        }
                    }
                } else {
                    {
                        // i equals low or high and is already present, so t comes back unchanged.
                        ret = t;
                    }
                    {
                        isSame = true;
                    }
                }
            }
        }
        /// <summary>
        /// Dropping isSame is enough at the root, because a grown result is already a complete
        /// one-key root that is one level taller.
        /// </summary>
        public static void insert(Tree t, BigInteger i, out Tree ret)
        {
            insert2(t, i, out ret, out _);
        }
        /// <summary>
        /// Builds a tree from empty through ten insertions and writes the tree, then a separator,
        /// after each one. Each step's result becomes the next step's input.
        /// </summary>
        public static void Main(){
            // This value is replaced by the first insertion's result before it is used.
            Tree tree = new Tree();
            Tree step1;
            insert(new Tree(new Tree_Vide()),new BigInteger(12), out step1);
            tree = step1;
            System.Console.Out.Write(tree);
            // Only this first separator is a single newline; each later one is two.
            System.Console.Out.Write(Dafny.Sequence<char>.FromString("\n"));
            Tree step2;
            insert(tree,new BigInteger(5), out step2);
            tree = step2;
            System.Console.Out.Write(tree);
            System.Console.Out.Write(Dafny.Sequence<char>.FromString("\n\n"));
            Tree step3;
            insert(tree,new BigInteger(10), out step3);
            tree = step3;
            System.Console.Out.Write(tree);
            System.Console.Out.Write(Dafny.Sequence<char>.FromString("\n\n"));
            Tree step4;
            insert(tree,new BigInteger(3), out step4);
            tree = step4;
            System.Console.Out.Write(tree);
            System.Console.Out.Write(Dafny.Sequence<char>.FromString("\n\n"));
            Tree step5;
            insert(tree,new BigInteger(13), out step5);
            tree = step5;
            System.Console.Out.Write(tree);
            System.Console.Out.Write(Dafny.Sequence<char>.FromString("\n\n"));
            Tree step6;
            insert(tree,new BigInteger(14), out step6);
            tree = step6;
            System.Console.Out.Write(tree);
            System.Console.Out.Write(Dafny.Sequence<char>.FromString("\n\n"));
            Tree step7;
            insert(tree,new BigInteger(15), out step7);
            tree = step7;
            System.Console.Out.Write(tree);
            System.Console.Out.Write(Dafny.Sequence<char>.FromString("\n\n"));
            Tree step8;
            insert(tree,new BigInteger(17), out step8);
            tree = step8;
            System.Console.Out.Write(tree);
            System.Console.Out.Write(Dafny.Sequence<char>.FromString("\n\n"));
            Tree step9;
            insert(tree,new BigInteger(18), out step9);
            tree = step9;
            System.Console.Out.Write(tree);
            System.Console.Out.Write(Dafny.Sequence<char>.FromString("\n\n"));
            Tree step10;
            // 15 was inserted at step 7, so this duplicate reaches an equal-key branch. The
            // rebuilt tree has the same shape and keys as the one before it.
            insert(tree,new BigInteger(15), out step10);
            tree = step10;
            System.Console.Out.Write(tree);
            System.Console.Out.Write(Dafny.Sequence<char>.FromString("\n\n"));
            return ;
        }
    }
}
