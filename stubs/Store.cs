// Stand-in for the app store's billing service, which is not rebuilt: no purchase is ever paid.
public static class Store
{
	public static bool Purchase(string productId) => false;
}
