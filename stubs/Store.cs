// Stand-in for the app store's billing service: there is no store here, so a purchase is never
// paid. Only tests set paid.
public static class Store {
	public static bool paid;

	public static bool Purchase(string productId){
		return paid;
	}
}
