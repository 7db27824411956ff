// A plain stand-in for the Unity side of the Adunion ad and pay SDK.
public class Adunion4Unity
{
	public static readonly Adunion4Unity Instance = new Adunion4Unity();

	public bool IsSubscriptionPay (string payStr) {
		return payStr.Contains("subscription");
	}
}
