/// <summary>
/// A matrix position: x is the reel, y the row.
/// </summary>
public class Point2D
{
    public readonly int x;
    public readonly int y;

    public Point2D(int x, int y)
    {
        this.x = x;
        this.y = y;
    }
}
