/*
 * Supplies texts for the general DevExpress editor strings. Most handled ids return the text
 * SolutionCollection.InsertCommand builds from a fixed number, and id 0 returns an empty string. A
 * listed set of ids, plus every id that matches nothing, gets the library's own text. One further
 * id is chosen at run time: an id with no case of its own is translated only when its integer
 * value equals what PathLayout.InsertCommand(11204) returns. The class keeps no state, so each
 * call runs the switch again and asks PathLayout again.
 */
using DevExpress.XtraEditors.Controls;

namespace BaseLibNet2020
{
    /// <summary>
    /// Inherits from the editors' Localizer and only overrides GetLocalizedString.
    /// </summary>
    internal class OutlineInvoker : Localizer
    {
        /// <summary>
        /// Empty body; only the base Localizer constructor does any work.
        /// </summary>
        public OutlineInvoker()
        {
        }

        /// <summary>
        /// Translated ids return from inside the switch. The listed ids and unmatched ids leave the
        /// switch with break and reach the single base call at the end, so both routes end in the
        /// same place.
        /// </summary>
        public override string GetLocalizedString(StringId id)
        {
            // As in Options, the cases are integer casts, so the mapping follows the numeric
            // values of StringId, not member names.
            switch (id)
            {
                // Id 0 returns an empty string instead of the base text, so that entry shows no
                // text at all.
                case (StringId)0:
                    return "";
                // Number 11755 also serves GridStringId 1 and 21 in Options, so the editors and
                // the grid show the same text for those entries.
                case (StringId)1:
                    return SolutionCollection.InsertCommand(11755);
                case (StringId)2:
                    return SolutionCollection.InsertCommand(11768);
                case (StringId)3:
                    return SolutionCollection.InsertCommand(11803);
                case (StringId)4:
                    return SolutionCollection.InsertCommand(11826);
                case (StringId)5:
                    return SolutionCollection.InsertCommand(11857);
                case (StringId)8:
                    return SolutionCollection.InsertCommand(11888);
                case (StringId)9:
                    return SolutionCollection.InsertCommand(11897);
                // Ids 10 and 66 share 11916, and id 11 shares 11923 with 67, 70 and 73. Changing
                // either number changes every id that uses it.
                case (StringId)10:
                    return SolutionCollection.InsertCommand(11916);
                case (StringId)11:
                    return SolutionCollection.InsertCommand(11923);
                case (StringId)12:
                    return SolutionCollection.InsertCommand(11940);
                // Ids 13 and 58 both map to 11951.
                case (StringId)13:
                    return SolutionCollection.InsertCommand(11951);
                case (StringId)14:
                    return SolutionCollection.InsertCommand(11972);
                case (StringId)15:
                    return SolutionCollection.InsertCommand(12007);
                case (StringId)16:
                    return SolutionCollection.InsertCommand(12024);
                case (StringId)17:
                    return SolutionCollection.InsertCommand(12055);
                case (StringId)18:
                    return SolutionCollection.InsertCommand(12068);
                // Ids 19 and 27 both map to 12085.
                case (StringId)19:
                    return SolutionCollection.InsertCommand(12085);
                case (StringId)20:
                    return SolutionCollection.InsertCommand(12102);
                case (StringId)21:
                    return SolutionCollection.InsertCommand(12119);
                case (StringId)22:
                    return SolutionCollection.InsertCommand(12156);
                case (StringId)23:
                    return SolutionCollection.InsertCommand(12191);
                case (StringId)24:
                    return SolutionCollection.InsertCommand(12230);
                case (StringId)25:
                    return SolutionCollection.InsertCommand(12243);
                case (StringId)26:
                    return SolutionCollection.InsertCommand(12254);
                case (StringId)27:
                    return SolutionCollection.InsertCommand(12085);
                case (StringId)28:
                    return SolutionCollection.InsertCommand(12269);
                case (StringId)29:
                    return SolutionCollection.InsertCommand(12306);
                case (StringId)30:
                    return SolutionCollection.InsertCommand(12353);
                case (StringId)31:
                    return SolutionCollection.InsertCommand(12891);
                case (StringId)32:
                    return SolutionCollection.InsertCommand(13163);
                case (StringId)33:
                    return SolutionCollection.InsertCommand(13172);
                case (StringId)34:
                    return SolutionCollection.InsertCommand(13193);
                case (StringId)35:
                    return SolutionCollection.InsertCommand(13248);
                case (StringId)37:
                    return SolutionCollection.InsertCommand(13289);
                case (StringId)38:
                    return SolutionCollection.InsertCommand(13330);
                case (StringId)39:
                    return SolutionCollection.InsertCommand(13395);
                case (StringId)40:
                    return SolutionCollection.InsertCommand(13404);
                case (StringId)41:
                    return SolutionCollection.InsertCommand(13764);
                case (StringId)42:
                    return SolutionCollection.InsertCommand(13821);
                case (StringId)43:
                    return SolutionCollection.InsertCommand(13840);
                // Number 13901 is the same one Options uses for GridStringId 8.
                case (StringId)44:
                    return SolutionCollection.InsertCommand(13901);
                case (StringId)45:
                    return SolutionCollection.InsertCommand(13916);
                case (StringId)46:
                    return SolutionCollection.InsertCommand(13937);
                case (StringId)47:
                    return SolutionCollection.InsertCommand(13966);
                case (StringId)48:
                    return SolutionCollection.InsertCommand(13973);
                case (StringId)49:
                    return SolutionCollection.InsertCommand(13988);
                case (StringId)50:
                    return SolutionCollection.InsertCommand(13993);
                case (StringId)51:
                    return SolutionCollection.InsertCommand(13998);
                case (StringId)52:
                    return SolutionCollection.InsertCommand(14003);
                case (StringId)53:
                    return SolutionCollection.InsertCommand(14008);
                case (StringId)54:
                    return SolutionCollection.InsertCommand(14017);
                case (StringId)55:
                    return SolutionCollection.InsertCommand(14026);
                case (StringId)56:
                    return SolutionCollection.InsertCommand(14031);
                case (StringId)57:
                    return SolutionCollection.InsertCommand(14034);
                case (StringId)58:
                    return SolutionCollection.InsertCommand(11951);
                case (StringId)59:
                    return SolutionCollection.InsertCommand(14069);
                // The ids jump past 60, 61 and 63 to 65 here. Those ids are in the break list
                // below and keep the base text.
                case (StringId)62:
                    return SolutionCollection.InsertCommand(9857);
                case (StringId)66:
                    return SolutionCollection.InsertCommand(11916);
                case (StringId)67:
                    return SolutionCollection.InsertCommand(11923);
                case (StringId)68:
                    return SolutionCollection.InsertCommand(14090);
                case (StringId)69:
                    return SolutionCollection.InsertCommand(14097);
                case (StringId)70:
                    return SolutionCollection.InsertCommand(11923);
                case (StringId)71:
                    return SolutionCollection.InsertCommand(14104);
                case (StringId)72:
                    return SolutionCollection.InsertCommand(14121);
                case (StringId)73:
                    return SolutionCollection.InsertCommand(11923);
                case (StringId)74:
                    return SolutionCollection.InsertCommand(14136);
                case (StringId)75:
                    return SolutionCollection.InsertCommand(14151);
                case (StringId)76:
                    return SolutionCollection.InsertCommand(14164);
                case (StringId)77:
                    return SolutionCollection.InsertCommand(14181);
                case (StringId)78:
                    return SolutionCollection.InsertCommand(14200);
                case (StringId)86:
                    return SolutionCollection.InsertCommand(14233);
                case (StringId)87:
                    return SolutionCollection.InsertCommand(14262);
                case (StringId)88:
                    return SolutionCollection.InsertCommand(14275);
                // Number 14300 is also used for GridStringId 12 in Options.
                case (StringId)89:
                    return SolutionCollection.InsertCommand(14300);
                case (StringId)90:
                    return SolutionCollection.InsertCommand(14303);
                case (StringId)91:
                    return SolutionCollection.InsertCommand(14320);
                case (StringId)92:
                    return SolutionCollection.InsertCommand(14335);
                case (StringId)93:
                    return SolutionCollection.InsertCommand(14348);
                case (StringId)94:
                    return SolutionCollection.InsertCommand(14365);
                case (StringId)95:
                    return SolutionCollection.InsertCommand(14400);
                case (StringId)96:
                    return SolutionCollection.InsertCommand(14411);
                // Ids 97 and 98 are skipped here and fall to the base text through the break list.
                case (StringId)99:
                    return SolutionCollection.InsertCommand(14422);
                case (StringId)100:
                    return SolutionCollection.InsertCommand(14435);
                case (StringId)101:
                    return SolutionCollection.InsertCommand(14466);
                case (StringId)102:
                    return SolutionCollection.InsertCommand(14485);
                case (StringId)103:
                    return SolutionCollection.InsertCommand(14508);
                case (StringId)104:
                    return SolutionCollection.InsertCommand(14541);
                case (StringId)105:
                    return SolutionCollection.InsertCommand(14566);
                case (StringId)106:
                    return SolutionCollection.InsertCommand(14581);
                case (StringId)107:
                    return SolutionCollection.InsertCommand(14608);
                // Numbering jumps from 107 to 110 because 108 and 109 are in the break list.
                case (StringId)110:
                    return SolutionCollection.InsertCommand(14649);
                case (StringId)111:
                    return SolutionCollection.InsertCommand(14664);
                case (StringId)112:
                    return SolutionCollection.InsertCommand(14707);
                case (StringId)113:
                    return SolutionCollection.InsertCommand(14738);
                case (StringId)114:
                    return SolutionCollection.InsertCommand(14779);
                case (StringId)115:
                    return SolutionCollection.InsertCommand(14818);
                case (StringId)116:
                    return SolutionCollection.InsertCommand(14913);
                case (StringId)117:
                    return SolutionCollection.InsertCommand(14986);
                case (StringId)118:
                    return SolutionCollection.InsertCommand(14999);
                case (StringId)119:
                    return SolutionCollection.InsertCommand(15088);
                case (StringId)120:
                    return SolutionCollection.InsertCommand(15143);
                case (StringId)121:
                    return SolutionCollection.InsertCommand(15202);
                // These ids are named only to route them past the default branch, so they reach
                // the base text without the PathLayout comparison. Because a case label wins over
                // default, none of them can receive text 15261 even if PathLayout returns its
                // value. Removing one from the list would make it eligible for that comparison.
                case (StringId)6:
                case (StringId)7:
                case (StringId)36:
                case (StringId)60:
                case (StringId)61:
                case (StringId)63:
                case (StringId)64:
                case (StringId)65:
                case (StringId)79:
                case (StringId)80:
                case (StringId)81:
                case (StringId)82:
                case (StringId)83:
                case (StringId)84:
                case (StringId)85:
                case (StringId)97:
                case (StringId)98:
                case (StringId)108:
                case (StringId)109:
                    break;
                default:
                    // PathLayout.InsertCommand(11204) is called on every lookup of an id without
                    // its own case, and its result is compared with the id's integer value. On a
                    // match the id gets text 15261; otherwise it breaks to the base text. Ids that
                    // already have a case never reach this point, so a returned value of, say, 2
                    // changes nothing, because id 2 returns 11768 first.
                    if ((int)id == PathLayout.InsertCommand(11204))
                        return SolutionCollection.InsertCommand(15261);
                    break;
            }

            // The shared fallback for every id that was not translated: the base text.
            return base.GetLocalizedString(id);
        }
    }
}
