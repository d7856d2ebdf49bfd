using System;
using System.Reflection;
using System.Text;

namespace f
{
    /// <summary>A step type as the step-info tree lists it</summary>
    public class StepInfo
    {
        private readonly Type type;

        public StepInfo(Type type)
        {
            this.type = type;
        }

        /// <summary>Details: the full type name, then each public property with its type</summary>
        public string A()
        {
            StringBuilder sb = new StringBuilder(type.FullName).AppendLine();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                sb.Append(p.Name).Append(": ").AppendLine(p.PropertyType.Name);
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            return type.Name;
        }
    }
}
