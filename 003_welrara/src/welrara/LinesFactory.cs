/*
 * Builds fixed payline sets from a set type. Each point is (x, y), with x the reel index and y the
 * row within that reel, as Matrix.GetSymbolAt reads them. Each call creates new Line objects, so
 * callers may change their sets without affecting other models.
 */
namespace welrara
{
    public class LinesFactory
    {

        public enum LineSetType
        {
            Common5Reels5Lines, Common3Reels5Lines, Common3Reels5LinesWithoutScatter
        }

        public LinesFactory()
        {

        }
        /// <summary>
        /// Any enum value not handled in the switch gets an empty list rather than an exception.
        /// </summary>
        public static System.Collections.Generic.List<Line> createLineSet(LineSetType type)
        {
            switch (type)
            {
                case LineSetType.Common5Reels5Lines:
                    return createCommon5Reels5LineSet();
                case LineSetType.Common3Reels5Lines:
                    return createCommon3Reels5LineSet();
                case LineSetType.Common3Reels5LinesWithoutScatter:
                    return createCommon3Reels5LineSetWithoutScatter();
                default:
                    return new System.Collections.Generic.List<Line>();
            }
        }

        /// <summary>
        /// Despite the set type, this builds a single line, id 0, holding just point (0, 0).
        /// </summary>
        private static System.Collections.Generic.List<Line> createCommon5Reels5LineSet()
        {
            System.Collections.Generic.List<Line> lines = new System.Collections.Generic.List<Line>();
            lines.Add(new Line(0, new Point2D[] { new Point2D(0, 0) }));
            return lines;
        }
        /// <summary>
        /// Rows 0–2 on three reels: id 1 is row 1, id 2 is row 0, id 3 is row 2, id 4 runs from
        /// (0,0) to (2,2), and id 5 runs from (0,2) to (2,0).
        /// </summary>
        private static System.Collections.Generic.List<Line> createCommon3Reels5LineSetWithoutScatter()
        {
            System.Collections.Generic.List<Line> lines = new System.Collections.Generic.List<Line>();
            lines.Add(new Line(1, new Point2D[] { new Point2D(0, 1), new Point2D(1, 1), new Point2D(2, 1) }));
            lines.Add(new Line(2, new Point2D[] { new Point2D(0, 0), new Point2D(1, 0), new Point2D(2, 0) }));
            lines.Add(new Line(3, new Point2D[] { new Point2D(0, 2), new Point2D(1, 2), new Point2D(2, 2) }));
            lines.Add(new Line(4, new Point2D[] { new Point2D(0, 0), new Point2D(1, 1), new Point2D(2, 2) }));
            lines.Add(new Line(5, new Point2D[] { new Point2D(0, 2), new Point2D(1, 1), new Point2D(2, 0) }));
            return lines;
        }
        private static System.Collections.Generic.List<Line> createCommon3Reels5LineSet()
        {
            System.Collections.Generic.List<Line> lines = new System.Collections.Generic.List<Line>();
            lines.Add(new Line(0, new Point2D[] { new Point2D(0, 1), new Point2D(1, 1), new Point2D(2, 1), new Point2D(0, 2), new Point2D(1, 2), new Point2D(2, 2), new Point2D(0, 3), new Point2D(1, 3), new Point2D(2, 3) }));
            lines.Add(new Line(1, new Point2D[] { new Point2D(0, 2), new Point2D(1, 2), new Point2D(2, 2) }));
            lines.Add(new Line(2, new Point2D[] { new Point2D(0, 1), new Point2D(1, 1), new Point2D(2, 1) }));
            lines.Add(new Line(3, new Point2D[] { new Point2D(0, 3), new Point2D(1, 3), new Point2D(2, 3) }));
            lines.Add(new Line(4, new Point2D[] { new Point2D(0, 1), new Point2D(1, 2), new Point2D(2, 3) }));
            lines.Add(new Line(5, new Point2D[] { new Point2D(0, 3), new Point2D(1, 2), new Point2D(2, 1) }));
            return lines;
        }
    }
}
