/// <summary>
/// The project's hidden strings stay hidden: this hands back what it is given, undecoded.
/// </summary>
internal static class NativeLoader
{
	internal static string DecodeBase64Unicode(string text)
	{
		return text;
	}
}
