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
        private static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

        /// <summary>The serializer of the type, made on its first use: each one scans the library and generates its code</summary>
        private static XmlSerializer Serializer(Type type)
        {
            // Files are read on workers and on the window's thread at once.
            lock (serializers)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(type, out serializer))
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
                    serializer = new XmlSerializer(type, stepTypes.ToArray());
                    serializers.Add(type, serializer);
                }
                return serializer;
            }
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

        /// <summary>The value as the XML text of its file</summary>
        internal static string Text(object value)
        {
            StringWriter writer = new StringWriter();
            Serializer(value.GetType()).Serialize(writer, value);
            return writer.ToString();
        }

        /// <summary>A copy with nothing shared, made by writing the value out and reading it back</summary>
        internal static T Copy<T>(T value)
        {
            return (T)Serializer(value.GetType()).Deserialize(new StringReader(Text(value)));
        }
    }
}
