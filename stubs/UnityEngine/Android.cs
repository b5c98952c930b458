// Stand-in for UnityEngine's AndroidJavaClass and AndroidJavaObject: the Android side of the game.
// Call prints what the game asks of it; what Android answers with UnitySendMessage, the player's `send` does.
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			Engine.Print($"android: {methodName}({string.Join(", ", args.Select(a => a?.ToString()))})");
		}

		public T CallStatic<T>(string methodName, params object[] args) where T : AndroidJavaObject
		{
			return (T)new AndroidJavaObject(className);
		}

		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
		{
			return (T)new AndroidJavaObject(className);
		}
	}

	public sealed class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
