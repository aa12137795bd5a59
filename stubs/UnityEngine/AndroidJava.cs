// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject, AndroidJavaRunnable) and, behind
// it, the phone and the payment and ad SDK that AMenu drives. Each call prints `java: <class>.<method>(<args>)`.
// Billing always answers unpaid: pay sends onPayFailed to the "AMenu" object, as the SDK's UnitySendMessage does.
using System;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	public class AndroidJavaObject
	{
		protected readonly string className;
		private readonly object[] args;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			this.args = args;
		}

		public void Call(string methodName, params object[] args) => Run(methodName, args);

		public T Call<T>(string methodName, params object[] args) => Run(methodName, args) is T result ? result : default(T);

		protected object Run(string methodName, object[] args)
		{
			Console.WriteLine($"java: {className}.{methodName}({string.Join(", ", args)})");
			switch (methodName)
			{
				case "runOnUiThread":
					((AndroidJavaRunnable)args[0])();
					break;
				case "makeText":
					return new AndroidJavaObject(className, args[1]);
				case "show":
					Console.WriteLine("toast: " + this);
					break;
				case "e":
					Console.WriteLine($"E/{args[0]}: {args[1]}");
					break;
				case "pay":
					GameObject.Find("AMenu")?.SendMessage("onPayFailed", args[0]);
					break;
			}
			return null;
		}

		// A java.lang.String or a toast reads as the text it holds.
		public override string ToString() => args.Length > 0 ? string.Join(", ", args) : className;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public void CallStatic(string methodName, params object[] args) => Run(methodName, args);

		public T CallStatic<T>(string methodName, params object[] args) => Call<T>(methodName, args);

		public T GetStatic<T>(string fieldName)
		{
			if (typeof(T) == typeof(AndroidJavaClass))
				return (T)(object)new AndroidJavaClass(fieldName);
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(fieldName);
			return default(T);
		}
	}
}
