using Renrorix.Core.Actions;

namespace Renrorix.Core.Wrappers
{
    /// <summary>Base of the views that show an activator's settings in a property grid</summary>
    public class BaseActivatorWrapper
    {
        protected BaseActivator m_activator;

        public BaseActivatorWrapper(BaseActivator activator)
        {
            this.m_activator = activator;
        }
    }
}
