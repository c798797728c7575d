// A plain stand-in for the app store's billing service. No store is reached, and every purchase answers unpaid;
// only a test may put a paid answer in its place.
using UnityEngine;

public static class Billing {
	public delegate bool Answer(string product);
	public static Answer answer = Unpaid;

	public static bool Unpaid(string product) { return false; }
	public static bool Buy(string product) {
		bool paid = answer(product);
		Engine.Print("billing: " + product + (paid ? " paid" : " unpaid"));
		return paid;
	}
}
