using System;
using System.Collections.Generic;
using Renrorix.Core.Actions.Steps;

namespace Renrorix.Bookmark.Actions.Steps
{
    /// <summary>Base of the bookmark activator's steps, which work on a site through the HTTP client.</summary>
    public abstract class BookmarkTemplateStep : Step
    {
        public static new IEnumerable<Type> AvailableSteps
        {
            get { return new Type[] { typeof(OpenPageStep) }; }
        }

        /// <summary>Text of a resource key; no resource table holds the steps' keys, so the key is the text.</summary>
        public static string GetDefaultResource(string name)
        {
            return name;
        }

        /// <summary>Address of the page the step works on.</summary>
        public string Url { get; set; }
    }
}
