using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Renrorix.Core.Actions.Steps;

namespace Renrorix.Core.Actions
{
    /// <summary>Writes and reads activators, steps and other settings objects as XML files</summary>
    internal static class ActivatorFile
    {
        private static XmlSerializer Serializer(Type type)
        {
            // The step lists hold steps of any concrete type of this library.
            List<Type> stepTypes = new List<Type>();
            foreach (Type t in typeof(Step).Assembly.GetTypes())
            {
                if (t.IsSubclassOf(typeof(Step)) && !t.IsAbstract)
                {
                    stepTypes.Add(t);
                }
            }
            return new XmlSerializer(type, stepTypes.ToArray());
        }

        internal static void Write(object value, string path)
        {
            using (StreamWriter writer = new StreamWriter(path))
            {
                Serializer(value.GetType()).Serialize(writer, value);
            }
        }

        internal static T Read<T>(FileInfo file)
        {
            using (StreamReader reader = file.OpenText())
            {
                return (T)Serializer(typeof(T)).Deserialize(reader);
            }
        }

        /// <summary>A copy with nothing shared, made by writing the value out and reading it back</summary>
        internal static T Copy<T>(T value)
        {
            XmlSerializer serializer = Serializer(value.GetType());
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, value);
            return (T)serializer.Deserialize(new StringReader(writer.ToString()));
        }
    }
}
