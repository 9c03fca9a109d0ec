/*
 * Gives the navigation bar texts for ids 0 to 3 from SolutionCollection.InsertCommand. Every other
 * id gets an empty string.
 */
using DevExpress.XtraNavBar;

namespace BaseLibNet2020
{
    internal class PathList : NavBarLocalizer
    {
        public override string GetLocalizedString(NavBarStringId id)
        {
            switch (id)
            {
                case (NavBarStringId)0:
                    return SolutionCollection.InsertCommand(17365);
                case (NavBarStringId)1:
                    return SolutionCollection.InsertCommand(17404);
                case (NavBarStringId)2:
                    return SolutionCollection.InsertCommand(17447);
                case (NavBarStringId)3:
                    return SolutionCollection.InsertCommand(17502);
                // Returns empty text rather than the base text, unlike the other localizers.
                default:
                    return "";
            }
        }
    }
}
