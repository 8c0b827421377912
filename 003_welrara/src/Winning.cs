/// <summary>
/// Records one payline win: the line id, the symbol that won, the strategy used and the matched
/// symbols with their grid points. winAmount starts at 0 and is filled in later, so IsGainWin stays
/// false until it is set above zero.
/// </summary>
public class Winning {
    public int lineId;
	public int winAmount;
	public StrategyType strategy;
	public Symbol winningSubject;
	public System.Collections.Generic.List<Symbol> symbols = new System.Collections.Generic.List<Symbol>();
	public System.Collections.Generic.List<Point2D> points = new System.Collections.Generic.List<Point2D>();

    public Winning(int lineId, Symbol winningSubject, StrategyType strategy) {
        this.lineId = lineId;
		this.strategy = strategy;
		this.winningSubject = winningSubject;
	}
	
	/// <summary>
	/// symbols and points are appended together, so index i in one list matches index i in the
	/// other.
	/// </summary>
	public void AddSymbolWithPoint(Symbol symbol, Point2D point) {
		symbols.Add(symbol);
		points.Add(point);
	}
	
	/// <summary>
	/// The count of symbols added so far, e.g. three AddSymbolWithPoint calls give 3.
	/// </summary>
	public int GetOccurrence() {
		return symbols.Count;
	}
	
	public override string ToString() {
		return string.Format("[Winning: lineId={0}, winAmount={1}, symbol={2}, occurrence={3}]", lineId, winAmount, winningSubject, symbols.Count);
	}
	
	public bool IsGainWin() {
		return winAmount > 0;
	}
}
