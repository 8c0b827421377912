namespace welrara
{
    /// <summary>
    /// Reads one line of a matrix and returns its winning.
    /// </summary>
    public interface Strategy
    {
        Winning Run(Line line, Matrix matrix);
    }
}
