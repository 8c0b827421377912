/// <summary>
/// Pairs an action type with the button that triggers it, plus an active flag that State uses to
/// filter which commands are offered. Equality and the hash use only type and button, so flipping
/// active never changes which commands an instance equals.
/// </summary>
public class Command
{

    public enum Type
    {
        PLAY, CHOOSE_BLACKRED, CHOOSE_LADDER, COLLECT, RISK_BLACK, RISK_RED, DIVIDE_RISK, CHANGE_STAKE, MAX_STAKE
    }

    public enum Button
    {
        LEFT, RIGHT, START, SOFTKEY
    }

    public readonly Type type;
    public readonly Button button;
    public bool active = true;

    public Command(Type type, Button button)
    {
        this.type = type;
        this.button = button;
    }

    public void Activate()
    {
        active = true;
    }

    public void Deactivate()
    {
        active = false;
    }

    public override string ToString()
    {
        return string.Format("[Command: type={0}, button={1}, active={2}]", type.ToString(), button.ToString(), active);
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (object.ReferenceEquals(this, obj))
        {
            return true;
        }
        // This is an exact type check, so an instance of a subclass of Command never equals a
        // plain Command.
        if (obj.GetType() != typeof(Command))
        {
            return false;
        }

        Command command = (Command)obj;
        // The active flag is ignored here: an inactive PLAY/START command equals an active
        // PLAY/START command.
        return this.type == command.type && this.button == command.button;
    }

    public override int GetHashCode()
    {
        return this.type.GetHashCode() ^ this.button.GetHashCode();
    }
}
