/*
 * Declares Odin's fixed payline table as static LineData values on a LineData5MG subclass. Each
 * value gives a line index followed by one row per reel, from reel 0 to reel 4.
 */
namespace de.prirorio.server.odin {
	using de.prirorio.server.gamingbase.slotmachine.line.data;

	/// <summary>
	/// Odin's twenty paylines for 5 reels of 3 rows (row 0 is the top), numbered from 0. The
	/// configuration adds an offset of one, so they follow the scatter line inherited from
	/// LineData5MG.
	/// </summary>
	public class OdinLineData5MG : LineData5MG {
		/// <summary>
		/// LINE1 has index 0 and runs along the middle row (1) on all five reels; every name here
		/// is one above its index.
		/// </summary>
		public static readonly LineData LINE1 = new LineData(0, 1, 1, 1, 1, 1);
		public static readonly LineData LINE2 = new LineData(1, 0, 0, 0, 0, 0);
		public static readonly LineData LINE3 = new LineData(2, 2, 2, 2, 2, 2);
		/// <summary>
		/// Reads as a V: rows 0,1,2,1,0 fall from the top to the bottom on reel 2 and climb back.
		/// LINE5 is its mirror.
		/// </summary>
		public static readonly LineData LINE4 = new LineData(3, 0, 1, 2, 1, 0);
		public static readonly LineData LINE5 = new LineData(4, 2, 1, 0, 1, 2);
		public static readonly LineData LINE6 = new LineData(5, 0, 0, 1, 2, 2);
		public static readonly LineData LINE7 = new LineData(6, 2, 2, 1, 0, 0);
		public static readonly LineData LINE8 = new LineData(7, 1, 0, 0, 0, 1);
		public static readonly LineData LINE9 = new LineData(8, 1, 2, 2, 2, 1);
		public static readonly LineData LINE10 = new LineData(9, 1, 0, 1, 2, 1);
		public static readonly LineData LINE11 = new LineData(10, 1, 2, 1, 0, 1);
		public static readonly LineData LINE12 = new LineData(11, 0, 1, 1, 1, 0);
		public static readonly LineData LINE13 = new LineData(12, 2, 1, 1, 1, 2);
		public static readonly LineData LINE14 = new LineData(13, 0, 1, 0, 1, 0);
		public static readonly LineData LINE15 = new LineData(14, 2, 1, 2, 1, 2);
		public static readonly LineData LINE16 = new LineData(15, 1, 1, 0, 1, 1);
		public static readonly LineData LINE17 = new LineData(16, 1, 1, 2, 1, 1);
		/// <summary>
		/// LINE18 to LINE20 jump two rows between neighbouring reels; for example, 0,0,2,0,0 dips
		/// from top to bottom on the middle reel only.
		/// </summary>
		public static readonly LineData LINE18 = new LineData(17, 0, 0, 2, 0, 0);
		public static readonly LineData LINE19 = new LineData(18, 2, 2, 0, 2, 2);
		public static readonly LineData LINE20 = new LineData(19, 0, 2, 2, 2, 0);
	}
}
