// Stand-in for the runtime's sequence type, whose package (DafnyRuntime) no registry here serves.
// It holds only what Main calls: FromString keeps the characters, ToString gives them back as text.
namespace Dafny {
    
    public class Sequence<T> {
        readonly T[] elements;
        Sequence(T[] elements) { this.elements = elements; }
        public static Sequence<char> FromString(string s) { return new Sequence<char>(s.ToCharArray()); }
        public override string ToString() { return string.Concat(elements); }
    }
}
