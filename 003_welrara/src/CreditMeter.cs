using System;

/// <summary>
/// Index 0 of stakeValues is the fallback stake used when credits cannot cover the current stake.
/// Normal stepping only uses indices 1 and up, so the array needs at least 2 entries.
/// </summary>
public class CreditMeter
{
	private static CreditMeter instance;

	public int[] stakeValues;
	private int initialCredits;
	private int credits;
	private int stake;
	private int winning;

	private bool unlimited = false;

	// true if no credits >= lowest stake
	private bool creditsAtZeroFlag = false;

	// currentStakeValueIndex is always 1 at the beginning, 
	// currentStakeValue can be changed to allow the player to but with less credits, than minimum stake
	private int currentStakeValueIndex = 1;

	public CreditMeter ()
	{
		
	}

	/// <summary>
	/// Reuses an existing instance but overwrites its stakes and credits. The stake index is kept,
	/// so after ReleaseInstance it starts again at 1.
	/// </summary>
	public static CreditMeter getInstance (int[] stakeValues, bool unlimited, int initialCredits)
	{
		if (instance == null) {
			instance = new CreditMeter ();
		}
		instance.stakeValues = stakeValues;
		instance.stake = stakeValues [instance.currentStakeValueIndex];
		instance.unlimited = unlimited;
		instance.initialCredits = initialCredits;
		instance.credits = initialCredits;
		return instance;
	}

	public static void ReleaseInstance ()
	{
		CreditMeter.instance = null;
	}

	public static void Reset ()
	{
		instance.credits = instance.initialCredits;
	}

	public static CreditMeter getInstance ()
	{
		if (instance == null) {
			throw new Exception ("Instanciate CreditMeter with stakeValues!");
		}
		return instance;
	}

	public static bool creditsAtZero {
		get {
			return instance.creditsAtZeroFlag;
		}
	}

	public static void SwitchNextStakeValue ()
	{
		// Stepping wraps back to index 1 both after the maximum and when the next stake is
		// unaffordable. With stakes {0,10,20,50} and 35 credits, stepping from 20 goes back to 10.
		if (instance.currentStakeValueIndex == instance.stakeValues.Length - 1) {
			// case: is max stake
			instance.currentStakeValueIndex = 1;
		} else {
			if (instance.credits < instance.stakeValues [instance.currentStakeValueIndex + 1]) {
				// case: next higher is not in credit range
				instance.currentStakeValueIndex = 1;	
			} else {
				// case: switch to next higher one
				instance.currentStakeValueIndex++;				
			}
		}
		instance.stake = instance.stakeValues [instance.currentStakeValueIndex];
	}

	public static void SwitchMaxStakeValue ()
	{
		int currentMax = instance.stakeValues [instance.stakeValues.Length - 1];
		if (instance.credits >= currentMax) {
			instance.currentStakeValueIndex = instance.stakeValues.Length - 1;
		} else {
			// find max possible stake
			for (int stakeIndex = 1; stakeIndex < instance.stakeValues.Length; stakeIndex++) {
				if (instance.credits >= instance.stakeValues [stakeIndex]) {
					instance.currentStakeValueIndex = stakeIndex;
				} else {
					break;
				}
			}
		}
		instance.stake = instance.stakeValues [instance.currentStakeValueIndex];
	}

	// checks if the current stake value is to high for current credits and switches to the lowest value
	public void CheckStakeValue ()
	{
		// In unlimited mode the credits are refilled to the initial amount and the stake is kept.
		// Otherwise the stake drops to the fallback at index 0. The flag is set in both cases.
		if (instance.stake > instance.credits) {
			this.creditsAtZeroFlag = true;
			// if Coinsgame gets unlimited credits (e.g. if bank account is empty 
			if (this.unlimited) {					
				instance.credits = instance.initialCredits;
			} else {
				instance.currentStakeValueIndex = 0;
				instance.stake = instance.stakeValues [0];
			}
		} else {
			this.creditsAtZeroFlag = false;
		}
	}

	public void SetStake (int stake)
	{
		if (credits < stake) {
			throw new ArgumentException ("Not enough credits available!");
		}
		this.stake = stake;
	}

	public void UpdateWinnig (int dWinning)
	{
		// Rejects any change that would make the total winning negative. The winning is left
		// unchanged when this throws.
		if (winning + dWinning < 0) {
			throw new ArgumentException ("Total Winning cannot be < 0");
		}
		this.winning += dWinning;
	}

	public void SetWinning (int winning)
	{
		this.winning = winning;
	}

	public void BookStake ()
	{
		this.credits -= stake;
	}

	public void BookWinning ()
	{
		this.credits += winning;
		this.winning = 0;

	}

	/// <summary>
	/// Books part of the winning and leaves the rest pending. Booking more than the pending winning
	/// throws.
	/// </summary>
	public void BookWinning (int bookingSum)
	{
		if (this.winning < bookingSum) {
			throw new ArgumentException ("Winning too small to book. winning= "+winning+", bookingSum="+bookingSum+"!");
		}
		this.credits += bookingSum;
		this.winning -= bookingSum;
	}

	public int Credits {
		get {
			return credits;
		}
		set {
			credits = value;
		}
	}

	public int Stake {
		get {
			return stake;
		}
	}

	public int Winning {
		get {
			return winning;
		}
	}
}
