namespace welrara
{
	/// <summary>
	/// The rewin feature: each round is GREEN or RED, 50/50. GREEN pays the trigger's win again,
	/// RED pays nothing and ends the feature.
	/// </summary>
	public class RewinFeature : BonusGame
	{
		private SlotResult trigger;
		private int round;
		private bool running;

		public void Initialize (SlotResult trigger)
		{
			this.trigger = trigger;
			this.round = 0;
			this.running = true;
		}

		public override bool IsRunning {
			get { return running; }
		}

		public override GameResult PlayRound ()
		{
			round++;
			int winAmount = 0;
			if (Slotgame.rng.Next (2) == 0) {
				winAmount = trigger.GetTotalWin ();
			} else {
				running = false;
			}
			return new RewinFeatureResult (round, winAmount);
		}
	}
}
