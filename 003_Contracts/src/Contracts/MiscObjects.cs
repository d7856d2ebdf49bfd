/*
 * Declares callback signatures that report an Entity alone, with a progress value, or with a MIME
 * entity, plus a small sink interface for opening, writing bytes and flushing.
 */
using Renrorix.Core.Cryptography;
using Renrorix.Core;

namespace Contracts
{
    public delegate void ItemHandler(Entity entity);
    public delegate void ItemProgressHandler(Entity entity, uint progress);

    public delegate void RecordHandler(Entity entity, MailClientCore.MimeEntity mimeEntity);
    public delegate void RecordCallback(Entity entity, NumberSizePair pair, string text, MailClientCore.MimeEntity mimeEntity);

    public interface IWritable
    {
        void Open();
        void Flush();
        void Write(byte[] data);
    }
}
