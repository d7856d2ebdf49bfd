/*
 * Wraps a List of MimeEntity so that no null entry can be stored: the indexer setter, Add and
 * AddRange all check for null. Reading, counting and enumerating pass straight to the inner list,
 * which both constructors create through InitializeList before it is used.
 */
namespace MailClientCore
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;

	[DebuggerDisplay("Count = {Count}")]
	public class MimeEntityList
		: IEnumerable<MimeEntity>, IEnumerable
	{
		protected List<MimeEntity> entities;

		public virtual MimeEntity this[Int32 index]
		{
			get
			{
				return entities[index];
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(Localization.StringTable.GetString72());
				}
				entities[index] = value;
			}
		}

		public virtual Int32 Count
		{
			get
			{
				return entities.Count;
			}
		}

		/// <summary>
		/// Calling it again replaces the store and discards all entries.
		/// </summary>
		protected void InitializeList()
		{
			entities = new List<MimeEntity>();
		}

		public MimeEntityList()
		{
			this.InitializeList();
		}

		public MimeEntityList(IEnumerable<MimeEntity> items)
		{
			this.InitializeList();
			AddRange(items);
		}

		public void Add(MimeEntity entity)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(Localization.StringTable.GetString102());
			}
			entities.Add(entity);
		}

		/// <summary>
		/// Adds items one at a time through Add, so a null element throws after the earlier
		/// elements are already stored; for e1, null, e2 the list keeps e1, and e2 is never added.
		/// </summary>
		public void AddRange(IEnumerable<MimeEntity> items)
		{
			if (items == null)
			{
				throw new ArgumentNullException(Localization.StringTable.GetString103());
			}
			foreach (MimeEntity entity in items)
			{
				Add(entity);
			}
		}

		public virtual IEnumerator<MimeEntity> GetEnumerator()
		{
			return entities.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return entities.GetEnumerator();
		}
	}
}
