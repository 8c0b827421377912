/*
 * Holds one shared state machine: the first getInstance overload creates it, or if it already
 * exists replaces its current state and state list. The parameterless overload returns it and
 * throws until that has happened. SetNewState looks up a state by type, reactivates its commands
 * and makes it current, and both command lookups search only the current state's active commands.
 */
using System.Collections.Generic;
using System;

public class StateMachine
{
	private static StateMachine instance;
	private List<State> states;
	private StateMachine ()
	{
	}

	/// <summary>
	/// The start state is not added to the list, so SetNewState can reach it later only if it is
	/// also passed among states.
	/// </summary>
	public static StateMachine getInstance (State startState, params State[] states)
	{
		if (instance == null) {
			instance = new StateMachine ();
		}
		instance.currentState = startState;
		instance.states = new List<State> (states);
		return instance;
	}

	public static StateMachine getInstance ()
	{
		if (instance == null) {
			throw new Exception ("Instanciate StateMachine with Parameter State!");
		}
		return instance;
	}

	public void SetNewState (State.Type newStateType)
	{
		State newState = null;
		// There is no break, so if several states share a type the last matching one wins.
		foreach (State state in states) {
			if (state.type.Equals (newStateType)) {
				newState = state;
			}
		}
		if (newState == null) {
			throw new Exception ("No state with name " + newStateType.ToString () + " found.");
		}
		newState.ActivateAllCommands ();
		currentState  = newState;

	}

	public List<Command> GetActiveCommands ()
	{
		return currentState.GetActiveCommands ();
	}

	public Command GetCommandByType (Command.Type commandType)
	{
		List<Command> availableCommands = GetActiveCommands ();
		for (int i = 0; i < availableCommands.Count; i++) {
			if (availableCommands [i].type == commandType) {
				return availableCommands [i];
			}
		}
		return null;
	}

	public Command GetCommandByButton (Command.Button button)
	{
		List<Command> availableCommands = GetActiveCommands ();
		for (int i = 0; i < availableCommands.Count; i++) {
			if (availableCommands [i].button == button) {
				return availableCommands [i];
			}
		}
		return null;
	}

	public State currentState;

}
