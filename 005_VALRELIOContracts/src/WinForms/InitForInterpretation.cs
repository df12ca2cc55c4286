/*
 * Turns four kinds of test result objects into one-row DataTables that can be shown or
 * interpreted. Each static method creates a uniquely named table, adds its columns, fills a single
 * row from the result and the current local time, and returns the table. The methods share no
 * state and can be called in any order. Columns added by name alone are string-typed, so only LDFR
 * in the WMT table has another type.
 */
using System;
using System.Data;
using VALRELIO.Contracts.Model;

namespace VALRELIO.WinForms {
    public class InitForInterpretation {

        /// <summary>
        /// Builds a table with TestDate, nine abbreviated columns and Q1 through Q58, then fills
        /// cells by matching each subtest's Name to a column. A Name with no matching column makes
        /// the DataRow indexer throw ArgumentException. Columns that no subtest names stay DBNull.
        /// When two subtests share a Name, the later one overwrites the earlier.
        /// </summary>
        public static DataTable GetMCI_PatientInfo(MciResult rslt) {
            var dtOne = new DataTable("MCI_Current_Patient_Table");
            dtOne.Columns.Add("TestDate");
            dtOne.Columns.Add("GMP");
            dtOne.Columns.Add("NIP");
            dtOne.Columns.Add("VSMP");
            dtOne.Columns.Add("VMP");
            dtOne.Columns.Add("PIM");
            dtOne.Columns.Add("MIW");
            dtOne.Columns.Add("IRM");
            dtOne.Columns.Add("ACB");
            dtOne.Columns.Add("AAB");
            dtOne.Columns.Add("Q1");
            dtOne.Columns.Add("Q2");
            dtOne.Columns.Add("Q3");
            dtOne.Columns.Add("Q4");
            dtOne.Columns.Add("Q5");
            dtOne.Columns.Add("Q6");
            dtOne.Columns.Add("Q7");
            dtOne.Columns.Add("Q8");
            dtOne.Columns.Add("Q9");
            dtOne.Columns.Add("Q10");
            dtOne.Columns.Add("Q11");
            dtOne.Columns.Add("Q12");
            dtOne.Columns.Add("Q13");
            dtOne.Columns.Add("Q14");
            dtOne.Columns.Add("Q15");
            dtOne.Columns.Add("Q16");
            dtOne.Columns.Add("Q17");
            dtOne.Columns.Add("Q18");
            dtOne.Columns.Add("Q19");
            dtOne.Columns.Add("Q20");
            dtOne.Columns.Add("Q21");
            dtOne.Columns.Add("Q22");
            dtOne.Columns.Add("Q23");
            dtOne.Columns.Add("Q24");
            dtOne.Columns.Add("Q25");
            dtOne.Columns.Add("Q26");
            dtOne.Columns.Add("Q27");
            dtOne.Columns.Add("Q28");
            dtOne.Columns.Add("Q29");
            dtOne.Columns.Add("Q30");
            dtOne.Columns.Add("Q31");
            dtOne.Columns.Add("Q32");
            dtOne.Columns.Add("Q33");
            dtOne.Columns.Add("Q34");
            dtOne.Columns.Add("Q35");
            dtOne.Columns.Add("Q36");
            dtOne.Columns.Add("Q37");
            dtOne.Columns.Add("Q38");
            dtOne.Columns.Add("Q39");
            dtOne.Columns.Add("Q40");
            dtOne.Columns.Add("Q41");
            dtOne.Columns.Add("Q42");
            dtOne.Columns.Add("Q43");
            dtOne.Columns.Add("Q44");
            dtOne.Columns.Add("Q45");
            dtOne.Columns.Add("Q46");
            dtOne.Columns.Add("Q47");
            dtOne.Columns.Add("Q48");
            dtOne.Columns.Add("Q49");
            dtOne.Columns.Add("Q50");
            dtOne.Columns.Add("Q51");
            dtOne.Columns.Add("Q52");
            dtOne.Columns.Add("Q53");
            dtOne.Columns.Add("Q54");
            dtOne.Columns.Add("Q55");
            dtOne.Columns.Add("Q56");
            dtOne.Columns.Add("Q57");
            dtOne.Columns.Add("Q58");
            DataRow row = dtOne.NewRow();
            // DateTime.Now.ToString() formats with the current culture, so the stored text differs
            // between machines with different regional settings.
            row["TestDate"] = DateTime.Now.ToString().Trim();
            foreach (var subtest in rslt.Subtests) {
                // The subtest object itself is assigned, not one of its properties, so the string
                // column receives whatever text the assignment produces for that object.
                row[subtest.Name] = subtest;
            }
            // The row is added only after all cells are set, so the returned table always holds
            // exactly one row.
            dtOne.Rows.Add(row);
            return dtOne;
        }

