using System;

namespace B
{
    /// <summary>Result of a run that stopped at a step waiting for input.</summary>
    public class StepEventArgs : EventArgs
    {
    }
}
