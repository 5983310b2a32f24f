// Stand-in for the voice client's IxtaRioWindow.exe, a host program that is not rebuilt: it only says where it started.
internal static class IxtaRioWindow {
	static void Main() {
		System.Console.WriteLine("IxtaRioWindow started in "+System.Environment.CurrentDirectory);
	}
}
