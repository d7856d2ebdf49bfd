using System;
using System.Collections.Generic;
using Renrorix.Bookmark.Actions.Steps;
using Renrorix.Core.Actions.Steps;

namespace App.Editors
{
    /// <summary>Lists the step types the steps editor offers, one f.StepInfo each</summary>
    public class ItemImageCatalog : F.IBookmarkProvider
    {
        public ItemImageCatalog()
        {
            LoadItems();
        }

        /// <summary>Reads the step types again</summary>
        public void LoadItems()
        {
            List<F.ListItem> items = new List<F.ListItem>();
            foreach (Type t in BookmarkTemplateStep.AvailableSteps) items.Add(new F.ListItem(new f.StepInfo(t)));
            foreach (Type t in Step.AvailableSteps) items.Add(new F.ListItem(new f.StepInfo(t)));
            A(true, items.ToArray());
        }
    }
}
