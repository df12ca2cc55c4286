using System;

namespace AI
{
    partial class MainForm
    {
        #region mainForm Methods

        private System.Data.DataTable GetMCI_PatientInfo(String firstNameKey, String lastNameKey)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() +
                " STARTED - " + firstNameKey + ", " + lastNameKey);

            System.Data.DataTable dtMCI = new System.Data.DataTable("MCI_Current_Patient_Table");


            dtMCI.Columns.Add("TestDate");
            dtMCI.Columns.Add("GMP");
            dtMCI.Columns.Add("NIP");
            dtMCI.Columns.Add("VSMP");
            dtMCI.Columns.Add("VMP");
            dtMCI.Columns.Add("PIM");
            dtMCI.Columns.Add("MIW");
            dtMCI.Columns.Add("IRM");
            dtMCI.Columns.Add("ACB");
            dtMCI.Columns.Add("AAB");

            dtMCI.Columns.Add("Q1");  dtMCI.Columns.Add("Q2");
            dtMCI.Columns.Add("Q3");  dtMCI.Columns.Add("Q4");
            dtMCI.Columns.Add("Q5");  dtMCI.Columns.Add("Q6");
            dtMCI.Columns.Add("Q7");  dtMCI.Columns.Add("Q8");
            dtMCI.Columns.Add("Q9");  dtMCI.Columns.Add("Q10");
            dtMCI.Columns.Add("Q11"); dtMCI.Columns.Add("Q12");
            dtMCI.Columns.Add("Q13"); dtMCI.Columns.Add("Q14");
            dtMCI.Columns.Add("Q15"); dtMCI.Columns.Add("Q16");
            dtMCI.Columns.Add("Q17"); dtMCI.Columns.Add("Q18");
            dtMCI.Columns.Add("Q19"); dtMCI.Columns.Add("Q20");
            dtMCI.Columns.Add("Q21"); dtMCI.Columns.Add("Q22");
            dtMCI.Columns.Add("Q23"); dtMCI.Columns.Add("Q24");
            dtMCI.Columns.Add("Q25"); dtMCI.Columns.Add("Q26");
            dtMCI.Columns.Add("Q27"); dtMCI.Columns.Add("Q28");
            dtMCI.Columns.Add("Q29"); dtMCI.Columns.Add("Q30");
            dtMCI.Columns.Add("Q31"); dtMCI.Columns.Add("Q32");
            dtMCI.Columns.Add("Q33"); dtMCI.Columns.Add("Q34");
            dtMCI.Columns.Add("Q35"); dtMCI.Columns.Add("Q36");
            dtMCI.Columns.Add("Q37"); dtMCI.Columns.Add("Q38");
            dtMCI.Columns.Add("Q39"); dtMCI.Columns.Add("Q40");
            dtMCI.Columns.Add("Q41"); dtMCI.Columns.Add("Q42");
            dtMCI.Columns.Add("Q43"); dtMCI.Columns.Add("Q44");
            dtMCI.Columns.Add("Q45"); dtMCI.Columns.Add("Q46");
            dtMCI.Columns.Add("Q47"); dtMCI.Columns.Add("Q48");
            dtMCI.Columns.Add("Q49"); dtMCI.Columns.Add("Q50");
            dtMCI.Columns.Add("Q51"); dtMCI.Columns.Add("Q52");
            dtMCI.Columns.Add("Q53"); dtMCI.Columns.Add("Q54");
            dtMCI.Columns.Add("Q55"); dtMCI.Columns.Add("Q56");
            dtMCI.Columns.Add("Q57"); dtMCI.Columns.Add("Q58");

            foreach (System.Data.DataColumn dc in dtMCI.Columns)
            {
                dc.ReadOnly = true;
            }

