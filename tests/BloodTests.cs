/*
 * Checks a Blood unit's life cycle through its state and expiry. Collecting a unit sets its expiry
 * 604800 after the collection time and leaves it unverified. Verify, store, dispatch and deliver
 * each move a safe unit to the next state. Refusal, rejection or a step taken after expiry makes
 * the unit unsafe, and it stays unsafe afterwards.
 */
using System.Numerics;
using Dafny;
using Xunit;

public class BloodTests {
  /// <summary>
  /// Fresh instances work for comparison because equality compares only the case type.
  /// </summary>
  static readonly blood__state Unsafe = new blood__state(new blood__state_unsafe());

  static Blood Collected(int time) {
    var b = new Blood();
    b.__ctor(new BigInteger(time));
    return b;
  }

  static blood__state State(Blood b) {
    b.get__state(out blood__state state);
    return state;
  }

  [Fact]
  public void CollectSetsExpiryAndUnverified_SafeUntilExpiryTime() {
    // A Blood that has not been through __ctor does not count as Valid.
    Assert.False(new Blood().Valid());
    var b = Collected(1000);
    Assert.True(b.Valid());
    // 1000 + 604800 = 605800.
    Assert.Equal(new BigInteger(605800), b.getExpiryTime());
    Assert.Equal(new blood__state(new blood__state_unverified()), State(b));
    // These checks pin the boundary: at exactly 605800 the unit is neither expired nor unsafe, and
    // at 605801 it is both.
    Assert.False(b.expired(new BigInteger(605800)));
    Assert.True(b.safe(new BigInteger(605800)));
    Assert.True(b.expired(new BigInteger(605801)));
    Assert.False(b.safe(new BigInteger(605801)));
  }

  [Fact]
  public void VerifyAccepts_RefusedStillRecordsTypeAndRh() {
    var b = Collected(1000);
    b.verify__blood(new BigInteger(2000), true, new Blood__types(new Blood__types_B()), true);
    Assert.Equal(new blood__state(new blood__state_verified()), State(b));

    var refused = Collected(1000);
    // Refusing the unit still stores its type and Rh, which get__blood__type then returns.
    refused.verify__blood(new BigInteger(2000), false, new Blood__types(new Blood__types_AB()), false);
    Assert.Equal(Unsafe, State(refused));
    refused.get__blood__type(out Blood__types type, out bool rh);
    Assert.Equal(new Blood__types(new Blood__types_AB()), type);
    Assert.False(rh);
  }

  [Fact]
  public void StoreDispatchDeliverMoveASafeUnitOn() {
    var b = Collected(1000);
    b.store__blood(new BigInteger(2000));
    Assert.Equal(new blood__state(new blood__state_storage()), State(b));
    b.dispatch__blood(new BigInteger(3000));
    Assert.Equal(new blood__state(new blood__state_dispatched()), State(b));
    b.deliver__blood(new BigInteger(4000));
    Assert.Equal(new blood__state(new blood__state_delivered()), State(b));
  }

  [Fact]
  public void StepOnExpiredUnitSetsUnsafe_AndUnsafeStays() {
    var b = Collected(1000);
    // 605801 is one past expiry. The later steps use time 2000, which is before expiry, yet they
    // still leave the unit unsafe.
    b.verify__blood(new BigInteger(605801), true, new Blood__types(new Blood__types_A()), true);
    Assert.Equal(Unsafe, State(b));
    b.store__blood(new BigInteger(2000));
    Assert.Equal(Unsafe, State(b));
    b.dispatch__blood(new BigInteger(2000));
    Assert.Equal(Unsafe, State(b));
    b.deliver__blood(new BigInteger(2000));
    Assert.Equal(Unsafe, State(b));
  }

  [Fact]
  public void RejectSetsUnsafe() {
    var b = Collected(1000);
    b.reject__blood();
    Assert.Equal(Unsafe, State(b));
    var other = Collected(1000);
    // Both reject__blood and reject lead to the same unsafe state.
    other.reject();
    Assert.Equal(Unsafe, State(other));
  }
}
