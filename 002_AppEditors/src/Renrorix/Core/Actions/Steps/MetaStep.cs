namespace Renrorix.Core.Actions.Steps
{
    /// <summary>A step that hands an activation's fields on: every step of its type is the same step, so a list holds at most one</summary>
    public abstract class MetaStep : Step
    {
        public override bool Equals(object obj)
        {
            return obj != null && obj.GetType() == GetType();
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }
    }
}