            if (_dsMCI != null)
            {
                try
                {

                    foreach (System.Data.DataRow dr1 in _dsMCI.Tables[0].Select("[LastName] = '" +
                        lastNameKey.Replace("'", "''") +
                        "' AND [FirstName] = '" +
                        firstNameKey.Replace("'", "''") + "'"))
                    {
                        System.Data.DataRow dr = dtMCI.NewRow();

                        // Save test date
                        if (dr1["TestDate"].Equals(System.DBNull.Value))
                        {
                            dr["TestDate"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["TestDate"] = dr1["TestDate"].ToString().Trim();
                        }

                        //GMP score
                        if (dr1["GMP"].Equals(System.DBNull.Value) ||
                            dr1["GMP"].Equals(string.Empty))
                        {
                            dr["GMP"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["GMP"] = Shared.Util.GetSubtestScore(dr1["GMP"].ToString(), "MCI", "GMP"); ;
                        }
                        // Save NIP Total
                        if (dr1["NIP"].Equals(System.DBNull.Value) ||
                            dr1["NIP"].Equals(string.Empty))
                        {
                            dr["NIP"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["NIP"] = Shared.Util.GetSubtestScore(dr1["NIP"].ToString(), "MCI", "NIP"); ;
                        }

                        // Save VSMP Total
                        if (dr1["VSMP"].Equals(System.DBNull.Value) ||
                            dr1["VSMP"].Equals(string.Empty))
                        {
                            dr["VSMP"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["VSMP"] = Shared.Util.GetSubtestScore(dr1["VSMP"].ToString(), "MCI", "VSMP"); ;
                        }

                        // Save VMP
                        if (dr1["VMP"].Equals(System.DBNull.Value) ||
                            dr1["VMP"].Equals(string.Empty))
                        {
                            dr["VMP"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["VMP"] = Shared.Util.GetSubtestScore(dr1["VMP"].ToString(), "MCI", "VMP"); ;
                        }

                        // Save PIM
                        if (dr1["PIM"].Equals(System.DBNull.Value) ||
                            dr1["PIM"].Equals(string.Empty))
                        {
                            dr["PIM"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["PIM"] = Shared.Util.GetSubtestScore(dr1["PIM"].ToString(), "MCI", "PIM"); ;
                        }

                        // Save MIW
                        if (dr1["MIW"].Equals(System.DBNull.Value) ||
                            dr1["MIW"].Equals(string.Empty))
                        {
                            dr["MIW"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["MIW"] = Shared.Util.GetSubtestScore(dr1["MIW"].ToString(), "MCI", "MIW"); ;
                        }

                        // Save IRM
                        if (dr1["IRM"].Equals(System.DBNull.Value) ||
                            dr1["IRM"].Equals(string.Empty))
                        {
                            dr["IRM"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["IRM"] = Shared.Util.GetSubtestScore(dr1["IRM"].ToString(), "MCI", "IRM"); ;
                        }

                        // Save ACB
                        if (dr1["ACB"].Equals(System.DBNull.Value) ||
                            dr1["ACB"].Equals(string.Empty))
                        {
                            dr["ACB"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["ACB"] = Shared.Util.GetSubtestScore(dr1["ACB"].ToString(), "MCI", "ACB"); ;
                        }

                        // Save AAB
                        if (dr1["AAB"].Equals(System.DBNull.Value) ||
                            dr1["AAB"].Equals(string.Empty))
                        {
                            dr["AAB"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["AAB"] = Shared.Util.GetSubtestScore(dr1["AAB"].ToString(), "MCI", "AAB"); ;
                        }

                        // Getting item values
                        if (dr1["Q1"].Equals(System.DBNull.Value) ||
                            dr1["Q1"].Equals(string.Empty))
                        {
                            dr["Q1"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q1"] = Shared.Util.ConvertObjectToInt(dr1["Q1"]);
                        }

                        // Q2's
                        if (dr1["Q2"].Equals(System.DBNull.Value) ||
                            dr1["Q2"].Equals(string.Empty))
                        {
                            dr["Q2"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q2"] = Shared.Util.ConvertObjectToInt(dr1["Q2"]);
                        }

                        // Q3's
                        if (dr1["Q3"].Equals(System.DBNull.Value) ||
                            dr1["Q3"].Equals(string.Empty))
                        {
                            dr["Q3"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q3"] = Shared.Util.ConvertObjectToInt(dr1["Q3"]);
                        }

                        // Q4's
                        if (dr1["Q4"].Equals(System.DBNull.Value) ||
                            dr1["Q4"].Equals(string.Empty))
                        {
                            dr["Q4"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q4"] = Shared.Util.ConvertObjectToInt(dr1["Q4"]);
                        }

                        // Q5's
                        if (dr1["Q5"].Equals(System.DBNull.Value) ||
                            dr1["Q5"].Equals(string.Empty))
                        {
                            dr["Q5"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q5"] = Shared.Util.ConvertObjectToInt(dr1["Q5"]);
                        }

                        // Q6's
                        if (dr1["Q6"].Equals(System.DBNull.Value) ||
                            dr1["Q6"].Equals(string.Empty))
                        {
                            dr["Q6"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q6"] = Shared.Util.ConvertObjectToInt(dr1["Q6"]);
                        }

                        // Q7's
                        if (dr1["Q7"].Equals(System.DBNull.Value) ||
                            dr1["Q7"].Equals(string.Empty))
                        {
                            dr["Q7"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q7"] = Shared.Util.ConvertObjectToInt(dr1["Q7"]);
                        }

                        // Q8's
                        if (dr1["Q8"].Equals(System.DBNull.Value) ||
                            dr1["Q8"].Equals(string.Empty))
                        {
                            dr["Q8"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q8"] = Shared.Util.ConvertObjectToInt(dr1["Q8"]);
                        }
                        // Q9's
                        if (dr1["Q9"].Equals(System.DBNull.Value) ||
                            dr1["Q9"].Equals(string.Empty))
                        {
                            dr["Q9"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q9"] = Shared.Util.ConvertObjectToInt(dr1["Q9"]);
                        }

                        // Q10's
                        if (dr1["Q10"].Equals(System.DBNull.Value) ||
                            dr1["Q10"].Equals(string.Empty))
                        {
                            dr["Q10"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q10"] = Shared.Util.ConvertObjectToInt(dr1["Q10"]);
                        }

                        // Q11's
                        if (dr1["Q11"].Equals(System.DBNull.Value) ||
                            dr1["Q11"].Equals(string.Empty))
                        {
                            dr["Q11"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q11"] = Shared.Util.ConvertObjectToInt(dr1["Q11"]);
                        }

                        // Q12's
                        if (dr1["Q12"].Equals(System.DBNull.Value) ||
                            dr1["Q12"].Equals(string.Empty))
                        {
                            dr["Q12"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q12"] = Shared.Util.ConvertObjectToInt(dr1["Q12"]);
                        }
                        // Q13's
                        if (dr1["Q13"].Equals(System.DBNull.Value) ||
                            dr1["Q13"].Equals(string.Empty))
                        {
                            dr["Q13"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q13"] = Shared.Util.ConvertObjectToInt(dr1["Q13"]);
                        }

                        // Q14's
                        if (dr1["Q14"].Equals(System.DBNull.Value) ||
                            dr1["Q14"].Equals(string.Empty))
                        {
                            dr["Q14"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q14"] = Shared.Util.ConvertObjectToInt(dr1["Q14"]);
                        }

                        // Q15's
                        if (dr1["Q15"].Equals(System.DBNull.Value) ||
                            dr1["Q15"].Equals(string.Empty))
                        {
                            dr["Q15"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q15"] = Shared.Util.ConvertObjectToInt(dr1["Q15"]);
                        }

                        // Q16's
                        if (dr1["Q16"].Equals(System.DBNull.Value) ||
                            dr1["Q16"].Equals(string.Empty))
                        {
                            dr["Q16"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q16"] = Shared.Util.ConvertObjectToInt(dr1["Q16"]);
                        }

                        // Q17's
                        if (dr1["Q17"].Equals(System.DBNull.Value) ||
                            dr1["Q17"].Equals(string.Empty))
                        {
                            dr["Q17"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q17"] = Shared.Util.ConvertObjectToInt(dr1["Q17"]);
                        }

                        // Q18's
                        if (dr1["Q18"].Equals(System.DBNull.Value) ||
                            dr1["Q18"].Equals(string.Empty))
                        {
                            dr["Q18"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q18"] = Shared.Util.ConvertObjectToInt(dr1["Q18"]);
                        }

                        // Q19's
                        if (dr1["Q19"].Equals(System.DBNull.Value) ||
                            dr1["Q19"].Equals(string.Empty))
                        {
                            dr["Q19"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q19"] = Shared.Util.ConvertObjectToInt(dr1["Q19"]);
                        }

                        // Q20's
                        if (dr1["Q20"].Equals(System.DBNull.Value) ||
                            dr1["Q20"].Equals(string.Empty))
                        {
                            dr["Q20"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q20"] = Shared.Util.ConvertObjectToInt(dr1["Q20"]);
                        }

                        // Q21's
                        if (dr1["Q21"].Equals(System.DBNull.Value) ||
                            dr1["Q21"].Equals(string.Empty))
                        {
                            dr["Q21"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q21"] = Shared.Util.ConvertObjectToInt(dr1["Q21"]);
                        }

                        // Q22's
                        if (dr1["Q22"].Equals(System.DBNull.Value) ||
                            dr1["Q22"].Equals(string.Empty))
                        {
                            dr["Q22"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q22"] = Shared.Util.ConvertObjectToInt(dr1["Q22"]);
                        }
                        // Q23's
                        if (dr1["Q23"].Equals(System.DBNull.Value) ||
                            dr1["Q23"].Equals(string.Empty))
                        {
                            dr["Q23"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q23"] = Shared.Util.ConvertObjectToInt(dr1["Q23"]);
                        }

                        // Q24's
                        if (dr1["Q24"].Equals(System.DBNull.Value) ||
                            dr1["Q24"].Equals(string.Empty))
                        {
                            dr["Q24"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q24"] = Shared.Util.ConvertObjectToInt(dr1["Q24"]);
                        }

                        // Q25's
                        if (dr1["Q25"].Equals(System.DBNull.Value) ||
                            dr1["Q25"].Equals(string.Empty))
                        {
                            dr["Q25"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q25"] = Shared.Util.ConvertObjectToInt(dr1["Q25"]);
                        }

                        // Q26's
                        if (dr1["Q26"].Equals(System.DBNull.Value) ||
                            dr1["Q26"].Equals(string.Empty))
                        {
                            dr["Q26"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q26"] = Shared.Util.ConvertObjectToInt(dr1["Q26"]);
                        }

                        // Q27's
                        if (dr1["Q27"].Equals(System.DBNull.Value) ||
                            dr1["Q27"].Equals(string.Empty))
                        {
                            dr["Q27"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q27"] = Shared.Util.ConvertObjectToInt(dr1["Q27"]);
                        }

                        // Q28's
                        if (dr1["Q28"].Equals(System.DBNull.Value) ||
                            dr1["Q28"].Equals(string.Empty))
                        {
                            dr["Q28"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q28"] = Shared.Util.ConvertObjectToInt(dr1["Q28"]);
                        }
                        // Q29's
                        if (dr1["Q29"].Equals(System.DBNull.Value) ||
                            dr1["Q29"].Equals(string.Empty))
                        {
                            dr["Q29"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q29"] = Shared.Util.ConvertObjectToInt(dr1["Q29"]);
                        }

                        // Q30's
                        if (dr1["Q30"].Equals(System.DBNull.Value) ||
                            dr1["Q30"].Equals(string.Empty))
                        {
                            dr["Q30"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q30"] = Shared.Util.ConvertObjectToInt(dr1["Q30"]);
                        }

                        // Q31's
                        if (dr1["Q31"].Equals(System.DBNull.Value) ||
                            dr1["Q31"].Equals(string.Empty))
                        {
                            dr["Q31"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q31"] = Shared.Util.ConvertObjectToInt(dr1["Q31"]);
                        }
                        // Q32's
                        if (dr1["Q32"].Equals(System.DBNull.Value) ||
                            dr1["Q32"].Equals(string.Empty))
                        {
                            dr["Q32"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q32"] = Shared.Util.ConvertObjectToInt(dr1["Q32"]);
                        }
                        // Q33's
                        if (dr1["Q33"].Equals(System.DBNull.Value) ||
                            dr1["Q33"].Equals(string.Empty))
                        {
                            dr["Q33"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q33"] = Shared.Util.ConvertObjectToInt(dr1["Q33"]);
                        }

                        // Q34's
                        if (dr1["Q34"].Equals(System.DBNull.Value) ||
                            dr1["Q34"].Equals(string.Empty))
                        {
                            dr["Q34"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q34"] = Shared.Util.ConvertObjectToInt(dr1["Q34"]); ;
                        }

                        // Q35's
                        if (dr1["Q35"].Equals(System.DBNull.Value) ||
                            dr1["Q35"].Equals(string.Empty))
                        {
                            dr["Q35"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q35"] = Shared.Util.ConvertObjectToInt(dr1["Q35"]);
                        }

                        // Q36's
                        if (dr1["Q36"].Equals(System.DBNull.Value) ||
                            dr1["Q36"].Equals(string.Empty))
                        {
                            dr["Q36"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q36"] = Shared.Util.ConvertObjectToInt(dr1["Q36"]);
                        }

                        // Q37's
                        if (dr1["Q37"].Equals(System.DBNull.Value) ||
                            dr1["Q37"].Equals(string.Empty))
                        {
                            dr["Q37"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q37"] = Shared.Util.ConvertObjectToInt(dr1["Q37"]);
                        }
                        // Q38's
                        if (dr1["Q38"].Equals(System.DBNull.Value) ||
                            dr1["Q38"].Equals(string.Empty))
                        {
                            dr["Q38"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q38"] = Shared.Util.ConvertObjectToInt(dr1["Q38"]);
                        }

                        // Q39's
                        if (dr1["Q39"].Equals(System.DBNull.Value) ||
                            dr1["Q39"].Equals(string.Empty))
                        {
                            dr["Q39"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q39"] = Shared.Util.ConvertObjectToInt(dr1["Q39"]); ;
                        }

                        // Q40's
                        if (dr1["Q40"].Equals(System.DBNull.Value) ||
                            dr1["Q40"].Equals(string.Empty))
                        {
                            dr["Q40"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q40"] = Shared.Util.ConvertObjectToInt(dr1["Q40"]);
                        }

                        // Q41's
                        if (dr1["Q41"].Equals(System.DBNull.Value) ||
                            dr1["Q41"].Equals(string.Empty))
                        {
                            dr["Q41"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q41"] = Shared.Util.ConvertObjectToInt(dr1["Q41"]);
                        }
                        // Q42's
                        if (dr1["Q42"].Equals(System.DBNull.Value) ||
                            dr1["Q42"].Equals(string.Empty))
                        {
                            dr["Q42"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q42"] = Shared.Util.ConvertObjectToInt(dr1["Q42"]);
                        }

                        // Q43's
                        if (dr1["Q43"].Equals(System.DBNull.Value) ||
                            dr1["Q43"].Equals(string.Empty))
                        {
                            dr["Q43"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q43"] = Shared.Util.ConvertObjectToInt(dr1["Q43"]);
                        }

                        // Q44's
                        if (dr1["Q44"].Equals(System.DBNull.Value) ||
                            dr1["Q44"].Equals(string.Empty))
                        {
                            dr["Q44"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q44"] = Shared.Util.ConvertObjectToInt(dr1["Q44"]);
                        }

                        // Q45's
                        if (dr1["Q45"].Equals(System.DBNull.Value) ||
                            dr1["Q45"].Equals(string.Empty))
                        {
                            dr["Q45"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q45"] = Shared.Util.ConvertObjectToInt(dr1["Q45"]);
                        }

                        // Q46's
                        if (dr1["Q46"].Equals(System.DBNull.Value) ||
                            dr1["Q46"].Equals(string.Empty))
                        {
                            dr["Q46"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q46"] = Shared.Util.ConvertObjectToInt(dr1["Q46"]);
                        }
                        // Q47's
                        if (dr1["Q47"].Equals(System.DBNull.Value) ||
                            dr1["Q47"].Equals(string.Empty))
                        {
                            dr["Q47"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q47"] = Shared.Util.ConvertObjectToInt(dr1["Q47"]);
                        }

                        // Q48's
                        if (dr1["Q48"].Equals(System.DBNull.Value) ||
                            dr1["Q48"].Equals(string.Empty))
                        {
                            dr["Q48"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q48"] = Shared.Util.ConvertObjectToInt(dr1["Q48"]);
                        }

                        // Q49's
                        if (dr1["Q49"].Equals(System.DBNull.Value) ||
                            dr1["Q49"].Equals(string.Empty))
                        {
                            dr["Q49"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q49"] = Shared.Util.ConvertObjectToInt(dr1["Q49"]);
                        }

                        // Q50's
                        if (dr1["Q50"].Equals(System.DBNull.Value) ||
                            dr1["Q50"].Equals(string.Empty))
                        {
                            dr["Q50"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q50"] = Shared.Util.ConvertObjectToInt(dr1["Q50"]);
                        }

                        // Q51's
                        if (dr1["Q51"].Equals(System.DBNull.Value) ||
                            dr1["Q51"].Equals(string.Empty))
                        {
                            dr["Q51"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q51"] = Shared.Util.ConvertObjectToInt(dr1["Q51"]);
                        }

                        // Q52's
                        if (dr1["Q52"].Equals(System.DBNull.Value) ||
                            dr1["Q52"].Equals(string.Empty))
                        {
                            dr["Q52"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q52"] = Shared.Util.ConvertObjectToInt(dr1["Q52"]);
                        }
                        // Q53's
                        if (dr1["Q53"].Equals(System.DBNull.Value) ||
                            dr1["Q53"].Equals(string.Empty))
                        {
                            dr["Q53"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q53"] = Shared.Util.ConvertObjectToInt(dr1["Q53"]);
                        }

                        // Q54's
                        if (dr1["Q54"].Equals(System.DBNull.Value) ||
                            dr1["Q54"].Equals(string.Empty))
                        {
                            dr["Q54"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q54"] = Shared.Util.ConvertObjectToInt(dr1["Q54"]); ;
                        }

                        // Q55's
                        if (dr1["Q55"].Equals(System.DBNull.Value) ||
                            dr1["Q55"].Equals(string.Empty))
                        {
                            dr["Q55"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q55"] = Shared.Util.ConvertObjectToInt(dr1["Q55"]);
                        }

                        // Q56's
                        if (dr1["Q56"].Equals(System.DBNull.Value) ||
                            dr1["Q56"].Equals(string.Empty))
                        {
                            dr["Q56"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q56"] = Shared.Util.ConvertObjectToInt(dr1["Q56"]);
                        }

                        // Q57's
                        if (dr1["Q57"].Equals(System.DBNull.Value) ||
                            dr1["Q57"].Equals(string.Empty))
                        {
                            dr["Q57"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q57"] = Shared.Util.ConvertObjectToInt(dr1["Q57"]);
                        }

                        // Q58's
                        if (dr1["Q58"].Equals(System.DBNull.Value) ||
                            dr1["Q58"].Equals(string.Empty))
                        {
                            dr["Q58"] = System.DBNull.Value;
                        }
                        else
                        {
                            dr["Q58"] = Shared.Util.ConvertObjectToInt(dr1["Q58"]);
                        }


                        dtMCI.Rows.Add(dr);
                    }

                    Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() +
                        " DONE - " + dtMCI.TableName);
                    return dtMCI;
                }
                catch (Exception e)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() +
                        " DONE - Empty Table", e);

                    ErrorMsg.ShowError(e, "Error parsing MCI current patient data", "Error");
                    return new System.Data.DataTable("Empty Table");

                }
            }//End if (_dsMCI != null)
            else
            {
                Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() +
                    " DONE - Empty Table");

                ErrorMsg.ShowError("Unable to parse MCI current patient data: dsMCI is null", "Error");
                return new System.Data.DataTable("Empty Table");
            }
        }

        private System.Data.DataTable GetMSVT_PatientInfo(String firstNameKey, String lastNameKey)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() +
                " STARTED - " + firstNameKey + ", " + lastNameKey);

            System.Data.DataTable dtMSVT = new System.Data.DataTable("MSVT_Current_Patient_Table");

            dtMSVT.Columns.Add("TestDate");
            dtMSVT.Columns.Add("IR");
            dtMSVT.Columns.Add("DR");
            dtMSVT.Columns.Add("CNS");
            dtMSVT.Columns.Add("PA");
            dtMSVT.Columns.Add("FR");
            dtMSVT.Columns.Add("Effort?");
            dtMSVT.Columns.Add("Test Type");

            foreach (System.Data.DataColumn dc in dtMSVT.Columns)
            {
                dc.ReadOnly = true;
            }

            if (_dsMSVT != null)
            {
                try
                {
                    System.Data.DataRow drExcel;
                    foreach (System.Data.DataRow dr1 in _dsMSVT.Tables[0].Select("[Last Name] = '" +
                        lastNameKey.Replace("'", "''") +
                        "' AND [First Name] = '" +
                        firstNameKey.Replace("'", "''") + "'"))
                    {
                        drExcel = dtMSVT.NewRow();

                        // Save test date
                        if (dr1["Test Date/Time"].Equals(System.DBNull.Value))
                        {
                            drExcel["TestDate"] = System.DBNull.Value;
                        }
                        else
                        {
                            drExcel["TestDate"] = dr1["Test Date/Time"].ToString().Trim();
                        }

                        // Save IR
                        if (dr1["IR"].Equals(System.DBNull.Value))
                        {
                            drExcel["IR"] = System.DBNull.Value;
                        }
                        else
                        {
                            drExcel["IR"] = Shared.Util.GetSubtestScore(dr1["IR"].ToString(), "MSVT", "IR");
                        }

                        // Save DR
                        if (dr1["DR"].Equals(System.DBNull.Value))
                        {
                            drExcel["DR"] = System.DBNull.Value;
                        }
                        else
                        {
                            drExcel["DR"] = Shared.Util.GetSubtestScore(dr1["DR"].ToString(), "MSVT", "DR");
                        }

                        // Save CNS
                        if (dr1["CNS"].Equals(System.DBNull.Value))
                        {
                            drExcel["CNS"] = System.DBNull.Value;
                        }
                        else
                        {
                            drExcel["CNS"] = Shared.Util.GetSubtestScore(dr1["CNS"].ToString(), "MSVT", "CNS");
                        }

                        // Save PA
                        if (dr1["PA"].Equals(System.DBNull.Value))
                        {
                            drExcel["PA"] = System.DBNull.Value;
                        }
                        else
                        {
                            drExcel["PA"] = Shared.Util.GetSubtestScore(dr1["PA"].ToString(), "MSVT", "PA");
                        }

                        // Save FR
                        if (dr1["FR"].Equals(System.DBNull.Value))
                        {
                            drExcel["FR"] = System.DBNull.Value;
                        }
                        else
                        {
                            drExcel["FR"] = Shared.Util.GetSubtestScore(dr1["FR"].ToString(), "MSVT", "FR");
                        }

                        // Save Effort?
                        if (dr1["Effort?"].Equals(System.DBNull.Value))
                        {
                            drExcel["Effort?"] = System.DBNull.Value;
                        }
                        else
                        {
                            drExcel["Effort?"] = dr1["Effort?"].ToString();
                        }

                        // Save Test Type
                        if (dr1["Test Type"].Equals(System.DBNull.Value))
                        {
                            drExcel["Test Type"] = System.DBNull.Value;
                        }
                        else
                        {
                            drExcel["Test Type"] = dr1["Test Type"].ToString();
                        }

                        dtMSVT.Rows.Add(drExcel);
                    }//End of looping through rows in the main data set

                    Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() +
                        " DONE - " + dtMSVT.TableName);
                    return dtMSVT;
                }
                catch (Exception e)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() +
                        " DONE - Empty Table", e);

                    ErrorMsg.ShowError(e, "Error parsing MSVT current patient data", "Error");

                    return new System.Data.DataTable("Empty Table");
                }
            }//End if (_dsMSVT != null)
            else
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() +
                    " DONE - Empty Table");

                ErrorMsg.ShowError("Unable to parse MSVT current patient data: dsMSVT is null", "Error");

                return new System.Data.DataTable("Empty Table");
            }
        }

        #endregion mainForm Methods

    }
}
