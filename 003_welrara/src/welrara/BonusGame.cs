namespace welrara
{
	/// <summary>
	/// A bonus game played round by round while it is running.
	/// </summary>
	public abstract class BonusGame
	{
		public abstract bool IsRunning { get; }

		public abstract GameResult PlayRound ();
	}
}
