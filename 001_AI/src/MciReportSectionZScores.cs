/*
 * Fills the bracketed placeholders of the Z-score report section with numbers taken from fourteen
 * comparison groups. The constructor first hands its arguments to the base section. For each group
 * it then looks the group up by name in the "MCI" category of _aiGroupsDB_Mci, passes it _mciScore
 * through SetMciZScores, and copies nine means, nine standard deviations and nine Z scores into
 * _tableValues under placeholder keys. The first group also supplies a sentence value: the size of
 * its first Z score plus the word "above" or "below". After every group has been read, one loop
 * formats each stored number and has _mciRtfParser replace the matching placeholder. All of this
 * runs during construction, and the class declares no method besides the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Shared;

namespace AI
{
    /// <summary>
    /// This class represents the Z scores section of the MciReport.
    /// </summary>
    class MciReportSectionZScores : MciReportSection
    {
        // Table I
        private const string P_T_G_Z_abs = "[P_T_G_Z_abs]";
        private const string P_T_G_Z_abs_AboveBelow = "[P_T_G_Z_abs_AboveBelow]";

        /// <summary>
        /// Every table uses the same nine row segments, in the order G, N, VS, VM, P, M, I, AC, AA,
        /// each with three suffixes. The constructor fills _M from Means, _S from StdDevs and _Z
        /// from ZScores, all at one shared index. The rows run from index 0 for G to index 8 for
        /// AA. So G_M, G_S and G_Z all come from element 0 of their arrays, and AA_M, AA_S and AA_Z
        /// come from element 8.
        /// </summary>
        private const string P_T_G_M = "[P_T_G_M]";
        private const string P_T_G_S = "[P_T_G_S]";
        /// <summary>
        /// The closing bracket keeps each token apart from the others. For example, "[P_T_G_Z]" is
        /// not contained in "[P_T_G_Z_abs]", because after "Z" one has "]" and the other has "_".
        /// No placeholder text is contained in another, so a text search for one token cannot land
        /// inside a different token.
        /// </summary>
        private const string P_T_G_Z = "[P_T_G_Z]";

        private const string P_T_N_M = "[P_T_N_M]";
        private const string P_T_N_S = "[P_T_N_S]";
        /// <summary>
        /// The N row follows the same pattern as the G row above it. P_T_N_M, P_T_N_S and P_T_N_Z
        /// take Means[1], StdDevs[1] and ZScores[1] of the first looked-up group. A row is only
        /// filled if all three of its constants get an Add in the constructor.
        /// </summary>
        private const string P_T_N_Z = "[P_T_N_Z]";

        private const string P_T_VS_M = "[P_T_VS_M]";
        private const string P_T_VS_S = "[P_T_VS_S]";
        private const string P_T_VS_Z = "[P_T_VS_Z]";

        private const string P_T_VM_M = "[P_T_VM_M]";
        private const string P_T_VM_S = "[P_T_VM_S]";
        private const string P_T_VM_Z = "[P_T_VM_Z]";

        private const string P_T_P_M = "[P_T_P_M]";
        private const string P_T_P_S = "[P_T_P_S]";
        private const string P_T_P_Z = "[P_T_P_Z]";

        private const string P_T_M_M = "[P_T_M_M]";
        private const string P_T_M_S = "[P_T_M_S]";
        /// <summary>
        /// Within a table, only the row segment separates keys, and the M row is distinct from the
        /// table's M-prefixed segments such as MP. The whole bracketed string is the identity, not
        /// its parts. For example, "[P_T_M_M]" and "[P_MP_G_M]" are different keys even though both
        /// contain "M".
        /// </summary>
        private const string P_T_M_Z = "[P_T_M_Z]";

        private const string P_T_I_M = "[P_T_I_M]";
        private const string P_T_I_S = "[P_T_I_S]";
        private const string P_T_I_Z = "[P_T_I_Z]";

        private const string P_T_AC_M = "[P_T_AC_M]";
        private const string P_T_AC_S = "[P_T_AC_S]";
        private const string P_T_AC_Z = "[P_T_AC_Z]";

        private const string P_T_AA_M = "[P_T_AA_M]";
        private const string P_T_AA_S = "[P_T_AA_S]";
        private const string P_T_AA_Z = "[P_T_AA_Z]";

        // Table II
        private const string P_NM_G_M = "[P_NM_G_M]";
        /// <summary>
        /// Tables II through VII keep the P_ prefix and are filled from the second through seventh
        /// group lookups. Tables VIII through XIV use the F_ prefix and are filled from the last
        /// seven lookups. The prefix together with the table segment (T, NM, NW, DW, DM, MP, WP,
        /// MF, WF) is what keeps one table's keys apart from another's. If two tables were given
        /// the same pair, their Adds would collide in _tableValues.
        /// </summary>
        private const string P_NM_G_S = "[P_NM_G_S]";
        private const string P_NM_G_Z = "[P_NM_G_Z]";

        private const string P_NM_N_M = "[P_NM_N_M]";
        private const string P_NM_N_S = "[P_NM_N_S]";
        private const string P_NM_N_Z = "[P_NM_N_Z]";

        private const string P_NM_VS_M = "[P_NM_VS_M]";
        private const string P_NM_VS_S = "[P_NM_VS_S]";
        private const string P_NM_VS_Z = "[P_NM_VS_Z]";

        private const string P_NM_VM_M = "[P_NM_VM_M]";
        private const string P_NM_VM_S = "[P_NM_VM_S]";
        private const string P_NM_VM_Z = "[P_NM_VM_Z]";

        private const string P_NM_P_M = "[P_NM_P_M]";
        private const string P_NM_P_S = "[P_NM_P_S]";
        private const string P_NM_P_Z = "[P_NM_P_Z]";

        private const string P_NM_M_M = "[P_NM_M_M]";
        private const string P_NM_M_S = "[P_NM_M_S]";
        private const string P_NM_M_Z = "[P_NM_M_Z]";

        private const string P_NM_I_M = "[P_NM_I_M]";
        private const string P_NM_I_S = "[P_NM_I_S]";
        private const string P_NM_I_Z = "[P_NM_I_Z]";

        private const string P_NM_AC_M = "[P_NM_AC_M]";
        private const string P_NM_AC_S = "[P_NM_AC_S]";
        private const string P_NM_AC_Z = "[P_NM_AC_Z]";

        private const string P_NM_AA_M = "[P_NM_AA_M]";
        private const string P_NM_AA_S = "[P_NM_AA_S]";
        private const string P_NM_AA_Z = "[P_NM_AA_Z]";

        // Table III
        private const string P_NW_G_M = "[P_NW_G_M]";
        /// <summary>
        /// Table III has the same 27-key shape as Table II and differs only in its segment. The
        /// constructor fills it from the third lookup.
        /// </summary>
        private const string P_NW_G_S = "[P_NW_G_S]";
        private const string P_NW_G_Z = "[P_NW_G_Z]";

        private const string P_NW_N_M = "[P_NW_N_M]";
        private const string P_NW_N_S = "[P_NW_N_S]";
        private const string P_NW_N_Z = "[P_NW_N_Z]";

        private const string P_NW_VS_M = "[P_NW_VS_M]";
        private const string P_NW_VS_S = "[P_NW_VS_S]";
        private const string P_NW_VS_Z = "[P_NW_VS_Z]";

        private const string P_NW_VM_M = "[P_NW_VM_M]";
        private const string P_NW_VM_S = "[P_NW_VM_S]";
        private const string P_NW_VM_Z = "[P_NW_VM_Z]";

        private const string P_NW_P_M = "[P_NW_P_M]";
        private const string P_NW_P_S = "[P_NW_P_S]";
        private const string P_NW_P_Z = "[P_NW_P_Z]";

        private const string P_NW_M_M = "[P_NW_M_M]";
        private const string P_NW_M_S = "[P_NW_M_S]";
        private const string P_NW_M_Z = "[P_NW_M_Z]";

        private const string P_NW_I_M = "[P_NW_I_M]";
        private const string P_NW_I_S = "[P_NW_I_S]";
        private const string P_NW_I_Z = "[P_NW_I_Z]";

        private const string P_NW_AC_M = "[P_NW_AC_M]";
        private const string P_NW_AC_S = "[P_NW_AC_S]";
        private const string P_NW_AC_Z = "[P_NW_AC_Z]";

        private const string P_NW_AA_M = "[P_NW_AA_M]";
        private const string P_NW_AA_S = "[P_NW_AA_S]";
        private const string P_NW_AA_Z = "[P_NW_AA_Z]";

        // Table IV
        private const string P_DW_G_M = "[P_DW_G_M]";
        /// <summary>
        /// Table IV keys are filled from the fourth lookup. As in every table, the S keys are
        /// placed between the M and Z keys to match the column order used in the constructor.
        /// </summary>
        private const string P_DW_G_S = "[P_DW_G_S]";
        private const string P_DW_G_Z = "[P_DW_G_Z]";

        private const string P_DW_N_M = "[P_DW_N_M]";
        private const string P_DW_N_S = "[P_DW_N_S]";
        private const string P_DW_N_Z = "[P_DW_N_Z]";

        private const string P_DW_VS_M = "[P_DW_VS_M]";
        private const string P_DW_VS_S = "[P_DW_VS_S]";
        private const string P_DW_VS_Z = "[P_DW_VS_Z]";

        private const string P_DW_VM_M = "[P_DW_VM_M]";
        private const string P_DW_VM_S = "[P_DW_VM_S]";
        private const string P_DW_VM_Z = "[P_DW_VM_Z]";

        private const string P_DW_P_M = "[P_DW_P_M]";
        private const string P_DW_P_S = "[P_DW_P_S]";
        private const string P_DW_P_Z = "[P_DW_P_Z]";

        private const string P_DW_M_M = "[P_DW_M_M]";
        private const string P_DW_M_S = "[P_DW_M_S]";
        private const string P_DW_M_Z = "[P_DW_M_Z]";

        private const string P_DW_I_M = "[P_DW_I_M]";
        private const string P_DW_I_S = "[P_DW_I_S]";
        private const string P_DW_I_Z = "[P_DW_I_Z]";

        private const string P_DW_AC_M = "[P_DW_AC_M]";
        private const string P_DW_AC_S = "[P_DW_AC_S]";
        private const string P_DW_AC_Z = "[P_DW_AC_Z]";

        private const string P_DW_AA_M = "[P_DW_AA_M]";
        private const string P_DW_AA_S = "[P_DW_AA_S]";
        private const string P_DW_AA_Z = "[P_DW_AA_Z]";

        // Table V
        private const string P_DM_G_M = "[P_DM_G_M]";
        /// <summary>
        /// Table V keys are filled from the fifth lookup, using indexes 0 through 8 of each of the
        /// three arrays.
        /// </summary>
        private const string P_DM_G_S = "[P_DM_G_S]";
        private const string P_DM_G_Z = "[P_DM_G_Z]";

        private const string P_DM_N_M = "[P_DM_N_M]";
        private const string P_DM_N_S = "[P_DM_N_S]";
        private const string P_DM_N_Z = "[P_DM_N_Z]";

        private const string P_DM_VS_M = "[P_DM_VS_M]";
        private const string P_DM_VS_S = "[P_DM_VS_S]";
        private const string P_DM_VS_Z = "[P_DM_VS_Z]";

        private const string P_DM_VM_M = "[P_DM_VM_M]";
        private const string P_DM_VM_S = "[P_DM_VM_S]";
        private const string P_DM_VM_Z = "[P_DM_VM_Z]";

        private const string P_DM_P_M = "[P_DM_P_M]";
        private const string P_DM_P_S = "[P_DM_P_S]";
        private const string P_DM_P_Z = "[P_DM_P_Z]";

        private const string P_DM_M_M = "[P_DM_M_M]";
        private const string P_DM_M_S = "[P_DM_M_S]";
        private const string P_DM_M_Z = "[P_DM_M_Z]";

        private const string P_DM_I_M = "[P_DM_I_M]";
        private const string P_DM_I_S = "[P_DM_I_S]";
        private const string P_DM_I_Z = "[P_DM_I_Z]";

        private const string P_DM_AC_M = "[P_DM_AC_M]";
        private const string P_DM_AC_S = "[P_DM_AC_S]";
        private const string P_DM_AC_Z = "[P_DM_AC_Z]";

        private const string P_DM_AA_M = "[P_DM_AA_M]";
        private const string P_DM_AA_S = "[P_DM_AA_S]";
        private const string P_DM_AA_Z = "[P_DM_AA_Z]";

        // Table VI
        private const string P_MP_G_M = "[P_MP_G_M]";
        /// <summary>
        /// Table VI keys are filled from the sixth lookup, which the constructor calls gsm553.
        /// </summary>
        private const string P_MP_G_S = "[P_MP_G_S]";
        private const string P_MP_G_Z = "[P_MP_G_Z]";

        private const string P_MP_N_M = "[P_MP_N_M]";
        private const string P_MP_N_S = "[P_MP_N_S]";
        private const string P_MP_N_Z = "[P_MP_N_Z]";

        private const string P_MP_VS_M = "[P_MP_VS_M]";
        private const string P_MP_VS_S = "[P_MP_VS_S]";
        private const string P_MP_VS_Z = "[P_MP_VS_Z]";

        private const string P_MP_VM_M = "[P_MP_VM_M]";
        private const string P_MP_VM_S = "[P_MP_VM_S]";
        private const string P_MP_VM_Z = "[P_MP_VM_Z]";

        private const string P_MP_P_M = "[P_MP_P_M]";
        private const string P_MP_P_S = "[P_MP_P_S]";
        private const string P_MP_P_Z = "[P_MP_P_Z]";

        private const string P_MP_M_M = "[P_MP_M_M]";
        private const string P_MP_M_S = "[P_MP_M_S]";
        private const string P_MP_M_Z = "[P_MP_M_Z]";

        private const string P_MP_I_M = "[P_MP_I_M]";
        private const string P_MP_I_S = "[P_MP_I_S]";
        private const string P_MP_I_Z = "[P_MP_I_Z]";

        private const string P_MP_AC_M = "[P_MP_AC_M]";
        private const string P_MP_AC_S = "[P_MP_AC_S]";
        private const string P_MP_AC_Z = "[P_MP_AC_Z]";

        private const string P_MP_AA_M = "[P_MP_AA_M]";
        private const string P_MP_AA_S = "[P_MP_AA_S]";
        private const string P_MP_AA_Z = "[P_MP_AA_Z]";

        // Table VII
        private const string P_WP_G_M = "[P_WP_G_M]";
        /// <summary>
        /// Table VII is the last P_ table. Its keys are filled from the seventh lookup, gsw362.
        /// </summary>
        private const string P_WP_G_S = "[P_WP_G_S]";
        private const string P_WP_G_Z = "[P_WP_G_Z]";

        private const string P_WP_N_M = "[P_WP_N_M]";
        private const string P_WP_N_S = "[P_WP_N_S]";
        private const string P_WP_N_Z = "[P_WP_N_Z]";

        private const string P_WP_VS_M = "[P_WP_VS_M]";
        private const string P_WP_VS_S = "[P_WP_VS_S]";
        private const string P_WP_VS_Z = "[P_WP_VS_Z]";

        private const string P_WP_VM_M = "[P_WP_VM_M]";
        private const string P_WP_VM_S = "[P_WP_VM_S]";
        private const string P_WP_VM_Z = "[P_WP_VM_Z]";

        private const string P_WP_P_M = "[P_WP_P_M]";
        private const string P_WP_P_S = "[P_WP_P_S]";
        private const string P_WP_P_Z = "[P_WP_P_Z]";

        private const string P_WP_M_M = "[P_WP_M_M]";
        private const string P_WP_M_S = "[P_WP_M_S]";
        private const string P_WP_M_Z = "[P_WP_M_Z]";

        private const string P_WP_I_M = "[P_WP_I_M]";
        private const string P_WP_I_S = "[P_WP_I_S]";
        private const string P_WP_I_Z = "[P_WP_I_Z]";

        private const string P_WP_AC_M = "[P_WP_AC_M]";
        private const string P_WP_AC_S = "[P_WP_AC_S]";
        private const string P_WP_AC_Z = "[P_WP_AC_Z]";

        private const string P_WP_AA_M = "[P_WP_AA_M]";
        private const string P_WP_AA_S = "[P_WP_AA_S]";
        private const string P_WP_AA_Z = "[P_WP_AA_Z]";

        // Table VIII
        private const string F_T_G_M = "[F_T_G_M]";
        /// <summary>
        /// Table VIII opens the F_ half. Its keys mirror Table I's G through AA rows, but there is
        /// no _abs or _AboveBelow pair, so every F_ token is filled only by the shared loop at the
        /// end of the constructor.
        /// </summary>
        private const string F_T_G_S = "[F_T_G_S]";
        private const string F_T_G_Z = "[F_T_G_Z]";

        private const string F_T_N_M = "[F_T_N_M]";
        private const string F_T_N_S = "[F_T_N_S]";
        private const string F_T_N_Z = "[F_T_N_Z]";

        private const string F_T_VS_M = "[F_T_VS_M]";
        private const string F_T_VS_S = "[F_T_VS_S]";
        private const string F_T_VS_Z = "[F_T_VS_Z]";

        private const string F_T_VM_M = "[F_T_VM_M]";
        private const string F_T_VM_S = "[F_T_VM_S]";
        private const string F_T_VM_Z = "[F_T_VM_Z]";

        private const string F_T_P_M = "[F_T_P_M]";
        private const string F_T_P_S = "[F_T_P_S]";
        private const string F_T_P_Z = "[F_T_P_Z]";

        private const string F_T_M_M = "[F_T_M_M]";
        private const string F_T_M_S = "[F_T_M_S]";
        private const string F_T_M_Z = "[F_T_M_Z]";

        private const string F_T_I_M = "[F_T_I_M]";
        private const string F_T_I_S = "[F_T_I_S]";
        private const string F_T_I_Z = "[F_T_I_Z]";

        private const string F_T_AC_M = "[F_T_AC_M]";
        private const string F_T_AC_S = "[F_T_AC_S]";
        private const string F_T_AC_Z = "[F_T_AC_Z]";

        private const string F_T_AA_M = "[F_T_AA_M]";
        private const string F_T_AA_S = "[F_T_AA_S]";
        private const string F_T_AA_Z = "[F_T_AA_Z]";

        // Table IX
        private const string F_NM_G_M = "[F_NM_G_M]";
        /// <summary>
        /// Table IX keys are filled from the lookup stored in gsm17.
        /// </summary>
        private const string F_NM_G_S = "[F_NM_G_S]";
        private const string F_NM_G_Z = "[F_NM_G_Z]";

        private const string F_NM_N_M = "[F_NM_N_M]";
        private const string F_NM_N_S = "[F_NM_N_S]";
        private const string F_NM_N_Z = "[F_NM_N_Z]";

        private const string F_NM_VS_M = "[F_NM_VS_M]";
        private const string F_NM_VS_S = "[F_NM_VS_S]";
        private const string F_NM_VS_Z = "[F_NM_VS_Z]";

        private const string F_NM_VM_M = "[F_NM_VM_M]";
        private const string F_NM_VM_S = "[F_NM_VM_S]";
        private const string F_NM_VM_Z = "[F_NM_VM_Z]";

        private const string F_NM_P_M = "[F_NM_P_M]";
        private const string F_NM_P_S = "[F_NM_P_S]";
        private const string F_NM_P_Z = "[F_NM_P_Z]";

        private const string F_NM_M_M = "[F_NM_M_M]";
        private const string F_NM_M_S = "[F_NM_M_S]";
        private const string F_NM_M_Z = "[F_NM_M_Z]";

        private const string F_NM_I_M = "[F_NM_I_M]";
        private const string F_NM_I_S = "[F_NM_I_S]";
        private const string F_NM_I_Z = "[F_NM_I_Z]";

        private const string F_NM_AC_M = "[F_NM_AC_M]";
        private const string F_NM_AC_S = "[F_NM_AC_S]";
        private const string F_NM_AC_Z = "[F_NM_AC_Z]";

        private const string F_NM_AA_M = "[F_NM_AA_M]";
        private const string F_NM_AA_S = "[F_NM_AA_S]";
        private const string F_NM_AA_Z = "[F_NM_AA_Z]";

        // Table X
        private const string F_NW_G_M = "[F_NW_G_M]";
        /// <summary>
        /// Table X keys are filled from the lookup stored in gsw17. Its segment NW differs from
        /// Table IX's NM only by the middle letter, so take care when editing either group.
        /// </summary>
        private const string F_NW_G_S = "[F_NW_G_S]";
        private const string F_NW_G_Z = "[F_NW_G_Z]";

        private const string F_NW_N_M = "[F_NW_N_M]";
        private const string F_NW_N_S = "[F_NW_N_S]";
        private const string F_NW_N_Z = "[F_NW_N_Z]";

        private const string F_NW_VS_M = "[F_NW_VS_M]";
        private const string F_NW_VS_S = "[F_NW_VS_S]";
        private const string F_NW_VS_Z = "[F_NW_VS_Z]";

        private const string F_NW_VM_M = "[F_NW_VM_M]";
        private const string F_NW_VM_S = "[F_NW_VM_S]";
        private const string F_NW_VM_Z = "[F_NW_VM_Z]";

        private const string F_NW_P_M = "[F_NW_P_M]";
        private const string F_NW_P_S = "[F_NW_P_S]";
        private const string F_NW_P_Z = "[F_NW_P_Z]";

        private const string F_NW_M_M = "[F_NW_M_M]";
        private const string F_NW_M_S = "[F_NW_M_S]";
        private const string F_NW_M_Z = "[F_NW_M_Z]";

        private const string F_NW_I_M = "[F_NW_I_M]";
        private const string F_NW_I_S = "[F_NW_I_S]";
        private const string F_NW_I_Z = "[F_NW_I_Z]";

        private const string F_NW_AC_M = "[F_NW_AC_M]";
        private const string F_NW_AC_S = "[F_NW_AC_S]";
        private const string F_NW_AC_Z = "[F_NW_AC_Z]";

        private const string F_NW_AA_M = "[F_NW_AA_M]";
        private const string F_NW_AA_S = "[F_NW_AA_S]";
        private const string F_NW_AA_Z = "[F_NW_AA_Z]";

        // Table XI
        private const string F_DW_G_M = "[F_DW_G_M]";
        /// <summary>
        /// Table XI keys are filled from gsd26.
        /// </summary>
        private const string F_DW_G_S = "[F_DW_G_S]";
        private const string F_DW_G_Z = "[F_DW_G_Z]";

        private const string F_DW_N_M = "[F_DW_N_M]";
        private const string F_DW_N_S = "[F_DW_N_S]";
        private const string F_DW_N_Z = "[F_DW_N_Z]";

        private const string F_DW_VS_M = "[F_DW_VS_M]";
        private const string F_DW_VS_S = "[F_DW_VS_S]";
        private const string F_DW_VS_Z = "[F_DW_VS_Z]";

        private const string F_DW_VM_M = "[F_DW_VM_M]";
        private const string F_DW_VM_S = "[F_DW_VM_S]";
        private const string F_DW_VM_Z = "[F_DW_VM_Z]";

        private const string F_DW_P_M = "[F_DW_P_M]";
        private const string F_DW_P_S = "[F_DW_P_S]";
        private const string F_DW_P_Z = "[F_DW_P_Z]";

        private const string F_DW_M_M = "[F_DW_M_M]";
        private const string F_DW_M_S = "[F_DW_M_S]";
        private const string F_DW_M_Z = "[F_DW_M_Z]";

        private const string F_DW_I_M = "[F_DW_I_M]";
        private const string F_DW_I_S = "[F_DW_I_S]";
        private const string F_DW_I_Z = "[F_DW_I_Z]";

        private const string F_DW_AC_M = "[F_DW_AC_M]";
        private const string F_DW_AC_S = "[F_DW_AC_S]";
        private const string F_DW_AC_Z = "[F_DW_AC_Z]";

        private const string F_DW_AA_M = "[F_DW_AA_M]";
        private const string F_DW_AA_S = "[F_DW_AA_S]";
        private const string F_DW_AA_Z = "[F_DW_AA_Z]";

        // Table XII
        private const string F_DM_G_M = "[F_DM_G_M]";
        /// <summary>
        /// Table XII keys are filled from gsm16.
        /// </summary>
        private const string F_DM_G_S = "[F_DM_G_S]";
        private const string F_DM_G_Z = "[F_DM_G_Z]";

        private const string F_DM_N_M = "[F_DM_N_M]";
        private const string F_DM_N_S = "[F_DM_N_S]";
        private const string F_DM_N_Z = "[F_DM_N_Z]";

        private const string F_DM_VS_M = "[F_DM_VS_M]";
        private const string F_DM_VS_S = "[F_DM_VS_S]";
        private const string F_DM_VS_Z = "[F_DM_VS_Z]";

        private const string F_DM_VM_M = "[F_DM_VM_M]";
        private const string F_DM_VM_S = "[F_DM_VM_S]";
        private const string F_DM_VM_Z = "[F_DM_VM_Z]";

        private const string F_DM_P_M = "[F_DM_P_M]";
        private const string F_DM_P_S = "[F_DM_P_S]";
        private const string F_DM_P_Z = "[F_DM_P_Z]";

        private const string F_DM_M_M = "[F_DM_M_M]";
        private const string F_DM_M_S = "[F_DM_M_S]";
        private const string F_DM_M_Z = "[F_DM_M_Z]";

        private const string F_DM_I_M = "[F_DM_I_M]";
        private const string F_DM_I_S = "[F_DM_I_S]";
        private const string F_DM_I_Z = "[F_DM_I_Z]";

        private const string F_DM_AC_M = "[F_DM_AC_M]";
        private const string F_DM_AC_S = "[F_DM_AC_S]";
        private const string F_DM_AC_Z = "[F_DM_AC_Z]";

        private const string F_DM_AA_M = "[F_DM_AA_M]";
        private const string F_DM_AA_S = "[F_DM_AA_S]";
        private const string F_DM_AA_Z = "[F_DM_AA_Z]";

        // Table XIII
        private const string F_MF_G_M = "[F_MF_G_M]";
        /// <summary>
        /// Table XIII keys are filled from gsm275.
        /// </summary>
        private const string F_MF_G_S = "[F_MF_G_S]";
        private const string F_MF_G_Z = "[F_MF_G_Z]";

        private const string F_MF_N_M = "[F_MF_N_M]";
        private const string F_MF_N_S = "[F_MF_N_S]";
        private const string F_MF_N_Z = "[F_MF_N_Z]";

        private const string F_MF_VS_M = "[F_MF_VS_M]";
        private const string F_MF_VS_S = "[F_MF_VS_S]";
        private const string F_MF_VS_Z = "[F_MF_VS_Z]";

        private const string F_MF_VM_M = "[F_MF_VM_M]";
        private const string F_MF_VM_S = "[F_MF_VM_S]";
        private const string F_MF_VM_Z = "[F_MF_VM_Z]";

        private const string F_MF_P_M = "[F_MF_P_M]";
        private const string F_MF_P_S = "[F_MF_P_S]";
        private const string F_MF_P_Z = "[F_MF_P_Z]";

        private const string F_MF_M_M = "[F_MF_M_M]";
        private const string F_MF_M_S = "[F_MF_M_S]";
        private const string F_MF_M_Z = "[F_MF_M_Z]";

        private const string F_MF_I_M = "[F_MF_I_M]";
        private const string F_MF_I_S = "[F_MF_I_S]";
        private const string F_MF_I_Z = "[F_MF_I_Z]";

        private const string F_MF_AC_M = "[F_MF_AC_M]";
        private const string F_MF_AC_S = "[F_MF_AC_S]";
        private const string F_MF_AC_Z = "[F_MF_AC_Z]";

        private const string F_MF_AA_M = "[F_MF_AA_M]";
        private const string F_MF_AA_S = "[F_MF_AA_S]";
        private const string F_MF_AA_Z = "[F_MF_AA_Z]";

        // Table XIV
        private const string F_WF_G_M = "[F_WF_G_M]";
        /// <summary>
        /// Table XIV is the final table, filled from gsw136. It is the last group handled before
        /// the replacement loop runs.
        /// </summary>
        private const string F_WF_G_S = "[F_WF_G_S]";
        private const string F_WF_G_Z = "[F_WF_G_Z]";

        private const string F_WF_N_M = "[F_WF_N_M]";
        private const string F_WF_N_S = "[F_WF_N_S]";
        private const string F_WF_N_Z = "[F_WF_N_Z]";

        private const string F_WF_VS_M = "[F_WF_VS_M]";
        private const string F_WF_VS_S = "[F_WF_VS_S]";
        private const string F_WF_VS_Z = "[F_WF_VS_Z]";

        private const string F_WF_VM_M = "[F_WF_VM_M]";
        private const string F_WF_VM_S = "[F_WF_VM_S]";
        private const string F_WF_VM_Z = "[F_WF_VM_Z]";

        private const string F_WF_P_M = "[F_WF_P_M]";
        private const string F_WF_P_S = "[F_WF_P_S]";
        private const string F_WF_P_Z = "[F_WF_P_Z]";

        private const string F_WF_M_M = "[F_WF_M_M]";
        private const string F_WF_M_S = "[F_WF_M_S]";
        private const string F_WF_M_Z = "[F_WF_M_Z]";

        private const string F_WF_I_M = "[F_WF_I_M]";
        private const string F_WF_I_S = "[F_WF_I_S]";
        private const string F_WF_I_Z = "[F_WF_I_Z]";

        private const string F_WF_AC_M = "[F_WF_AC_M]";
        private const string F_WF_AC_S = "[F_WF_AC_S]";
        private const string F_WF_AC_Z = "[F_WF_AC_Z]";

        private const string F_WF_AA_M = "[F_WF_AA_M]";
        private const string F_WF_AA_S = "[F_WF_AA_S]";
        private const string F_WF_AA_Z = "[F_WF_AA_Z]";

        /// <summary>
        /// Maps each placeholder to the raw double that will replace it; numbers are stored
        /// unformatted and only become text in the final loop. The field initializer runs before
        /// the base constructor, so the dictionary exists before any constructor body code.
        /// Dictionary.Add throws ArgumentException on a repeated key, so each placeholder can be
        /// added only once. After fourteen groups of 27 values, it holds 378 entries.
        /// </summary>
        private Dictionary<string, double> _tableValues = new Dictionary<string, double>();

        /// <summary>
        /// Constructor.
        /// </summary>
        public MciReportSectionZScores(MciReport mciReport,
            MciScore mciScore,
            String title,
            String sectionIdentifier,
            int index,
            CheckBox checkBox)
            : base(mciReport, mciScore, title, sectionIdentifier, index, checkBox)
        {
            // The explicit cast throws InvalidCastException if the returned group is of another
            // type. If the lookup yields null, the cast lets null through and the next call throws
            // NullReferenceException. Either failure aborts construction of the section. The
            // category and group name strings are passed exactly as written, so any change to
            // their text changes which group is asked for.
            CompGroupMci gs21x5 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "21 severe TBI, mean GCS 5, abnormal CT scan, 12 years education, pass WMT (Dr. Halvorsen)");
            // The score is handed to the group before any of that group's arrays are read. The
            // sentence value and all 27 table values for this group are read after this call.
            // Every later group follows the same order, so keep the reads below the SetMciZScores
            // call when moving code.
            gs21x5.SetMciZScores(_mciScore);
            // The sentence value uses only the size of the first Z score; the sign is expressed by
            // the word chosen next. For example, a ZScores[0] of -1.26 sends 1.26 to
            // Util.To1DecimalPoint and selects "below", while 0.4 sends 0.4 and selects "above".
            // The signed value itself is stored again under P_T_G_Z for the table.
            _mciRtfParser.ReplaceIdentifiersWithText(P_T_G_Z_abs, Util.To1DecimalPoint(Math.Abs(gs21x5.ZScores[0])), new Font("Times New Roman", 11.0f), MciRtfParser.DEFAULT_COLOR);
            // Zero counts as "above" because the test is >= 0.0 rather than > 0.0. A NaN Z score
            // fails the comparison and produces "below", and Math.Abs leaves NaN unchanged.
            if (gs21x5.ZScores[0] >= 0.0)
            {
                // Uses the same Times New Roman 11-point font and default color as the numeric
                // replacements, so the word matches the surrounding numbers.
                _mciRtfParser.ReplaceIdentifiersWithText(P_T_G_Z_abs_AboveBelow, "above", new Font("Times New Roman", 11.0f), MciRtfParser.DEFAULT_COLOR);
            }
            else
            {
                // Reached for every negative value and for NaN. There is no separate wording for
                // values near zero.
                _mciRtfParser.ReplaceIdentifiersWithText(P_T_G_Z_abs_AboveBelow, "below", new Font("Times New Roman", 11.0f), MciRtfParser.DEFAULT_COLOR);
            }
            // Means for Table I. Index 0 goes to G and index 8 to AA, so each array must hold at
            // least nine entries; a shorter array would make one of these reads fail and abort
            // construction. Adding a tenth row would need a new constant, a new Add here and
            // matching Adds in the StdDevs and ZScores blocks.
            _tableValues.Add(P_T_G_M, gs21x5.Means[0]);
            _tableValues.Add(P_T_N_M, gs21x5.Means[1]);
            _tableValues.Add(P_T_VS_M, gs21x5.Means[2]);
            _tableValues.Add(P_T_VM_M, gs21x5.Means[3]);
            _tableValues.Add(P_T_P_M, gs21x5.Means[4]);
            _tableValues.Add(P_T_M_M, gs21x5.Means[5]);
            _tableValues.Add(P_T_I_M, gs21x5.Means[6]);
            _tableValues.Add(P_T_AC_M, gs21x5.Means[7]);
            _tableValues.Add(P_T_AA_M, gs21x5.Means[8]);

            // Standard deviations use the same index for each row as the means, so P_T_VS_S pairs
            // with P_T_VS_M through index 2. Keeping the indexes aligned across the three blocks
            // is what keeps each table row coherent.
            _tableValues.Add(P_T_G_S, gs21x5.StdDevs[0]);
            _tableValues.Add(P_T_N_S, gs21x5.StdDevs[1]);
            _tableValues.Add(P_T_VS_S, gs21x5.StdDevs[2]);
            _tableValues.Add(P_T_VM_S, gs21x5.StdDevs[3]);
            _tableValues.Add(P_T_P_S, gs21x5.StdDevs[4]);
            _tableValues.Add(P_T_M_S, gs21x5.StdDevs[5]);
            _tableValues.Add(P_T_I_S, gs21x5.StdDevs[6]);
            _tableValues.Add(P_T_AC_S, gs21x5.StdDevs[7]);
            _tableValues.Add(P_T_AA_S, gs21x5.StdDevs[8]);

            // Z scores are stored signed, unlike the magnitude written into the sentence. P_T_G_Z
            // takes the same ZScores[0] element that the sentence used, so the two places show one
            // value, once with its sign and once without.
            _tableValues.Add(P_T_G_Z, gs21x5.ZScores[0]);
            _tableValues.Add(P_T_N_Z, gs21x5.ZScores[1]);
            _tableValues.Add(P_T_VS_Z, gs21x5.ZScores[2]);
            _tableValues.Add(P_T_VM_Z, gs21x5.ZScores[3]);
            _tableValues.Add(P_T_P_Z, gs21x5.ZScores[4]);
            _tableValues.Add(P_T_M_Z, gs21x5.ZScores[5]);
            _tableValues.Add(P_T_I_Z, gs21x5.ZScores[6]);
            _tableValues.Add(P_T_AC_Z, gs21x5.ZScores[7]);
            _tableValues.Add(P_T_AA_Z, gs21x5.ZScores[8]);


            // The second group follows the pattern used for every remaining group: look up by
            // name, call SetMciZScores with the shared _mciScore, then make 27 Adds. Each group is
            // a separate local, and only _mciScore and _tableValues are shared between groups.
            CompGroupMci gsm54 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "54 men, neurological diseases, passed WMT (Dr. Halvorsen)");
            gsm54.SetMciZScores(_mciScore);
            // Means[0] through Means[8] of this group fill the NM rows of Table II in G-to-AA
            // order.
            _tableValues.Add(P_NM_G_M, gsm54.Means[0]);
            _tableValues.Add(P_NM_N_M, gsm54.Means[1]);
            _tableValues.Add(P_NM_VS_M, gsm54.Means[2]);
            _tableValues.Add(P_NM_VM_M, gsm54.Means[3]);
            _tableValues.Add(P_NM_P_M, gsm54.Means[4]);
            _tableValues.Add(P_NM_M_M, gsm54.Means[5]);
            _tableValues.Add(P_NM_I_M, gsm54.Means[6]);
            _tableValues.Add(P_NM_AC_M, gsm54.Means[7]);
            _tableValues.Add(P_NM_AA_M, gsm54.Means[8]);

            // A zero standard deviation is stored like any other value. Nothing in this
            // constructor checks or adjusts the numbers before they are formatted.
            _tableValues.Add(P_NM_G_S, gsm54.StdDevs[0]);
            _tableValues.Add(P_NM_N_S, gsm54.StdDevs[1]);
            _tableValues.Add(P_NM_VS_S, gsm54.StdDevs[2]);
            _tableValues.Add(P_NM_VM_S, gsm54.StdDevs[3]);
            _tableValues.Add(P_NM_P_S, gsm54.StdDevs[4]);
            _tableValues.Add(P_NM_M_S, gsm54.StdDevs[5]);
            _tableValues.Add(P_NM_I_S, gsm54.StdDevs[6]);
            _tableValues.Add(P_NM_AC_S, gsm54.StdDevs[7]);
            _tableValues.Add(P_NM_AA_S, gsm54.StdDevs[8]);

            // Table II Z scores end the second group. No sentence value is derived here; only the
            // first group feeds the above/below text.
            _tableValues.Add(P_NM_G_Z, gsm54.ZScores[0]);
            _tableValues.Add(P_NM_N_Z, gsm54.ZScores[1]);
            _tableValues.Add(P_NM_VS_Z, gsm54.ZScores[2]);
            _tableValues.Add(P_NM_VM_Z, gsm54.ZScores[3]);
            _tableValues.Add(P_NM_P_Z, gsm54.ZScores[4]);
            _tableValues.Add(P_NM_M_Z, gsm54.ZScores[5]);
            _tableValues.Add(P_NM_I_Z, gsm54.ZScores[6]);
            _tableValues.Add(P_NM_AC_Z, gsm54.ZScores[7]);
            _tableValues.Add(P_NM_AA_Z, gsm54.ZScores[8]);


            // The third group fills Table III. Its Adds can sit anywhere before the final loop,
            // because nothing is replaced until every group has been stored.
            CompGroupMci gsw43 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "43 women, neurological diseases, passed WMT (Dr. Halvorsen)");
            gsw43.SetMciZScores(_mciScore);
            // Nine means for Table III, with G at index 0 and AA at index 8.
            _tableValues.Add(P_NW_G_M, gsw43.Means[0]);
            _tableValues.Add(P_NW_N_M, gsw43.Means[1]);
            _tableValues.Add(P_NW_VS_M, gsw43.Means[2]);
            _tableValues.Add(P_NW_VM_M, gsw43.Means[3]);
            _tableValues.Add(P_NW_P_M, gsw43.Means[4]);
            _tableValues.Add(P_NW_M_M, gsw43.Means[5]);
            _tableValues.Add(P_NW_I_M, gsw43.Means[6]);
            _tableValues.Add(P_NW_AC_M, gsw43.Means[7]);
            _tableValues.Add(P_NW_AA_M, gsw43.Means[8]);

            _tableValues.Add(P_NW_G_S, gsw43.StdDevs[0]);
            _tableValues.Add(P_NW_N_S, gsw43.StdDevs[1]);
            _tableValues.Add(P_NW_VS_S, gsw43.StdDevs[2]);
            _tableValues.Add(P_NW_VM_S, gsw43.StdDevs[3]);
            _tableValues.Add(P_NW_P_S, gsw43.StdDevs[4]);
            _tableValues.Add(P_NW_M_S, gsw43.StdDevs[5]);
            _tableValues.Add(P_NW_I_S, gsw43.StdDevs[6]);
            _tableValues.Add(P_NW_AC_S, gsw43.StdDevs[7]);
            _tableValues.Add(P_NW_AA_S, gsw43.StdDevs[8]);

            _tableValues.Add(P_NW_G_Z, gsw43.ZScores[0]);
            _tableValues.Add(P_NW_N_Z, gsw43.ZScores[1]);
            _tableValues.Add(P_NW_VS_Z, gsw43.ZScores[2]);
            _tableValues.Add(P_NW_VM_Z, gsw43.ZScores[3]);
            _tableValues.Add(P_NW_P_Z, gsw43.ZScores[4]);
            _tableValues.Add(P_NW_M_Z, gsw43.ZScores[5]);
            _tableValues.Add(P_NW_I_Z, gsw43.ZScores[6]);
            _tableValues.Add(P_NW_AC_Z, gsw43.ZScores[7]);
            _tableValues.Add(P_NW_AA_Z, gsw43.ZScores[8]);


            // The fourth group fills Table IV. If this lookup throws, no placeholder in the table
            // section is replaced at all, including Table I's, because the shared loop has not run
            // yet. Only the two sentence tokens at the top have already been written.
            CompGroupMci gsd60 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "60 women, major depression, passed WMT (Dr. Halvorsen)");
            gsd60.SetMciZScores(_mciScore);
            // Nine means for Table IV, in the same row order as every other table.
            _tableValues.Add(P_DW_G_M, gsd60.Means[0]);
            _tableValues.Add(P_DW_N_M, gsd60.Means[1]);
            _tableValues.Add(P_DW_VS_M, gsd60.Means[2]);
            _tableValues.Add(P_DW_VM_M, gsd60.Means[3]);
            _tableValues.Add(P_DW_P_M, gsd60.Means[4]);
            _tableValues.Add(P_DW_M_M, gsd60.Means[5]);
            _tableValues.Add(P_DW_I_M, gsd60.Means[6]);
            _tableValues.Add(P_DW_AC_M, gsd60.Means[7]);
            _tableValues.Add(P_DW_AA_M, gsd60.Means[8]);

            _tableValues.Add(P_DW_G_S, gsd60.StdDevs[0]);
            _tableValues.Add(P_DW_N_S, gsd60.StdDevs[1]);
            _tableValues.Add(P_DW_VS_S, gsd60.StdDevs[2]);
            _tableValues.Add(P_DW_VM_S, gsd60.StdDevs[3]);
            _tableValues.Add(P_DW_P_S, gsd60.StdDevs[4]);
            _tableValues.Add(P_DW_M_S, gsd60.StdDevs[5]);
            _tableValues.Add(P_DW_I_S, gsd60.StdDevs[6]);
            _tableValues.Add(P_DW_AC_S, gsd60.StdDevs[7]);
            _tableValues.Add(P_DW_AA_S, gsd60.StdDevs[8]);

            _tableValues.Add(P_DW_G_Z, gsd60.ZScores[0]);
            _tableValues.Add(P_DW_N_Z, gsd60.ZScores[1]);
            _tableValues.Add(P_DW_VS_Z, gsd60.ZScores[2]);
            _tableValues.Add(P_DW_VM_Z, gsd60.ZScores[3]);
            _tableValues.Add(P_DW_P_Z, gsd60.ZScores[4]);
            _tableValues.Add(P_DW_M_Z, gsd60.ZScores[5]);
            _tableValues.Add(P_DW_I_Z, gsd60.ZScores[6]);
            _tableValues.Add(P_DW_AC_Z, gsd60.ZScores[7]);
            _tableValues.Add(P_DW_AA_Z, gsd60.ZScores[8]);


            // The fifth group fills Table V with the DM keys.
            CompGroupMci gsdm32 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "32 men, major depression, passed WMT (Dr. Halvorsen)");
            gsdm32.SetMciZScores(_mciScore);
            // Nine means for Table V, with G at index 0 and AA at index 8.
            _tableValues.Add(P_DM_G_M, gsdm32.Means[0]);
            _tableValues.Add(P_DM_N_M, gsdm32.Means[1]);
            _tableValues.Add(P_DM_VS_M, gsdm32.Means[2]);
            _tableValues.Add(P_DM_VM_M, gsdm32.Means[3]);
            _tableValues.Add(P_DM_P_M, gsdm32.Means[4]);
            _tableValues.Add(P_DM_M_M, gsdm32.Means[5]);
            _tableValues.Add(P_DM_I_M, gsdm32.Means[6]);
            _tableValues.Add(P_DM_AC_M, gsdm32.Means[7]);
            _tableValues.Add(P_DM_AA_M, gsdm32.Means[8]);

            _tableValues.Add(P_DM_G_S, gsdm32.StdDevs[0]);
            _tableValues.Add(P_DM_N_S, gsdm32.StdDevs[1]);
            _tableValues.Add(P_DM_VS_S, gsdm32.StdDevs[2]);
            _tableValues.Add(P_DM_VM_S, gsdm32.StdDevs[3]);
            _tableValues.Add(P_DM_P_S, gsdm32.StdDevs[4]);
            _tableValues.Add(P_DM_M_S, gsdm32.StdDevs[5]);
            _tableValues.Add(P_DM_I_S, gsdm32.StdDevs[6]);
            _tableValues.Add(P_DM_AC_S, gsdm32.StdDevs[7]);
            _tableValues.Add(P_DM_AA_S, gsdm32.StdDevs[8]);

            _tableValues.Add(P_DM_G_Z, gsdm32.ZScores[0]);
            _tableValues.Add(P_DM_N_Z, gsdm32.ZScores[1]);
            _tableValues.Add(P_DM_VS_Z, gsdm32.ZScores[2]);
            _tableValues.Add(P_DM_VM_Z, gsdm32.ZScores[3]);
            _tableValues.Add(P_DM_P_Z, gsdm32.ZScores[4]);
            _tableValues.Add(P_DM_M_Z, gsdm32.ZScores[5]);
            _tableValues.Add(P_DM_I_Z, gsdm32.ZScores[6]);
            _tableValues.Add(P_DM_AC_Z, gsdm32.ZScores[7]);
            _tableValues.Add(P_DM_AA_Z, gsdm32.ZScores[8]);


            // The sixth group fills Table VI. Its local name differs from the key segment, so
            // match groups to tables by the constants used in the Adds, not by the variable names.
            CompGroupMci gsm553 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "553 men who passed WMT effort subtests (Dr. Halvorsen)");
            gsm553.SetMciZScores(_mciScore);
            // Nine means for Table VI, read in the same index order as every other table.
            _tableValues.Add(P_MP_G_M, gsm553.Means[0]);
            _tableValues.Add(P_MP_N_M, gsm553.Means[1]);
            _tableValues.Add(P_MP_VS_M, gsm553.Means[2]);
            _tableValues.Add(P_MP_VM_M, gsm553.Means[3]);
            _tableValues.Add(P_MP_P_M, gsm553.Means[4]);
            _tableValues.Add(P_MP_M_M, gsm553.Means[5]);
            _tableValues.Add(P_MP_I_M, gsm553.Means[6]);
            _tableValues.Add(P_MP_AC_M, gsm553.Means[7]);
            _tableValues.Add(P_MP_AA_M, gsm553.Means[8]);

            _tableValues.Add(P_MP_G_S, gsm553.StdDevs[0]);
            _tableValues.Add(P_MP_N_S, gsm553.StdDevs[1]);
            _tableValues.Add(P_MP_VS_S, gsm553.StdDevs[2]);
            _tableValues.Add(P_MP_VM_S, gsm553.StdDevs[3]);
            _tableValues.Add(P_MP_P_S, gsm553.StdDevs[4]);
            _tableValues.Add(P_MP_M_S, gsm553.StdDevs[5]);
            _tableValues.Add(P_MP_I_S, gsm553.StdDevs[6]);
            _tableValues.Add(P_MP_AC_S, gsm553.StdDevs[7]);
            _tableValues.Add(P_MP_AA_S, gsm553.StdDevs[8]);

            _tableValues.Add(P_MP_G_Z, gsm553.ZScores[0]);
            _tableValues.Add(P_MP_N_Z, gsm553.ZScores[1]);
            _tableValues.Add(P_MP_VS_Z, gsm553.ZScores[2]);
            _tableValues.Add(P_MP_VM_Z, gsm553.ZScores[3]);
            _tableValues.Add(P_MP_P_Z, gsm553.ZScores[4]);
            _tableValues.Add(P_MP_M_Z, gsm553.ZScores[5]);
            _tableValues.Add(P_MP_I_Z, gsm553.ZScores[6]);
            _tableValues.Add(P_MP_AC_Z, gsm553.ZScores[7]);
            _tableValues.Add(P_MP_AA_Z, gsm553.ZScores[8]);


            // The seventh group fills Table VII and finishes the P_ keys: 189 entries are in
            // _tableValues at the end of this block.
            CompGroupMci gsw362 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "362 women who passed WMT effort subtests (Dr. Halvorsen)");
            gsw362.SetMciZScores(_mciScore);
            // Nine means for Table VII, with G at index 0 and AA at index 8.
            _tableValues.Add(P_WP_G_M, gsw362.Means[0]);
            _tableValues.Add(P_WP_N_M, gsw362.Means[1]);
            _tableValues.Add(P_WP_VS_M, gsw362.Means[2]);
            _tableValues.Add(P_WP_VM_M, gsw362.Means[3]);
            _tableValues.Add(P_WP_P_M, gsw362.Means[4]);
            _tableValues.Add(P_WP_M_M, gsw362.Means[5]);
            _tableValues.Add(P_WP_I_M, gsw362.Means[6]);
            _tableValues.Add(P_WP_AC_M, gsw362.Means[7]);
            _tableValues.Add(P_WP_AA_M, gsw362.Means[8]);

            _tableValues.Add(P_WP_G_S, gsw362.StdDevs[0]);
            _tableValues.Add(P_WP_N_S, gsw362.StdDevs[1]);
            _tableValues.Add(P_WP_VS_S, gsw362.StdDevs[2]);
            _tableValues.Add(P_WP_VM_S, gsw362.StdDevs[3]);
            _tableValues.Add(P_WP_P_S, gsw362.StdDevs[4]);
            _tableValues.Add(P_WP_M_S, gsw362.StdDevs[5]);
            _tableValues.Add(P_WP_I_S, gsw362.StdDevs[6]);
            _tableValues.Add(P_WP_AC_S, gsw362.StdDevs[7]);
            _tableValues.Add(P_WP_AA_S, gsw362.StdDevs[8]);

            _tableValues.Add(P_WP_G_Z, gsw362.ZScores[0]);
            _tableValues.Add(P_WP_N_Z, gsw362.ZScores[1]);
            _tableValues.Add(P_WP_VS_Z, gsw362.ZScores[2]);
            _tableValues.Add(P_WP_VM_Z, gsw362.ZScores[3]);
            _tableValues.Add(P_WP_P_Z, gsw362.ZScores[4]);
            _tableValues.Add(P_WP_M_Z, gsw362.ZScores[5]);
            _tableValues.Add(P_WP_I_Z, gsw362.ZScores[6]);
            _tableValues.Add(P_WP_AC_Z, gsw362.ZScores[7]);
            _tableValues.Add(P_WP_AA_Z, gsw362.ZScores[8]);


            // The eighth group starts the F_ keys with Table VIII. It is otherwise handled exactly
            // like the first group, minus the sentence value.
            CompGroupMci gs9x5 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "9 severe TBI, mean GCS 5, abnormal CT scan, 10.5 years education, fail WMT (Dr. Halvorsen)");
            gs9x5.SetMciZScores(_mciScore);
            // Nine means for Table VIII, with G at index 0 and AA at index 8.
            _tableValues.Add(F_T_G_M, gs9x5.Means[0]);
            _tableValues.Add(F_T_N_M, gs9x5.Means[1]);
            _tableValues.Add(F_T_VS_M, gs9x5.Means[2]);
            _tableValues.Add(F_T_VM_M, gs9x5.Means[3]);
            _tableValues.Add(F_T_P_M, gs9x5.Means[4]);
            _tableValues.Add(F_T_M_M, gs9x5.Means[5]);
            _tableValues.Add(F_T_I_M, gs9x5.Means[6]);
            _tableValues.Add(F_T_AC_M, gs9x5.Means[7]);
            _tableValues.Add(F_T_AA_M, gs9x5.Means[8]);

            _tableValues.Add(F_T_G_S, gs9x5.StdDevs[0]);
            _tableValues.Add(F_T_N_S, gs9x5.StdDevs[1]);
            _tableValues.Add(F_T_VS_S, gs9x5.StdDevs[2]);
            _tableValues.Add(F_T_VM_S, gs9x5.StdDevs[3]);
            _tableValues.Add(F_T_P_S, gs9x5.StdDevs[4]);
            _tableValues.Add(F_T_M_S, gs9x5.StdDevs[5]);
            _tableValues.Add(F_T_I_S, gs9x5.StdDevs[6]);
            _tableValues.Add(F_T_AC_S, gs9x5.StdDevs[7]);
            _tableValues.Add(F_T_AA_S, gs9x5.StdDevs[8]);

            _tableValues.Add(F_T_G_Z, gs9x5.ZScores[0]);
            _tableValues.Add(F_T_N_Z, gs9x5.ZScores[1]);
            _tableValues.Add(F_T_VS_Z, gs9x5.ZScores[2]);
            _tableValues.Add(F_T_VM_Z, gs9x5.ZScores[3]);
            _tableValues.Add(F_T_P_Z, gs9x5.ZScores[4]);
            _tableValues.Add(F_T_M_Z, gs9x5.ZScores[5]);
            _tableValues.Add(F_T_I_Z, gs9x5.ZScores[6]);
            _tableValues.Add(F_T_AC_Z, gs9x5.ZScores[7]);
            _tableValues.Add(F_T_AA_Z, gs9x5.ZScores[8]);


            // The ninth group fills Table IX.
            CompGroupMci gsm17 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "17 men, neurological diseases, failed WMT (Dr. Halvorsen)");
            gsm17.SetMciZScores(_mciScore);
            _tableValues.Add(F_NM_G_M, gsm17.Means[0]);
            _tableValues.Add(F_NM_N_M, gsm17.Means[1]);
            _tableValues.Add(F_NM_VS_M, gsm17.Means[2]);
            _tableValues.Add(F_NM_VM_M, gsm17.Means[3]);
            _tableValues.Add(F_NM_P_M, gsm17.Means[4]);
            _tableValues.Add(F_NM_M_M, gsm17.Means[5]);
            _tableValues.Add(F_NM_I_M, gsm17.Means[6]);
            _tableValues.Add(F_NM_AC_M, gsm17.Means[7]);
            _tableValues.Add(F_NM_AA_M, gsm17.Means[8]);

            _tableValues.Add(F_NM_G_S, gsm17.StdDevs[0]);
            _tableValues.Add(F_NM_N_S, gsm17.StdDevs[1]);
            _tableValues.Add(F_NM_VS_S, gsm17.StdDevs[2]);
            _tableValues.Add(F_NM_VM_S, gsm17.StdDevs[3]);
            _tableValues.Add(F_NM_P_S, gsm17.StdDevs[4]);
            _tableValues.Add(F_NM_M_S, gsm17.StdDevs[5]);
            _tableValues.Add(F_NM_I_S, gsm17.StdDevs[6]);
            _tableValues.Add(F_NM_AC_S, gsm17.StdDevs[7]);
            _tableValues.Add(F_NM_AA_S, gsm17.StdDevs[8]);

            _tableValues.Add(F_NM_G_Z, gsm17.ZScores[0]);
            _tableValues.Add(F_NM_N_Z, gsm17.ZScores[1]);
            _tableValues.Add(F_NM_VS_Z, gsm17.ZScores[2]);
            _tableValues.Add(F_NM_VM_Z, gsm17.ZScores[3]);
            _tableValues.Add(F_NM_P_Z, gsm17.ZScores[4]);
            _tableValues.Add(F_NM_M_Z, gsm17.ZScores[5]);
            _tableValues.Add(F_NM_I_Z, gsm17.ZScores[6]);
            _tableValues.Add(F_NM_AC_Z, gsm17.ZScores[7]);
            _tableValues.Add(F_NM_AA_Z, gsm17.ZScores[8]);


            // The tenth group fills Table X. Like every group, it receives the same _mciScore, so
            // all fourteen tables are computed against one score.
            CompGroupMci gsw17 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "17 women, neurological diseases, failed WMT (Dr. Halvorsen)");
            gsw17.SetMciZScores(_mciScore);
            _tableValues.Add(F_NW_G_M, gsw17.Means[0]);
            _tableValues.Add(F_NW_N_M, gsw17.Means[1]);
            _tableValues.Add(F_NW_VS_M, gsw17.Means[2]);
            _tableValues.Add(F_NW_VM_M, gsw17.Means[3]);
            _tableValues.Add(F_NW_P_M, gsw17.Means[4]);
            _tableValues.Add(F_NW_M_M, gsw17.Means[5]);
            _tableValues.Add(F_NW_I_M, gsw17.Means[6]);
            _tableValues.Add(F_NW_AC_M, gsw17.Means[7]);
            _tableValues.Add(F_NW_AA_M, gsw17.Means[8]);

            _tableValues.Add(F_NW_G_S, gsw17.StdDevs[0]);
            _tableValues.Add(F_NW_N_S, gsw17.StdDevs[1]);
            _tableValues.Add(F_NW_VS_S, gsw17.StdDevs[2]);
            _tableValues.Add(F_NW_VM_S, gsw17.StdDevs[3]);
            _tableValues.Add(F_NW_P_S, gsw17.StdDevs[4]);
            _tableValues.Add(F_NW_M_S, gsw17.StdDevs[5]);
            _tableValues.Add(F_NW_I_S, gsw17.StdDevs[6]);
            _tableValues.Add(F_NW_AC_S, gsw17.StdDevs[7]);
            _tableValues.Add(F_NW_AA_S, gsw17.StdDevs[8]);

            _tableValues.Add(F_NW_G_Z, gsw17.ZScores[0]);
            _tableValues.Add(F_NW_N_Z, gsw17.ZScores[1]);
            _tableValues.Add(F_NW_VS_Z, gsw17.ZScores[2]);
            _tableValues.Add(F_NW_VM_Z, gsw17.ZScores[3]);
            _tableValues.Add(F_NW_P_Z, gsw17.ZScores[4]);
            _tableValues.Add(F_NW_M_Z, gsw17.ZScores[5]);
            _tableValues.Add(F_NW_I_Z, gsw17.ZScores[6]);
            _tableValues.Add(F_NW_AC_Z, gsw17.ZScores[7]);
            _tableValues.Add(F_NW_AA_Z, gsw17.ZScores[8]);


            // The eleventh group fills Table XI.
            CompGroupMci gsd26 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "26 women, major depression, failed WMT (Dr. Halvorsen)");
            gsd26.SetMciZScores(_mciScore);
            _tableValues.Add(F_DW_G_M, gsd26.Means[0]);
            _tableValues.Add(F_DW_N_M, gsd26.Means[1]);
            _tableValues.Add(F_DW_VS_M, gsd26.Means[2]);
            _tableValues.Add(F_DW_VM_M, gsd26.Means[3]);
            _tableValues.Add(F_DW_P_M, gsd26.Means[4]);
            _tableValues.Add(F_DW_M_M, gsd26.Means[5]);
            _tableValues.Add(F_DW_I_M, gsd26.Means[6]);
            _tableValues.Add(F_DW_AC_M, gsd26.Means[7]);
            _tableValues.Add(F_DW_AA_M, gsd26.Means[8]);

            _tableValues.Add(F_DW_G_S, gsd26.StdDevs[0]);
            _tableValues.Add(F_DW_N_S, gsd26.StdDevs[1]);
            _tableValues.Add(F_DW_VS_S, gsd26.StdDevs[2]);
            _tableValues.Add(F_DW_VM_S, gsd26.StdDevs[3]);
            _tableValues.Add(F_DW_P_S, gsd26.StdDevs[4]);
            _tableValues.Add(F_DW_M_S, gsd26.StdDevs[5]);
            _tableValues.Add(F_DW_I_S, gsd26.StdDevs[6]);
            _tableValues.Add(F_DW_AC_S, gsd26.StdDevs[7]);
            _tableValues.Add(F_DW_AA_S, gsd26.StdDevs[8]);

            _tableValues.Add(F_DW_G_Z, gsd26.ZScores[0]);
            _tableValues.Add(F_DW_N_Z, gsd26.ZScores[1]);
            _tableValues.Add(F_DW_VS_Z, gsd26.ZScores[2]);
            _tableValues.Add(F_DW_VM_Z, gsd26.ZScores[3]);
            _tableValues.Add(F_DW_P_Z, gsd26.ZScores[4]);
            _tableValues.Add(F_DW_M_Z, gsd26.ZScores[5]);
            _tableValues.Add(F_DW_I_Z, gsd26.ZScores[6]);
            _tableValues.Add(F_DW_AC_Z, gsd26.ZScores[7]);
            _tableValues.Add(F_DW_AA_Z, gsd26.ZScores[8]);


            // The twelfth group fills Table XII.
            CompGroupMci gsm16 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "16 men, major depression, failed WMT (Dr. Halvorsen)");
            gsm16.SetMciZScores(_mciScore);
            _tableValues.Add(F_DM_G_M, gsm16.Means[0]);
            _tableValues.Add(F_DM_N_M, gsm16.Means[1]);
            _tableValues.Add(F_DM_VS_M, gsm16.Means[2]);
            _tableValues.Add(F_DM_VM_M, gsm16.Means[3]);
            _tableValues.Add(F_DM_P_M, gsm16.Means[4]);
            _tableValues.Add(F_DM_M_M, gsm16.Means[5]);
            _tableValues.Add(F_DM_I_M, gsm16.Means[6]);
            _tableValues.Add(F_DM_AC_M, gsm16.Means[7]);
            _tableValues.Add(F_DM_AA_M, gsm16.Means[8]);

            _tableValues.Add(F_DM_G_S, gsm16.StdDevs[0]);
            _tableValues.Add(F_DM_N_S, gsm16.StdDevs[1]);
            _tableValues.Add(F_DM_VS_S, gsm16.StdDevs[2]);
            _tableValues.Add(F_DM_VM_S, gsm16.StdDevs[3]);
            _tableValues.Add(F_DM_P_S, gsm16.StdDevs[4]);
            _tableValues.Add(F_DM_M_S, gsm16.StdDevs[5]);
            _tableValues.Add(F_DM_I_S, gsm16.StdDevs[6]);
            _tableValues.Add(F_DM_AC_S, gsm16.StdDevs[7]);
            _tableValues.Add(F_DM_AA_S, gsm16.StdDevs[8]);

            _tableValues.Add(F_DM_G_Z, gsm16.ZScores[0]);
            _tableValues.Add(F_DM_N_Z, gsm16.ZScores[1]);
            _tableValues.Add(F_DM_VS_Z, gsm16.ZScores[2]);
            _tableValues.Add(F_DM_VM_Z, gsm16.ZScores[3]);
            _tableValues.Add(F_DM_P_Z, gsm16.ZScores[4]);
            _tableValues.Add(F_DM_M_Z, gsm16.ZScores[5]);
            _tableValues.Add(F_DM_I_Z, gsm16.ZScores[6]);
            _tableValues.Add(F_DM_AC_Z, gsm16.ZScores[7]);
            _tableValues.Add(F_DM_AA_Z, gsm16.ZScores[8]);


            // The thirteenth group fills Table XIII.
            CompGroupMci gsm275 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "275 men who failed WMT effort subtests (Dr. Halvorsen)");
            gsm275.SetMciZScores(_mciScore);
            _tableValues.Add(F_MF_G_M, gsm275.Means[0]);
            _tableValues.Add(F_MF_N_M, gsm275.Means[1]);
            _tableValues.Add(F_MF_VS_M, gsm275.Means[2]);
            _tableValues.Add(F_MF_VM_M, gsm275.Means[3]);
            _tableValues.Add(F_MF_P_M, gsm275.Means[4]);
            _tableValues.Add(F_MF_M_M, gsm275.Means[5]);
            _tableValues.Add(F_MF_I_M, gsm275.Means[6]);
            _tableValues.Add(F_MF_AC_M, gsm275.Means[7]);
            _tableValues.Add(F_MF_AA_M, gsm275.Means[8]);

            _tableValues.Add(F_MF_G_S, gsm275.StdDevs[0]);
            _tableValues.Add(F_MF_N_S, gsm275.StdDevs[1]);
            _tableValues.Add(F_MF_VS_S, gsm275.StdDevs[2]);
            _tableValues.Add(F_MF_VM_S, gsm275.StdDevs[3]);
            _tableValues.Add(F_MF_P_S, gsm275.StdDevs[4]);
            _tableValues.Add(F_MF_M_S, gsm275.StdDevs[5]);
            _tableValues.Add(F_MF_I_S, gsm275.StdDevs[6]);
            _tableValues.Add(F_MF_AC_S, gsm275.StdDevs[7]);
            _tableValues.Add(F_MF_AA_S, gsm275.StdDevs[8]);

            _tableValues.Add(F_MF_G_Z, gsm275.ZScores[0]);
            _tableValues.Add(F_MF_N_Z, gsm275.ZScores[1]);
            _tableValues.Add(F_MF_VS_Z, gsm275.ZScores[2]);
            _tableValues.Add(F_MF_VM_Z, gsm275.ZScores[3]);
            _tableValues.Add(F_MF_P_Z, gsm275.ZScores[4]);
            _tableValues.Add(F_MF_M_Z, gsm275.ZScores[5]);
            _tableValues.Add(F_MF_I_Z, gsm275.ZScores[6]);
            _tableValues.Add(F_MF_AC_Z, gsm275.ZScores[7]);
            _tableValues.Add(F_MF_AA_Z, gsm275.ZScores[8]);


            // The fourteenth and last group fills Table XIV. After its 27 Adds, _tableValues holds
            // all 378 table values.
            CompGroupMci gsw136 = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "136 women who failed WMT effort subtests (Dr. Halvorsen)");
            gsw136.SetMciZScores(_mciScore);
            _tableValues.Add(F_WF_G_M, gsw136.Means[0]);
            _tableValues.Add(F_WF_N_M, gsw136.Means[1]);
            _tableValues.Add(F_WF_VS_M, gsw136.Means[2]);
            _tableValues.Add(F_WF_VM_M, gsw136.Means[3]);
            _tableValues.Add(F_WF_P_M, gsw136.Means[4]);
            _tableValues.Add(F_WF_M_M, gsw136.Means[5]);
            _tableValues.Add(F_WF_I_M, gsw136.Means[6]);
            _tableValues.Add(F_WF_AC_M, gsw136.Means[7]);
            _tableValues.Add(F_WF_AA_M, gsw136.Means[8]);

            _tableValues.Add(F_WF_G_S, gsw136.StdDevs[0]);
            _tableValues.Add(F_WF_N_S, gsw136.StdDevs[1]);
            _tableValues.Add(F_WF_VS_S, gsw136.StdDevs[2]);
            _tableValues.Add(F_WF_VM_S, gsw136.StdDevs[3]);
            _tableValues.Add(F_WF_P_S, gsw136.StdDevs[4]);
            _tableValues.Add(F_WF_M_S, gsw136.StdDevs[5]);
            _tableValues.Add(F_WF_I_S, gsw136.StdDevs[6]);
            _tableValues.Add(F_WF_AC_S, gsw136.StdDevs[7]);
            _tableValues.Add(F_WF_AA_S, gsw136.StdDevs[8]);

            // Last Z scores for Table XIV. With these added, every key declared from Table I's G
            // row onward has a value, and the two sentence tokens are already replaced.
            _tableValues.Add(F_WF_G_Z, gsw136.ZScores[0]);
            _tableValues.Add(F_WF_N_Z, gsw136.ZScores[1]);
            _tableValues.Add(F_WF_VS_Z, gsw136.ZScores[2]);
            _tableValues.Add(F_WF_VM_Z, gsw136.ZScores[3]);
            _tableValues.Add(F_WF_P_Z, gsw136.ZScores[4]);
            _tableValues.Add(F_WF_M_Z, gsw136.ZScores[5]);
            _tableValues.Add(F_WF_I_Z, gsw136.ZScores[6]);
            _tableValues.Add(F_WF_AC_Z, gsw136.ZScores[7]);
            _tableValues.Add(F_WF_AA_Z, gsw136.ZScores[8]);


            // Replaces every stored placeholder in one pass. Dictionary enumeration order is not
            // something to rely on, but no placeholder text is contained in another, so the order
            // in which keys are handled does not decide which token a search hits. For example,
            // the entry "[P_NM_G_M]" holding 31.47 is replaced by the text Util.To1DecimalPoint
            // returns for 31.47.
            foreach (KeyValuePair<string, double> kvp in _tableValues)
            {
                // All table numbers pass through the same formatter, font and color, so every
                // value in this section is shown with Util.To1DecimalPoint's precision in Times
                // New Roman 11 point. A new Font object is created for each replacement.
                _mciRtfParser.ReplaceIdentifiersWithText(kvp.Key, Util.To1DecimalPoint(kvp.Value), new Font("Times New Roman", 11.0f), MciRtfParser.DEFAULT_COLOR);
            }
        }
    }
}
