/*
 * Replaces the texts of the DevExpress data grid. For each grid string id it handles, the
 * localizer returns the text that SolutionCollection.InsertCommand produces from a fixed number.
 * Every other id falls through to the library's own text. The lookup is a plain switch with no
 * state, so repeated calls for the same id give the same text as long as SolutionCollection does.
 * Several ids share one number and so show the same text.
 */
using DevExpress.XtraGrid.Localization;

namespace BaseLibNet2020
{
    /// <summary>
    /// Derives from GridLocalizer so it can replace grid texts just by overriding
    /// GetLocalizedString. It adds no fields and no constructor.
    /// </summary>
    internal class Options: GridLocalizer
    {
        /// <summary>
        /// The grid asks for a text by id whenever it needs a caption or message. Nothing is cached
        /// here, so SolutionCollection.InsertCommand runs again on each request.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
            // The cases are written as numeric casts, so the mapping follows the integer value of
            // each GridStringId rather than member names. If the enum's numbers shifted, the texts
            // would attach to different ids with no compile error. Case order has no effect, since
            // each value appears once.
            switch (id)
            {
                case (GridStringId)79:
                    return SolutionCollection.InsertCommand(15827);
                case (GridStringId)80:
                    return SolutionCollection.InsertCommand(15862);
                case (GridStringId)81:
                    return SolutionCollection.InsertCommand(15887);
                case (GridStringId)82:
                    return SolutionCollection.InsertCommand(15900);
                // Number 11755 is also used for id 21 here and for StringId 1 in OutlineInvoker,
                // so those three places show the same text.
                case (GridStringId)1:
                    return SolutionCollection.InsertCommand(11755);
                case (GridStringId)16:
                    return SolutionCollection.InsertCommand(15923);
                // Ids 17 and 98 both map to 15954, so changing that number changes both entries.
                case (GridStringId)17:
                    return SolutionCollection.InsertCommand(15954);
                case (GridStringId)11:
                    return SolutionCollection.InsertCommand(15969);
                case (GridStringId)15:
                    return SolutionCollection.InsertCommand(16006);
                case (GridStringId)10:
                    return SolutionCollection.InsertCommand(16025);
                case (GridStringId)14:
                    return SolutionCollection.InsertCommand(51);
                case (GridStringId)12:
                    // Number 14300 is shared with StringId 89 in OutlineInvoker, and 13901 below
                    // with StringId 44 there, so the grid and the editors show the same text for
                    // those entries.
                    return SolutionCollection.InsertCommand(14300);
                case (GridStringId)13:
                    return SolutionCollection.InsertCommand(16038);
                case (GridStringId)4:
                    return SolutionCollection.InsertCommand(16041);
                case (GridStringId)2:
                    return SolutionCollection.InsertCommand(8913);
                case (GridStringId)3:
                    return SolutionCollection.InsertCommand(16052);
                case (GridStringId)0:
                    return SolutionCollection.InsertCommand(16067);
                case (GridStringId)84:
                    return SolutionCollection.InsertCommand(16100);
                case (GridStringId)85:
                    return SolutionCollection.InsertCommand(16157);
                case (GridStringId)86:
                    return SolutionCollection.InsertCommand(16178);
                case (GridStringId)41:
                    return SolutionCollection.InsertCommand(16199);
                case (GridStringId)44:
                    return SolutionCollection.InsertCommand(16212);
                case (GridStringId)43:
                    return SolutionCollection.InsertCommand(16259);
                case (GridStringId)39:
                    return SolutionCollection.InsertCommand(16288);
                case (GridStringId)42:
                    return SolutionCollection.InsertCommand(16329);
                case (GridStringId)37:
                    return SolutionCollection.InsertCommand(16358);
                case (GridStringId)78:
                    return SolutionCollection.InsertCommand(16415);
                case (GridStringId)33:
                    return SolutionCollection.InsertCommand(16468);
                case (GridStringId)34:
                    return SolutionCollection.InsertCommand(16511);
                case (GridStringId)38:
                    return SolutionCollection.InsertCommand(16558);
                case (GridStringId)26:
                    return SolutionCollection.InsertCommand(16571);
                case (GridStringId)32:
                    return SolutionCollection.InsertCommand(16582);
                case (GridStringId)25:
                    return SolutionCollection.InsertCommand(16603);
                // Ids 31 and 89 share 16622.
                case (GridStringId)31:
                    return SolutionCollection.InsertCommand(16622);
                case (GridStringId)89:
                    return SolutionCollection.InsertCommand(16622);
                case (GridStringId)88:
                    return SolutionCollection.InsertCommand(2091);
                case (GridStringId)24:
                    return SolutionCollection.InsertCommand(16651);
                case (GridStringId)30:
                    return SolutionCollection.InsertCommand(16666);
                case (GridStringId)23:
                    return SolutionCollection.InsertCommand(16691);
                case (GridStringId)29:
                    return SolutionCollection.InsertCommand(16704);
                case (GridStringId)27:
                    return SolutionCollection.InsertCommand(16727);
                case (GridStringId)22:
                    return SolutionCollection.InsertCommand(16742);
                case (GridStringId)28:
                    return SolutionCollection.InsertCommand(16753);
                case (GridStringId)70:
                    return SolutionCollection.InsertCommand(16774);
                case (GridStringId)69:
                    return SolutionCollection.InsertCommand(16819);
                case (GridStringId)68:
                    return SolutionCollection.InsertCommand(16836);
                case (GridStringId)6:
                    return SolutionCollection.InsertCommand(16851);
                case (GridStringId)8:
                    // The numbers do not rise with the ids; each case simply names its own number.
                    return SolutionCollection.InsertCommand(13901);
                case (GridStringId)7:
                    return SolutionCollection.InsertCommand(16866);
                case (GridStringId)9:
                    return SolutionCollection.InsertCommand(16883);
                case (GridStringId)76:
                    return SolutionCollection.InsertCommand(16898);
                case (GridStringId)77:
                    return SolutionCollection.InsertCommand(16945);
                case (GridStringId)74:
                    return SolutionCollection.InsertCommand(16992);
                case (GridStringId)87:
                    return SolutionCollection.InsertCommand(10881);
                case (GridStringId)73:
                    return SolutionCollection.InsertCommand(17035);
                case (GridStringId)21:
                    return SolutionCollection.InsertCommand(11755);
                case (GridStringId)90:
                    return SolutionCollection.InsertCommand(17078);
                // Number 17115 serves three ids here: 92, 5 and 100.
                case (GridStringId)92:
                    return SolutionCollection.InsertCommand(17115);
                case (GridStringId)5:
                    return SolutionCollection.InsertCommand(17115);
                case (GridStringId)101:
                    return SolutionCollection.InsertCommand(17152);
                case (GridStringId)100:
                    return SolutionCollection.InsertCommand(17115);
                case (GridStringId)98:
                    return SolutionCollection.InsertCommand(15954);
                case (GridStringId)99:
                    return SolutionCollection.InsertCommand(17263);
                case (GridStringId)18:
                    return SolutionCollection.InsertCommand(17280);
                case (GridStringId)19:
                    return SolutionCollection.InsertCommand(17297);
                case (GridStringId)36:
                    return SolutionCollection.InsertCommand(17320);
                // Any id not translated gets the base text.
                default:
                    // Contrast with PathList, whose default returns an empty string instead of the
                    // library text.
                    return base.GetLocalizedString(id);
            }
        }
    }
}
