using App.Text;
using Renrorix.Core.Actions;

namespace Renrorix.Bookmark.Actions.Steps
{
    /// <summary>Loads the page at Url into the run model's document.</summary>
    public class OpenPageStep : BookmarkTemplateStep
    {
        public override ActionResponse Run(a.DocumentModel model)
        {
            model.SetDocument(new HttpWebClient().GetString(Url));
            return new ActionResponse(ActionResponseStatus.OK, null);
        }
    }
}
