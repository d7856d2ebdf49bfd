using System.Collections.Generic;

namespace Renrorix.Core.Actions.Steps
{
    /// <summary>Ordered steps of an activator</summary>
    public class StepList : List<Step>
    {
    }
}
