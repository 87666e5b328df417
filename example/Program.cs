using System;
using System.Numerics;
using Dafny;

// Collects three A+ units at different times, verifies them (one refused) and stores them at a site.
var site = new Storage();
site.__ctor(Sequence<char>.FromElements("Central".ToCharArray()), new BigInteger(10), new BigInteger(20));
var units = new Blood[3];
BigInteger[] collected = { new BigInteger(5000), new BigInteger(1000), new BigInteger(3000) };
for (int k = 0; k < units.Length; k++) {
  units[k] = new Blood();
  units[k].__ctor(collected[k]);
  units[k].verify__blood(new BigInteger(6000), k != 2, new Blood__types(new Blood__types_A()), true);
  units[k].store__blood(new BigInteger(7000));
  site.storeBlood(units[k]);
  units[k].get__state(out blood__state state);
  Console.WriteLine($"unit {k} collected at {collected[k]}: {state._D.GetType().Name}");
}
Console.Write("A+ group in expiry order:");
foreach (Blood b in site.bloodStorage.Select(site.findIndex(new Blood__types(new Blood__types_A()), true))) {
  Console.Write($" {b.getExpiryTime()}");
}
Console.WriteLine();
