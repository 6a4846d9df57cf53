/* The example program: runs frames at 0.02 s in real time */
public static class Program {
	public static void Main (string[] args) {
		new SimulationScene (args.Length > 0 ? args[0] : "127.0.0.1", args.Length > 1 ? int.Parse (args[1]) : 5005);
	}
}
