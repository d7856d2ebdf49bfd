using Renrorix.Core.Actions.Steps;

namespace App.Editors
{
    /// <summary>A step in the steps tree; its image is the one the StepController's image list holds for its status.</summary>
    public class StepItem : F.ListItem
    {
        public StepItem(Step step) : base(step)
        {
        }

        public override int ImageIndex
        {
            get { return (int)((Step)GetValue()).StepStatus; }
        }

        /// <summary>The step type's name.</summary>
        public override string ToString()
        {
            return GetValue().GetType().Name;
        }
    }
}
