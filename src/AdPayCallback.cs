using System;
using UnityEngine;

public class AdPayCallback : MonoBehaviour
{
	private Action<bool> callback;
	private Action callback1;
	private Action<string, DateTime> callback2;

	private static AdPayCallback mInstance;
	public static AdPayCallback Instance{
		get{
			return mInstance;
		}
	}		

	void Awake(){
		Debug.Log("+++AdPayCallback Awake: ");
		mInstance = this;
		//防止摧毁
		DontDestroyOnLoad(this.gameObject);
	}

	public void handleResult(string result){
		Debug.Log("+++AdPayCallback handleResult: " + result);

		if(!string.IsNullOrEmpty(result)){
			string[] results = result.Split(',');
			if(results[0].Equals("1")){
				Debug.Log("+++AdPayCallback payid : " + results[1]);
				Debug.Log("+++AdPayCallback payStr : " + results[2]);

				if(callback != null)
				{
					callback(true);
					callback = null;
				}
				if(Adunion4Unity.Instance.IsSubscriptionPay(results[2]))
				{
					if(callback2 != null)
					{
						DateTime now = DateTime.UtcNow;
						DateTime predictTime = now;
	                    if(results[2] == "com.fungames.sniper3d.weeklysubscription5")
	                    {
							predictTime = now.AddDays(7);
	                    }
	                    else if(results[2] == "com.fungames.sniper3d.monthlysubscription5")
	                    {
							predictTime = now.AddMonths(1);
	                    }
	                    else if(results[2] == "com.fungames.sniper3d.yearlysubscription5")
	                    {
							predictTime = now.AddYears(1);
	                    }
						Debug.Log("+++ DateTime: " + predictTime);

						callback2(results[2],predictTime);
   					}			
				}
				else
				{
					if (callback1 != null)
					{
						callback1();
						callback1 = null;
					}
				}
			}

		}

	}
	public void SetCallback (Action<bool> action) {
		callback = action;
	}
	public void SetCallback1 (Action action) {
		callback1 = action;
	}
	public void SetCallback2 (Action<string, DateTime> action) {
		callback2 = action;
	}
	public void LogDataTime (DateTime dt) {
		Debug.Log("+++AdPayCallback LogDataTime: " + dt);
	}
	public void LogBool (bool t) {
		Debug.Log("+++AdPayCallback LogBool: " + t);
	}
	public DateTime GetUtcTime () {
		return DateTime.UtcNow;
	}
}
