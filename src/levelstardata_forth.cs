/// <summary>
/// The second mode's 60 levels as saved: Level_no_array_forth holds 1 for each open level (index
/// level-1) and Level_star_array_forth its best stars. level_forth creates both on the first run.
/// </summary>
public class levelstardata_forth {
	public static int[] Level_no_array_forth;
	public static int[] Level_star_array_forth;
}
