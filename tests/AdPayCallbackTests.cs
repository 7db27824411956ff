using System;
using System.IO;
using UnityEngine;
using Xunit;

public class AdPayCallbackTests
{
	/// <summary>
	/// Each callback appends a value and a comma, so both order and count can be asserted.
	/// </summary>
	string calls = "";
	DateTime end;

	/// <summary>
	/// xUnit makes a new instance per test, so each test starts with fresh calls.
	/// </summary>
	AdPayCallback payCallback = new GameObject().AddComponent<AdPayCallback>();

	public AdPayCallbackTests () {
		payCallback.SetCallback(paid => calls += paid + ",");
		payCallback.SetCallback1(() => calls += "1,");
		payCallback.SetCallback2((productId, predicted) => { calls += productId + ","; end = predicted; });
	}

	[Fact]
	public void PaidProductCallsBackOnce () {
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
		// Taken before handleResult, so the predicted end must lie between this and the later
		// bound.
		DateTime before = DateTime.UtcNow.AddDays(days).AddMonths(months);
		payCallback.handleResult("1,9," + productId);
		Assert.Equal("True," + productId + ",", calls);
		Assert.InRange(end, before, DateTime.UtcNow.AddDays(days).AddMonths(months));
	}

	[Fact]
	public void EmptyOrFailedMessageCallsNothing () {
		payCallback.handleResult("");
		payCallback.handleResult("0,10,coins");
		Assert.Equal("", calls);
	}

	[Fact]
	public void LogsValuesAndGivesUtcTime () {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		DateTime before = DateTime.UtcNow;
		payCallback.LogBool(false);
		payCallback.LogDataTime(before);
		Assert.InRange(payCallback.GetUtcTime(), before, DateTime.UtcNow);
		Assert.Contains("LogBool: False", output.ToString());
		Assert.Contains("LogDataTime: " + before, output.ToString());
	}
}
