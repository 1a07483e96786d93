// Stand-in for UnityScript.Lang, the engine's JavaScript-dialect runtime, which no registry serves:
// only parseInt, an int parse.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value) => int.Parse(value);
	}
}
