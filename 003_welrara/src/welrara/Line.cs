/*
 * One payline: an id and the ordered grid points it covers.
 */
namespace welrara
{
    public class Line
    {
        public int id;
        public System.Collections.Generic.List<Point2D> linePositions;

        public Line(int id, Point2D[] positions)
        {

            this.id = id;
            // The List constructor copies the array's elements, so later writes to the passed
            // array do not change this line.
            linePositions = new System.Collections.Generic.List<Point2D>(positions);

        }
    }
}
