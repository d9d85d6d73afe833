// Stand-in for IGAWorks' coupon plug-in (a coupon server, not rebuilt here): the server can't be
// had, so the dialog refuses every coupon and reports the failure.
namespace IgaworksUnityAOS
{
	public static class IgaworksUnityPluginAOS
	{
		public delegate void CouponSucceed(string msg, int itemKey, string itemName, long quantity);
		public delegate void CouponFailed(string msg);

		public static CouponSucceed OnSendCouponSucceed;
		public static CouponFailed OnSendCouponFailed;

		public static class Common
		{
			public static string userId;
			public static void setUserId(string id) => userId = id;
		}

		public static class Coupon
		{
			public static void showCouponDialog(bool useIGAWorksToastMessage)
			{
				const string refusal = "coupon: refused, no coupon server here";
				System.Console.WriteLine(refusal);
				OnSendCouponFailed?.Invoke(refusal);
			}
		}
	}
}
