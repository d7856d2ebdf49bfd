/*
 * Picks display text for a MIME tree. Starting at Node, it searches depth-first for a primary text
 * leaf and for an alternate one, then sets the inherited Label, Tag and Priority from what it
 * found. Both searches descend only into containers whose type matches one of three string-table
 * values, and each returns the first match in child order. Attachment is the only public entry
 * point and does nothing until Node is set.
 */
namespace MailClientCore
{
	using Contracts;
	using System;

	public class ContentResolver
		: MailItem
	{
		private IContextual node;

		public IContextual Node
		{
			get
			{
				return node;
			}
			set
			{
				node = value;
			}
		}

		/// <summary>
		/// Declared new, so it hides MailItem's Attachment property on this type. A primary text
		/// wins and keeps the alternate, possibly null, in Tag; an alternate alone gives a disabled
		/// item; neither gives a disabled item with an empty label. A null Node leaves all three
		/// properties unchanged.
		/// </summary>
		public new void Attachment()
		{
			if (Node == null)
			{
				return;
			}
			String primary = this.FindPrimaryText(Node);
			String alternate = this.FindAlternateText(Node);
			if (!String.IsNullOrEmpty(primary))
			{
				base.Priority = Availability.Enabled;
				base.Label = primary;
				base.Tag = alternate;
				return;
			}
			if (!String.IsNullOrEmpty(alternate))
			{
				base.Priority = Availability.Disabled;
				base.Label = alternate;
				return;
			}
			base.Priority = Availability.Disabled;
			base.Label = String.Empty;
		}

		/// <summary>
		/// Returns null when nothing matches. A Small node is treated as a container and cast to
		/// MimeContainerNode, while any other size is treated as a leaf and cast to LeafEntity;
		/// either cast throws if the node has another type.
		/// </summary>
		private String FindAlternateText(IContextual current)
		{
			if (current.GetSize() == SizeClass.Small)
			{
				MimeContainerNode container = (MimeContainerNode)current;
				if (container.GetContext().Options.a().Equals(Localization.StringTable.GetString94(), StringComparison.InvariantCultureIgnoreCase)
					|| container.GetContext().Options.a().Equals(Localization.StringTable.GetString95(), StringComparison.InvariantCultureIgnoreCase)
					|| container.GetContext().Options.a().Equals(Localization.StringTable.GetString96(), StringComparison.InvariantCultureIgnoreCase))
				{
					// Children are tried in order, and the first non-null result ends the search;
					// with children A and B where only B yields text, B's value is returned.
					foreach (IContextual child in ((MimeContainerNode)current).GetChildren())
					{
						String text = this.FindAlternateText(child);
						if (text != null)
						{
							return text;
						}
					}
				}
			}
			else if (ContentRules.IsMissingBoundary(current.GetContext().Options, current.GetContext().Authentication) && current.GetContext().Options.a().Equals(Localization.StringTable.GetString83(), StringComparison.CurrentCultureIgnoreCase))
			{
				// A leaf counts only if ContentRules.IsMissingBoundary accepts it and its type matches under a
				// current-culture comparison, unlike the invariant comparison used for containers.
				return ((LeafEntity)current).GetValue();
			}
			return null;
		}

		/// <summary>
		/// Walks the tree the same way as FindAlternateText and differs only in the leaf type it
		/// looks for.
		/// </summary>
		private String FindPrimaryText(IContextual current)
		{
			if (current.GetSize() == SizeClass.Small)
			{
				MimeContainerNode container = (MimeContainerNode)current;
				if (container.GetContext().Options.a().Equals(Localization.StringTable.GetString94(), StringComparison.InvariantCultureIgnoreCase)
					|| container.GetContext().Options.a().Equals(Localization.StringTable.GetString95(), StringComparison.InvariantCultureIgnoreCase)
					|| container.GetContext().Options.a().Equals(Localization.StringTable.GetString96(), StringComparison.InvariantCultureIgnoreCase))
				{
					foreach (IContextual child in ((MimeContainerNode)current).GetChildren())
					{
						String text = this.FindPrimaryText(child);
						if (text != null)
						{
							return text;
						}
					}
				}
			}
			else if (ContentRules.IsMissingBoundary(current.GetContext().Options, current.GetContext().Authentication) && current.GetContext().Options.a().Equals(Localization.StringTable.GetString97(), StringComparison.CurrentCultureIgnoreCase))
			{
				return ((LeafEntity)current).GetValue();
			}
			return null;
		}
	}
}
