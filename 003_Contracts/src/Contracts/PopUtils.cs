/*
 * Declares shared enums and interfaces across the Contracts, Indexing and MailClientCore
 * namespaces, none with behavior of its own. IRecord ties together RecordState and ProcessState,
 * IContextual carries a MailClientCore.MailData, and IResolver turns an IBlobStore, which reports
 * a Readiness and exposes an IRecord, into a StatusLine.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;

using Renrorix.Core.Cryptography;
using Renrorix.Core;

namespace Contracts
{
    /// <summary>
    /// Values are implicit from 0, so an unset Readiness is None.
    /// </summary>
    public enum Readiness
    {
        None,
        Ready,
    }
    /// <summary>
    /// Idle is 0 and therefore the default level.
    /// </summary>
    public enum ProcessState
    {
        Idle,
        Running,
        Paused,
        Stopped,
        Failed,
        Completed,
    }
    public enum Priority
    {
        Low,
        Normal,
        High,
        Urgent,
        Critical,
    }
    public enum Toggle
    {
        Off,
        On,
        Automatic,
    }

    public interface IRecord
    {
        string GetTitle();
        void SetTitle(string title);
        ushort GetWeight();
        void SetWeight(ushort weight);
        RecordState GetMode();
        void SetMode(RecordState mode);
        ProcessState GetLevel();
        void SetLevel(ProcessState level);
        int GetCount();
        void SetCount(int count);
        int GetRank();
        void SetRank(int rank);
        string GetLabel();
        void SetLabel(string label);
    }

    public interface IChecksummed
    {
        bool IsEnabled();
        byte[] ToBytes();
    }
}
namespace Indexing
{
    public enum Greek
    {
        Alpha,
        Beta,
        Gamma,
        Delta,
        Epsilon,
    }
    /// <summary>
    /// Entries is static, so a single dictionary is shared across the assembly rather than held per
    /// instance.
    /// </summary>
    internal class IdRegistry
    {
        internal static Dictionary<string, int> Entries;
    }
}
namespace Contracts
{
    /// <summary>
    /// Numbering starts at 1, so default(SizeClass), which is 0, matches no named member.
    /// </summary>
    public enum SizeClass
    {
        Small = 1,
        Medium = 2,
        Large = 3,
        Huge = 4,
    }
    /// <summary>
    /// Inactive is 0, so it is the default mode for IRecord.
    /// </summary>
    public enum RecordState
    {
        Inactive = 0,
        Active = 1,
        Archived = 2,
    }
    /// <summary>
    /// Disabled is 0 and therefore the default.
    /// </summary>
    public enum Availability
    {
        Disabled = 0,
        Enabled = 1,
    }

    public interface IContextual
    {
        MailClientCore.MailData GetContext();
        void SetContext(MailClientCore.MailData context);
        SizeClass GetSize();
    }
}
namespace MailClientCore
{
    public enum AccessMode
    {
        ReadOnly = 0,
        WriteOnly = 1,
        ReadWrite = 2,
    }
    public enum Location
    {
        Local = 0,
        Remote = 1,
    }
    public enum SortOrder
    {
        Forward = 0,
        Reverse = 1,
    }

    public interface IResolver
    {
        Contracts.StatusLine Resolve(IBlobStore store);
    }

    public interface IBlobStore
    {
        Contracts.Readiness GetStatus();
        Contracts.IRecord GetRecord();
        void Save();
        void Load(string key);
        string GetKey();
        byte[] ReadChunk(ulong offset);
        byte[] ReadAll();
        void Commit();
        void Close();
        int GetLength();
        bool Exists(int index);
    }
}