        public static DataTable GetMSVT_PatientInfo(MsvtResult rslt) {
            var dtOne = new DataTable("MSVT_Current_Patient_Table");
            dtOne.Columns.Add("TestDate");
            dtOne.Columns.Add("IR");
            dtOne.Columns.Add("DR");
            dtOne.Columns.Add("CNS");
            dtOne.Columns.Add("PA");
            dtOne.Columns.Add("FR");
            // "Effort?" is always set to "Yes" below, while "Test Type" is never assigned and
            // stays DBNull.
            dtOne.Columns.Add("Effort?");
            dtOne.Columns.Add("Test Type");

            DataRow row = dtOne.NewRow();
            row["TestDate"] = DateTime.Now.ToString().Trim();
            row["IR"] = rslt.IR;
            row["DR"] = rslt.DR;
            row["CNS"] = rslt.CNS;
            row["PA"] = rslt.PA;
            row["FR"] = rslt.FR;
            row["Effort?"] = "Yes";
            dtOne.Rows.Add(row);
            return dtOne;
        }

        /// <summary>
        /// Unlike the MCI table, cells are filled by position rather than by name. Subtests 0
        /// through 6 map in order to IR, DR, CNS, DRA, DRV, PA and FR.
        /// </summary>
        public static DataTable GetNV_PatientInfo(NvResult rslt) {
            var dtOne = new DataTable("NVMSVT_Current_Patient_Table");
            dtOne.Columns.Add("TestDate");
            dtOne.Columns.Add("IR");
            dtOne.Columns.Add("DR");
            dtOne.Columns.Add("CNS");
            dtOne.Columns.Add("DRA");
            dtOne.Columns.Add("DRV");
            dtOne.Columns.Add("PA");
            dtOne.Columns.Add("FR");
            dtOne.Columns.Add("Effort?");

            DataRow row = dtOne.NewRow();
            row["TestDate"] = DateTime.Now.ToString().Trim();
            // Indexing needs at least seven subtests, and any extra entries are ignored.
            row["IR"] = rslt.Subtests[0];
            row["DR"] = rslt.Subtests[1];
            row["CNS"] = rslt.Subtests[2];
            row["DRA"] = rslt.Subtests[3];
            row["DRV"] = rslt.Subtests[4];
            row["PA"] = rslt.Subtests[5];
            row["FR"] = rslt.Subtests[6];
            row["Effort?"] = "Yes";
            dtOne.Rows.Add(row);
            return dtOne;
        }

        public static DataTable GetWMT_PatientInfo(WmtResult rslt) {
            var dtOne = new DataTable("WMT_Current_Patient_Table");
            dtOne.Columns.Add("TestDate");
            dtOne.Columns.Add("IR");
            dtOne.Columns.Add("DR");
            dtOne.Columns.Add("CNS");
            dtOne.Columns.Add("MC");
            dtOne.Columns.Add("PA");
            dtOne.Columns.Add("FR");
            // LDFR is typed decimal rather than string so the cell can hold either a number or
            // DBNull when the result has no value.
            dtOne.Columns.Add("LDFR", typeof(decimal));

            DataRow row = dtOne.NewRow();
            row["TestDate"] = DateTime.Now.ToString().Trim();
            // The six .Value reads require those results to be present, unlike LDFR below, which
            // is checked first.
            row["IR"] = rslt.IRPcent.Value;
            row["DR"] = rslt.DRPcent.Value;
            row["CNS"] = rslt.CNSPcent.Value;
            row["MC"] = rslt.MCPcent.Value;
            row["PA"] = rslt.PAPcent.Value;
            row["FR"] = rslt.FRPcent.Value;
            // The cast to object lets both branches of the conditional share one type. A missing
            // LDFRPcent becomes DBNull.Value rather than zero.
            row["LDFR"] = rslt.LDFRPcent.HasValue ? (object)rslt.LDFRPcent.Value : DBNull.Value;
            dtOne.Rows.Add(row);
            return dtOne;
        }


    }
}
