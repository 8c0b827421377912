/// <summary>
/// A game state of a given kind that owns a list of commands. Callers flip each command's active
/// flag and then read the enabled subset back.
/// </summary>
public class State {

    public enum Type{
        INITIAL_STATE,PLAYING_SLOTGAME,PLAYING_FREEGAME,PLAYING_BONUSGAME,CHOOSING_RISKGAME,PLAYING_BLACKREDRISK,PLAYING_LADDERRISK
    }

	public readonly Type type;

    public System.Collections.Generic.List<Command> commands = new System.Collections.Generic.List<Command>();

    public State(Type type)
    {
        this.type = type;
    }

    public void AddCommands(params Command[] commands)
    {
        foreach (Command c in commands)
        {
            this.commands.Add(c);
        }
    }

    /// <summary>
    /// Builds a new list on each call, keeping the order of the commands list and only entries
    /// whose active flag is true.
    /// </summary>
    public System.Collections.Generic.List<Command> GetActiveCommands()
    {
        System.Collections.Generic.List<Command> activeCommands = new System.Collections.Generic.List<Command>();
        foreach (Command command in commands)
        {
            if (command.active)
            {
                activeCommands.Add(command);
            }
        }
        return activeCommands;
    }

    public void ActivateAllCommands()
    {
        foreach(Command c in commands)
        {
            c.Activate();
        }
    }

    /// <summary>
    /// Matches on type alone, so it returns true even when the matching command is inactive.
    /// </summary>
    public bool HasCommand(Command.Type type)
    {
        foreach(Command c in commands)
        {
            if(c.type == type)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the first command of that type in insertion order, or null when there is none.
    /// </summary>
    public Command GetCommandByType(Command.Type type)
    {
        foreach (Command c in commands)
        {
            if (c.type == type)
            {
                return c;
            }
        }
        return null;
    }
}
