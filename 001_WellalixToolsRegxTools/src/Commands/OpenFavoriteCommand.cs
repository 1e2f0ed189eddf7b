using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Forms;

namespace Wellalix.Tools.RegxTools.Commands
{
    [AutoRegisterCommand]
    public class OpenFavoriteCommand : CommandBase
    {
        public OpenFavoriteCommand() : base("Tools.Favorite")
        {
        }

        public override string Text
        {
            get { return "收藏夹(&F)..."; }
        }

        /// <summary>
        /// Shows the favourites window (not modal) on its regular expression page.
        /// </summary>
        public override void Execute()
        {
            new FavoriteForm().ShowForm(LibType.RegularExpression);
        }
    }
}
