/// <summary>
/// Names two strategy kinds, Left and Scatter, with values 0 and 1.
/// </summary>
public enum StrategyType
{
    Left, Scatter
}
