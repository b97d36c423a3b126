/// <summary>
/// One static int, ads, shared program-wide; each test resets it to 0.
/// </summary>
public class Ad_shown {

	public static int ads;
}
