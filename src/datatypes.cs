namespace Dafny {
  /// <summary>
  /// The model's datatypes. Each value wraps one case; two values are equal when they hold the same
  /// case, and default(...) holds none, so it equals no case.
  /// </summary>
  public abstract class Base_blood__state { }
  public class blood__state_unsafe : Base_blood__state { }
  public class blood__state_unverified : Base_blood__state { }
  public class blood__state_verified : Base_blood__state { }
  public class blood__state_storage : Base_blood__state { }
  public class blood__state_dispatched : Base_blood__state { }
  public class blood__state_delivered : Base_blood__state { }
  public struct blood__state {
    public readonly Base_blood__state _D;
    public blood__state(Base_blood__state d) {
      this._D = d;
    }
    public override bool Equals(object other) {
      return other is blood__state && (this)._D?.GetType() == ((blood__state)other)._D?.GetType();
    }
    public override int GetHashCode() {
      return (this)._D?.GetType().GetHashCode() ?? 0;
    }
  }
  public abstract class Base_Blood__types { }
  public class Blood__types_A : Base_Blood__types { }
  public class Blood__types_B : Base_Blood__types { }
  public class Blood__types_AB : Base_Blood__types { }
  public class Blood__types_O : Base_Blood__types { }
  public struct Blood__types {
    public readonly Base_Blood__types _D;
    public Blood__types(Base_Blood__types d) {
      this._D = d;
    }
    public override bool Equals(object other) {
      return other is Blood__types && (this)._D?.GetType() == ((Blood__types)other)._D?.GetType();
    }
    public override int GetHashCode() {
      return (this)._D?.GetType().GetHashCode() ?? 0;
    }
  }
} // end of namespace Dafny
