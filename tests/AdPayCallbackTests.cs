using System;
using UnityEngine;
using Xunit;

public class AdPayCallbackTests
{
	string calls = "";
	DateTime end;

	AdPayCallback Make () {
		AdPayCallback payCallback = new GameObject().AddComponent<AdPayCallback>();
		payCallback.SetCallback(paid => calls += paid + ",");
		payCallback.SetCallback1(() => calls += "1,");
		payCallback.SetCallback2((productId, predicted) => { calls += productId + ","; end = predicted; });
		return payCallback;
	}

	[Fact]
	public void PaidProductCallsBackOnce () {
		Make();
		AdPayCallback.Instance.handleResult("1,7,coins");
		AdPayCallback.Instance.handleResult("1,8,coins");
		Assert.Equal("True,1,", calls);
	}

	[Theory]
	[InlineData("weekly", 7, 0)]
	[InlineData("monthly", 0, 1)]
	[InlineData("yearly", 0, 12)]
	[InlineData("daily", 0, 0)]
	public void SubscriptionGetsPredictedEnd (string period, int days, int months) {
		string productId = "com.fungames.sniper3d." + period + "subscription5";
		DateTime before = DateTime.UtcNow.AddDays(days).AddMonths(months);
		Make().handleResult("1,9," + productId);
		Assert.Equal("True," + productId + ",", calls);
		Assert.InRange(end, before, DateTime.UtcNow.AddDays(days).AddMonths(months));
	}

	[Fact]
	public void EmptyOrFailedMessageCallsNothing () {
		AdPayCallback payCallback = Make();
		payCallback.handleResult("");
		payCallback.handleResult("0,10,coins");
		Assert.Equal("", calls);
	}
}
