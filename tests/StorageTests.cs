/*
 * Checks how a Storage site is built and how it sorts units. A new site keeps its name and
 * coordinates and starts with eight empty groups. findIndex picks a unit's group from its blood
 * type and Rh. storeBlood places each unit into its own group in expiry order.
 */
using System.Numerics;
using Dafny;
using Xunit;

public class StorageTests {
  static Storage Site() {
    var site = new Storage();
    site.__ctor(Sequence<char>.FromElements('N', '1'), new BigInteger(3), new BigInteger(4));
    return site;
  }

  static Blood Unit(int time, Base_Blood__types type, bool rh) {
    var b = new Blood();
    b.__ctor(new BigInteger(time));
    // Each unit is verified at its collection time with acceptance, so it is not expired and not
    // refused.
    b.verify__blood(new BigInteger(time), true, new Blood__types(type), rh);
    return b;
  }

  [Fact]
  public void OpenKeepsPlaceAndEightEmptyGroups_FindIndexMapsGroups() {
    var site = Site();
    Assert.Equal('1', site.name.Select(1));
    Assert.Equal(new BigInteger(3), site.Xcoordinate);
    Assert.Equal(new BigInteger(4), site.Ycoordinate);
    for (int k = 0; k < 8; k++) {
      Assert.Empty(site.bloodStorage.Select(k));
    }
    Base_Blood__types[] types = { new Blood__types_A(), new Blood__types_B(), new Blood__types_AB(), new Blood__types_O() };
    for (int k = 0; k < 4; k++) {
      // Types are ordered A, B, AB, O, with positive at 2k and negative at 2k+1. For example, B
      // negative maps to group 3.
      Assert.Equal(new BigInteger(2 * k), site.findIndex(new Blood__types(types[k]), true));
      Assert.Equal(new BigInteger(2 * k + 1), site.findIndex(new Blood__types(types[k]), false));
    }
    // A default Blood__types holds no case and falls into group 7, the same group as O negative.
    Assert.Equal(new BigInteger(7), site.findIndex(default(Blood__types), true));
  }

  [Fact]
  public void StoreBloodKeepsOwnGroupInExpiryOrder_EqualExpiriesInArrivalOrder() {
    var site = Site();
    var late = Unit(5000, new Blood__types_B(), false);
    var same1 = Unit(3000, new Blood__types_B(), false);
    var same2 = Unit(3000, new Blood__types_B(), false);
    var early = Unit(1000, new Blood__types_B(), false);
    var other = Unit(1000, new Blood__types_O(), true);
    foreach (var b in new[] { late, same1, same2, early, other }) {
      site.storeBlood(b);
    }
    // Group 3 is sorted by expiry, with the unit collected at 1000 first. same1 comes before same2
    // because equal expiries keep their arrival order.
    Assert.Equal(new[] { early, same1, same2, late }, site.bloodStorage.Select(3));
    // O positive maps to group 6, so the O unit does not enter the B group.
    Assert.Equal(new[] { other }, site.bloodStorage.Select(6));
  }
}
