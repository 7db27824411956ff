using System;
using UnityEngine;

public class Program
{
	public static void Main () {
		AdPayCallback payCallback = new GameObject().AddComponent<AdPayCallback>();
		payCallback.SetCallback(paid => Console.WriteLine("callback: " + paid));
		payCallback.SetCallback1(() => Console.WriteLine("callback1 ran"));
		payCallback.SetCallback2((productId, end) => Console.WriteLine("callback2: " + productId + " " + end));
		string line;
		// Each input line goes to handleResult; the loop stops when ReadLine gives null at end of
		// input.
		while ((line = Console.ReadLine()) != null) {
			payCallback.handleResult(line);
		}
	}
}
