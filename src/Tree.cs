/*
 * Represents a 2-3 tree as a Tree wrapper that holds one immutable node. The node is empty, a
 * two-way node with one BigInteger key, or a three-way node with two keys. Child links are Trees
 * again, so ToString recurses through every level. It prints the nested Tree.Vide / Tree.Deux(...)
 * / Tree.Trois(...) text that the tests compare against.
 */
using System.Numerics;

namespace __default {
    
    /// <summary>
    /// The 2-3 tree that insert2, insert and Main use: a Tree wraps one constructor object, which
    /// _D gives back. A default Tree is the empty tree.
    /// </summary>
    public class Tree {
        /// <summary>
        /// Readonly, so a Tree keeps its node for life; a changed tree is always a newly built
        /// Tree.
        /// </summary>
        public readonly Base_Tree _D;
        public Tree() : this(new Tree_Vide()) { }
        public Tree(Base_Tree d) { _D = d; }
        /// <summary>
        /// The three kinds are told apart by the runtime type of _D.
        /// </summary>
        public bool is_Vide { get { return _D is Tree_Vide; } }
        public bool is_Deux { get { return _D is Tree_Deux; } }
        public bool is_Trois { get { return _D is Tree_Trois; } }
        /// <summary>
        /// Delegates to the node, whose own ToString prints each child Tree in turn.
        /// </summary>
        public override string ToString() { return _D.ToString(); }
    }
    
    /// <summary>
    /// Has no members; it only serves as the common type of the three node kinds.
    /// </summary>
    public abstract class Base_Tree { }
    
    public class Tree_Vide : Base_Tree {
        public override string ToString() { return "Tree.Vide"; }
    }
    
    /// <summary>
    /// Fields in printed order are left subtree, key and right subtree, e.g. Tree.Deux(Tree.Vide,
    /// 12, Tree.Vide).
    /// </summary>
    public class Tree_Deux : Base_Tree {
        public readonly Tree _a0;
        public readonly BigInteger _a1;
        public readonly Tree _a2;
        public Tree_Deux(Tree _a0, BigInteger _a1, Tree _a2) {
            this._a0 = _a0; this._a1 = _a1; this._a2 = _a2;
        }
        public override string ToString() {
            return "Tree.Deux(" + _a0 + ", " + _a1 + ", " + _a2 + ")";
        }
    }
    
    /// <summary>
    /// Fields in printed order are left, first key, middle, second key and right; the tests expect
    /// _a1 &lt; _a3, as in Tree.Trois(Tree.Vide, 5, Tree.Vide, 12, Tree.Vide).
    /// </summary>
    public class Tree_Trois : Base_Tree {
        public readonly Tree _a0;
        public readonly BigInteger _a1;
        public readonly Tree _a2;
        public readonly BigInteger _a3;
        public readonly Tree _a4;
        public Tree_Trois(Tree _a0, BigInteger _a1, Tree _a2, BigInteger _a3, Tree _a4) {
            this._a0 = _a0; this._a1 = _a1; this._a2 = _a2; this._a3 = _a3; this._a4 = _a4;
        }
        public override string ToString() {
            return "Tree.Trois(" + _a0 + ", " + _a1 + ", " + _a2 + ", " + _a3 + ", " + _a4 + ")";
        }
    }
}
