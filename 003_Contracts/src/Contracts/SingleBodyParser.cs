/*
 * Collects a decoded body as text: Output is a TextAccumulator built with the given charset, and
 * CreateEntity stores its Text in a LeafEntity.
 */
using Indexing;
using MailClientCore;

namespace Contracts
{
    /// <summary>
    /// Collects the decoded body of a single part as text.
    /// </summary>
    public class SingleBodyParser : BodyParser
    {
        protected TextAccumulator writer;

        public override IWritable Output
        {
            get
            {
                return writer;
            }
            protected set
            {
                // The cast means only a TextAccumulator can be assigned; any other IWritable
                // throws InvalidCastException.
                writer = (TextAccumulator)value;
            }
        }

        public SingleBodyParser(string charset)
        {
            writer = new TextAccumulator(charset);
        }

        protected override IContextual CreateEntity(ContentTypeInfo contentType, AuthenticationMode disposition)
        {
            LeafEntity entity = new LeafEntity();
            entity.SetValue(writer.Text);
            return entity;
        }
    }
}
