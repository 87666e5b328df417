// Stand-in for the Dafny runtime: only the immutable Sequence<T> members that src/ calls.
using System.Numerics;
namespace Dafny {
  public class Sequence<T> {
    readonly T[] elements;
    Sequence(T[] elements) {
      this.elements = elements;
    }
    public static readonly Sequence<T> Empty = new Sequence<T>(new T[0]);
    public static Sequence<T> FromElements(params T[] values) {
      return new Sequence<T>((T[])values.Clone());
    }
    public T Select(BigInteger index) {
      return elements[(int)index];
    }
    /// <summary>
    /// Returns a new sequence with value at index; this one stays as it was.
    /// </summary>
    public Sequence<T> Update(BigInteger index, T value) {
      T[] updated = (T[])elements.Clone();
      updated[(int)index] = value;
      return new Sequence<T>(updated);
    }
  }
} // end of namespace Dafny
